/*
 * Holds state for the spring draw screen and handles the draw and info replies from the server.
 * The info reply copies the current prize item, luck probability, draw logs and next refresh time.
 * It then either redraws the open view or opens it. The draw reply applies currency updates and
 * shows rewards. When r.isGet is set, it asks for fresh info so that the new prize and logs
 * replace the old ones.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class HeroSpringDrawProxy : UIProxy<HeroSpringDrawView>
{
    /// <summary>
    /// Next refresh time from the server, which the view converts into a countdown through
    /// Proxy.timeProxy.getTimeSpan.
    /// </summary>
    public long time;
    public float probability;
    /// <summary>
    /// Starts as an empty item so the view can read ItemType before any info reply arrives.
    /// </summary>
    public CommonItem item = new CommonItem();
    public List<CommonSpringDrawLog> commonGrabRedPacketLogList = new List<CommonSpringDrawLog>();

    public HeroSpringDrawProxy()
    {
        // init runs in the constructor, and the two message listeners are registered right after
        // it.
        init();
        MsgManager.Instance.addEventListener(MSG.SpringDraw, onSpringDraw); 
        MsgManager.Instance.addEventListener(MSG.SpringDrawInfo, onSpringDrawInfo);
    }

    private void onSpringDrawInfo(GameEventArgs e)
    {
        SpringDrawInfoResponse r = (e.data as Message).response.springDrawInfoResponse;
        this.item = new CommonItem();
        item.ItemId = r.itemId;
        item.ItemType = r.itemType;
        item.ItemNum = r.itemNum;
        this.probability = r.probability;
        // Logs are copied element by element into this proxy's own list, so the view always reads
        // from the same list instance.
        commonGrabRedPacketLogList.Clear();
        Debug.Log(r.logs + " 这个时候要的个数 返回的");
        foreach (CommonSpringDrawLog log in r.logs)
        {
            commonGrabRedPacketLogList.Add(log);
        }
        this.time = r.nextFreshTime;
        // When this module is already open, only the view is redrawn, provided it still exists.
        // Otherwise the reply opens the screen, and the view's show then draws everything.
        if (BaseUIProxy.currentOpeningModule == Proxy.heroSpringDrawProxy)
        {
            if (Proxy.heroSpringDrawProxy.view != null)
                Proxy.heroSpringDrawProxy.view.redraw();
        }
        else
        {
            Proxy.heroSpringDrawProxy.show();
        }
    }

    private void onSpringDraw(GameEventArgs e)
    {
        SpringDrawResponse r = (e.data as Message).response.springDrawResponse;
        Model.userVo.update(r.commonUpdate);
        Proxy.rewardTipProxy.updateReward(r.commonUpdate);
        Proxy.rewardTipProxy.show();
        // Only the probability is taken from the draw reply; the prize and logs change only
        // through a later info reply.
        this.probability = r.probability;
        if (r.isGet)
        {
            new BaseRqst(MSG.SpringDrawInfo).send();
        }
        // The view is destroyed on hide, so this check skips redraw when the screen is closed.
        if (view != null)
        {
            view.redraw();
        }
    }
}
