/*
 * Handles the server responses for the WeDuan award panel and drives WeDuanView. After init, the
 * list response fills Model.luckyActivityVo and opens the view on tab Type 1. The claim response
 * applies the user update and shows the reward tip. It then marks the claimed condition as TAKE,
 * recomputes the current tab's red dot and redraws. selectedId holds the current tab Type, and
 * selectedSubId must hold the claimed condition's Id when the claim response arrives.
 */
using System;
using protocol;

public class WeDuanProxy : UIProxy<WeDuanView>
{
    public int selectedId;
    public int selectedSubId;

    public WeDuanProxy()
    {
    }

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.ClientJsonGetWeAward, this.onLimitActionList, 0);
        MsgManager.Instance.addEventListener(MSG.WeAwardReceive, this.onActionConditionAward, 0);
    }

    private void onActionConditionAward(GameEventArgs e)
    {
        var weAwardReceiveResponse = (e.data as Message).response.WeAwardReceiveResponse;
        Model.userVo.update(weAwardReceiveResponse.commonUpdate);
        Proxy.rewardTipProxy.updateReward(weAwardReceiveResponse.commonUpdate);
        Proxy.rewardTipProxy.show();
        // The claimed condition is found by Id equal to selectedSubId, so its state changes
        // locally without a new list request.
        Model.luckyActivityVo.commonWeAwardConditions.Find(
            x => x.Id == this.selectedSubId).takeType = EXCLUSIVE_AWARD_TAKE_TYPE.TAKE;
        this.ResetRedTip();
        Proxy.weDuanProxy.view.redrawActivityRewardInfo();
    }

    private void ResetRedTip()
    {
        // Clears the selected tab's red dot, then turns it back on if any condition of that tab is
        // still CAN_TAKE. For example, claiming the tab's last claimable condition leaves the dot
        // off.
        Model.luckyActivityVo.commonQQAwardTabs.Find(x => (int) x.Type == this.selectedId).redPoint = false;
        foreach (var commonWeAwardCondition in Model.luckyActivityVo.commonWeAwardConditions)
        {
            if ((int) commonWeAwardCondition.Type != this.selectedId)
                continue;
            if (commonWeAwardCondition.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.CAN_TAKE)
                Model.luckyActivityVo.commonQQAwardTabs.Find(x => (int) x.Type == this.selectedId).redPoint = true;
        }
    }

    public void redrawTheQQActivityView()
    {
        Proxy.weDuanProxy.view.redrawActivityRewardInfo();
    }

    private void onLimitActionList(GameEventArgs e)
    {
        var weGetListResponse = (e.data as Message).response.clientJsonGetWeAwardResponse;
        Model.luckyActivityVo.update(weGetListResponse.tabList);
        Model.luckyActivityVo.update(weGetListResponse.conditionList);
        // The text tip appears only when both lists are empty; a response with tabs but no
        // conditions still opens the view.
        if (weGetListResponse.tabList.Count <= 0 && weGetListResponse.conditionList.Count <= 0)
        {
            Proxy.textTipProxy.addText("没有活动信息");
        }
        else
        {
            // Tab Type 1 is selected before show so the first redraw filters conditions by it.
            this.selectedId = 1;
            Proxy.weDuanProxy.view.show();
        }
    }
}
