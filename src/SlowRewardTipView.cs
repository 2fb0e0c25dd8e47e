/*
 * Shows the pending rewards held in SlowRewardTipProxy. show sizes the backdrop for the battle or
 * normal screen, then redraws. The reward grid appears after 0.3 seconds and each item scales in
 * with a staggered delay. hide resets the proxy, then runs any stored callback once.
 */
using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class SlowRewardTipView : UIBaseView
{
    public UILabel labTip;
    public UISprite bgBlack;

    public DataGroup rewardGrid;

    public List<RewardItemVo> rewardList = new List<RewardItemVo>();


    private void Awake()
    {
        Utils.setUiItemWithSameName(this, new[] {"rewardGrid","labTip","bgBlack"});
        rewardGrid.init(rewardList, typeof(RewardItem));
    }

    public override void show()
    {
        // The backdrop and the TipClose area use 1920x1080 while the battle module is open and
        // 1136x640 otherwise. Both are set before base.show.
        if (BaseUIProxy.currentOpeningModule == Proxy.battleProxy)
        {
            gameObject.GetComponent<TipClose>().width = 1920;
            gameObject.GetComponent<TipClose>().height = 1080;
            bgBlack.width = 1920;
            bgBlack.height = 1080;
        }
        else
        {
            gameObject.GetComponent<TipClose>().width = 1136;
            gameObject.GetComponent<TipClose>().height = 640;
            bgBlack.width = 1136;
            bgBlack.height = 640;

        }
        base.show();
        redraw();
    }

    public override void hide()
    {
        base.hide();
        Proxy.slowRewardTipProxy.reset();
        if (Proxy.slowRewardTipProxy.callback != null)
        {
            var cb = Proxy.slowRewardTipProxy.callback;
            // Cleared before it runs so the next show without a callback does not run it again.
            Proxy.slowRewardTipProxy.callback = null;
            cb();
        }
    }



    public void redraw()
    {
        redrawTip();
        redrawReward();
    }

    private void redrawTip()
    {
        bool h = Proxy.slowRewardTipProxy.isTranformHero;
        bool s = Proxy.slowRewardTipProxy.isTranformSkin;
        var str = string.Empty;
        // The chosen noun fills the sentence. With neither flag set the label is hidden, so its
        // empty noun is never seen.
        if (h && s)
        {
            str = "英雄和皮肤";
        }
        else if (h)
        {
            str = "英雄";
        }
        else if (s)
        {
            str = "皮肤";
        }
        labTip.text = string.Format("您已经拥有该{0}，奖励转化为以下物品！", str);
        labTip.gameObject.SetActive(h || s);
    }

    private void redrawReward()
    {
        // The grid stays hidden during the 0.3 second wait in delayReward and is filled
        // afterwards.
        rewardGrid.gameObject.SetActive(false);
        StopCoroutine(delayReward());
        StartCoroutine(delayReward());
    }

    private IEnumerator delayReward()
    {
        yield return new WaitForSeconds(0.3f);
        rewardGrid.gameObject.SetActive(true);
        redrawRewardGrid();
    }

    private void redrawRewardGrid()
    {
        rewardList.Clear();
        var list = Proxy.slowRewardTipProxy.rewardCommonItems;
        for (int i = 0; i < list.Count; i++)
            rewardList.Add(new RewardItemVo(list[i]));
        rewardGrid.flushData();

        for (int i = 0; i < rewardGrid.views.Length; i++)
        {
            var item = rewardGrid.views[i] as RewardItem;
            // Each view starts at scale 0, and its TweenScale waits 0.2 seconds per position, so
            // the third item starts at 0.4 seconds. Every view is cast to RewardItem and needs a
            // TweenScale component.
            item.transform.localScale = new Vector3(0, 0);

            var ts = item.GetComponent<TweenScale>();
            ts.delay = i * 0.2f;
        }
    }
}
