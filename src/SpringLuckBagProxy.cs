/*
 * Holds the luck bag event state received from the server and opens or refreshes
 * SpringLuckBagView. An info response replaces the log list and the counters and then shows the
 * view. Each grab response applies the reward and lowers the local ticket count.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class SpringLuckBagProxy : UIProxy<SpringLuckBagView>
{
    public int luckBagNum;
    public int luckBagNumRemain;

    public SpringLuckBagProxy()
    {

        init();
        MsgManager.Instance.addEventListener(MSG.GrabRedPacketInfo, new VelvitroEvent(onGrabRedPacketInfo));
        MsgManager.Instance.addEventListener(MSG.GrabRedPacket, new VelvitroEvent(onGrabRedPacket));
    }

    void onGrabRedPacket(GameEventArgs e)
    {
        var response = (e.data as Message).response.grabRedPacketResponse;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        // Decremented locally instead of being reread from the response. The label is redrawn only
        // while the view is active in the hierarchy.
        luckBagNum--;
        if (Proxy.springLuckBagPrxoy.view != null && Proxy.springLuckBagPrxoy.view.gameObject.activeInHierarchy == true)
        {
            Proxy.springLuckBagPrxoy.view.redrawNumText();
        }
        
    }

    public List<CommonGrabRedPacketLog> commonGrabRedPacketLogList = new List<CommonGrabRedPacketLog>();
    void onGrabRedPacketInfo(GameEventArgs e)
    {
        var response = (e.data as Message).response.grabRedPacketInfoResponse;
        commonGrabRedPacketLogList.Clear();
        foreach(var log in response.logs)
        {
            commonGrabRedPacketLogList.Add(log);
        }
        luckBagNum = response.grabRedPacketTicket;
        // The daily limit is fixed at 4 here; for example, todayGetGrabTimes 1 gives 3 remaining.
        luckBagNumRemain = 4 - response.todayGetGrabTimes;
        Proxy.springLuckBagPrxoy.show();
    }



}
