/*
 * Draws the reward tip from Proxy.rewardTipProxy. show sizes the backdrop for the current module
 * and redraws, the label explains any hero or skin transform, and the grid fills after a short
 * delay. Hiding resets the proxy and runs its pending callback once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RewardTipView : UIBaseView
{
    public UILabel labTip;//提示lab
    public UISprite bgBlack;//背景
    public DataGroup rewardGrid;//奖励格子
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();//格子vo集合

    private void Awake()
    {
        // rewardList is handed to the grid only once, here; later redraws refill this same list
        // instance instead of replacing it, so the grid keeps reading the current data.
        Utils.setUiItemWithSameName(this, new string[] { "rewardGrid", "labTip", "bgBlack" }, string.Empty);

        //格子只需要初始化一次
        rewardGrid.init(rewardList, typeof(RewardItem));
    }
    public override void show()
    {
        //战斗模块中
        if (BaseUIProxy.currentOpeningModule == Proxy.battleProxy)
        {
            // Inside the battle module the close area and the black background are 1920 by 1080;
            // elsewhere they are 1136 by 640.
            GetComponent<TipClose>().width = 1920;
            GetComponent<TipClose>().height = 1080;
            bgBlack.width = 1920;
            bgBlack.height = 1080;
        }
        else//主界面
        {
            GetComponent<TipClose>().width = 1136;
            GetComponent<TipClose>().height = 640;
            bgBlack.width = 1136;
            bgBlack.height = 640;
        }
        // The view is shown before redraw, so the label updates at once while the grid waits in
        // delayReward.
        base.show();
        redraw();
    }
    public override void hide()
    {
        // The proxy is reset before the callback runs, so the callback sees no leftover items or
        // flags.
        base.hide();
        Proxy.rewardTipProxy.reset();

        //如果有需要做的执行的event，则执行
        if (Proxy.rewardTipProxy.callback != null)
        {
            Proxy.rewardTipProxy.callback();
            Proxy.rewardTipProxy.callback = null;
        }
    }
    public void redraw() 
    {
        redrawTip();
        redrawReward();
    }
    private void redrawTip()
    {
        bool isTranformHero = Proxy.rewardTipProxy.isTranformHero;
        bool isTranformSkin = Proxy.rewardTipProxy.isTranformSkin;
        string text = string.Empty;
        // The label is shown only when at least one flag is set; with both set it names heroes and
        // skins together.
        if (isTranformHero && isTranformSkin)
        {
            text = "英雄和皮肤";
        }
        else if (isTranformHero)
        {
            text = "英雄";
        }
        else if (isTranformSkin)
        {
            text = "皮肤";
        }
        labTip.text = string.Format("您已经拥有该{0}，奖励转化为以下物品！", text);
        labTip.gameObject.SetActive(isTranformHero || isTranformSkin);
    }

    private void redrawReward()
    {
        // The grid is hidden at once, and delayReward shows it again 0.3 seconds later with fresh
        // data.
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
        // Refills the list given to the grid in Awake, one RewardItemVo per proxy item, and then
        // flushData redraws from it.
        rewardList.Clear();
        List<protocol.CommonItem> commonItems = Proxy.rewardTipProxy.rewardCommonItems;
        for (int i = 0; i < commonItems.Count; i++)
        {
            rewardList.Add(new RewardItemVo(commonItems[i]));
        }
        rewardGrid.flushData();
    }
}
