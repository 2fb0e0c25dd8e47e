/*
 * Renders one hero-battle reward row. The left half shows challenge progress and a claim button,
 * and the optional right half shows a placement reward. Both halves read their award data from
 * BaseData.HeroBattleAwardBaseMap: the left half uses vo.battleNum and the right half uses
 * vo.rankNum. Progress and claimed state come from the last HeroBattleInfoResponse held by
 * Proxy.heroPkTipProxy. Clicking the claim button records the reward id on that proxy before
 * sending the request, and the proxy's reply handler then marks the id as taken.
 */
using protocol;
using UnityEngine;
using System;

public class HeroPkItem : BaseItemRender
{
    public GameObject btnGet;
    public GameObject btnGeted;
    public UILabel heroPkTitleLeft;
    public UILabel heroPkTitleRight;
    public UISprite heroPkIconLeft;
    public UISprite heroPkIconRight;
    public GameObject heroPkLeft;
    public GameObject heroPkRight;

    public HeroPkItemVo vo;
    /// <summary>
    /// Guards init so that UI lookup and click wiring happen once, even though updateData calls
    /// init on every refresh.
    /// </summary>
    private bool isInit = false;

    protected virtual void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // The two halves are bound from the root first, because the next two calls look up their
        // children under them by parent name.
        Utils.setUiItemWithSameName(this, new string[] { "heroPkLeft", "heroPkRight" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "btnGet", "btnGeted", "heroPkTitleLeft", "heroPkIconLeft" }, "heroPkLeft");
        Utils.setUiItemWithSameName(this, new string[] { "heroPkTitleRight", "heroPkIconRight" }, "heroPkRight");
        UIEventListener.Get(btnGet).onClick = onClick;
        UIEventListener.Get(heroPkIconLeft.gameObject).onClick = onCLickLeft;
        UIEventListener.Get(heroPkIconRight.gameObject).onClick = onCLickRight;
    }

    /// <summary>
    /// The right icon uses the rankNum award entry and the left icon uses the battleNum entry. Each
    /// handler stores that entry's Gift id on the treasure tip proxy before show, since the tip
    /// view reads giftId while it draws.
    /// </summary>
    private void onCLickRight(GameObject go)
    {
        Proxy.heroPkTreasureTipProxy.giftId = BaseData.HeroBattleAwardBaseMap[vo.rankNum].Gift;
        Proxy.heroPkTreasureTipProxy.show();
    }

    private void onCLickLeft(GameObject go)
    {
        Proxy.heroPkTreasureTipProxy.giftId = BaseData.HeroBattleAwardBaseMap[vo.battleNum].Gift;
        Proxy.heroPkTreasureTipProxy.show();
    }

    private void onClick(GameObject go)
    {
        // A claim is allowed only once today's challengeNum reaches the entry's ConNumMin; for
        // example, 3 challenges against a minimum of 5 shows the shortage tip and sends nothing.
        if (Proxy.heroPkTipProxy.response.challengeNum < BaseData.HeroBattleAwardBaseMap[vo.battleNum].ConNumMin)
        {
            Proxy.textTipProxy.addText("场次不足");
            return;
        }
        // rewardId must be set before the request goes out, because
        // HeroPkTipProxy.onHeroBattleReward appends it to takeRewardIdList when the reply arrives.
        Proxy.heroPkTipProxy.rewardId = BaseData.HeroBattleAwardBaseMap[vo.battleNum].Id;
        new HeroBattleRewardRqst(BaseData.HeroBattleAwardBaseMap[vo.battleNum].Id).send();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        // A null or non-HeroPkItemVo payload hides the row, so the grid can hand out empty slots.
        this.vo = data as HeroPkItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        heroPkRight.SetActive(vo.isShowRight);
        if (vo.isShowRight)
        {
            // The right title shows the ConNumMin of the rankNum entry as the placement number,
            // and rankNum 1 gets a different icon sprite from every other rank.
            heroPkTitleRight.text = string.Format("第{0}名", BaseData.HeroBattleAwardBaseMap[vo.rankNum].ConNumMin);
            if (vo.rankNum != 1)
            {
                heroPkIconRight.spriteName = "117";
            }
            else
            {
                heroPkIconRight.spriteName = "118";
            }

        }

        // Until the first info response arrives, the left title and buttons keep whatever state
        // they had before.
        if (Proxy.heroPkTipProxy.response == null)
        {
            return;
        }
        // Exactly one of the get and claimed buttons is active, depending on whether the battleNum
        // award id is already in takeRewardIdList.
        btnGet.SetActive(!Proxy.heroPkTipProxy.response.takeRewardIdList.Contains(BaseData.HeroBattleAwardBaseMap[vo.battleNum].Id));
        btnGeted.SetActive(Proxy.heroPkTipProxy.response.takeRewardIdList.Contains(BaseData.HeroBattleAwardBaseMap[vo.battleNum].Id));
        // The current challenge count is wrapped in NGUI color markup, with the closing tag
        // restoring the default color before the required count.
        heroPkTitleLeft.text = string.Format("[FF0000FF]{0}[-]/{1}场", Proxy.heroPkTipProxy.response.challengeNum, BaseData.HeroBattleAwardBaseMap[vo.battleNum].ConNumMin);
    }
}
