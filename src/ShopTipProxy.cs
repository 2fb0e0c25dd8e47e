/*
 * Shared state and server replies for the shop tip. The panels read the selected skin, the tabs,
 * the gift recipient and the limit flag from here, so show(skinId, isLimitDis) must set them
 * before the view opens. The three listeners registered in init update the player model and close
 * views when a purchase succeeds.
 */
using UnityEngine;

public class ShopTipProxy : UIProxy<ShopTipView>
{

    //选中英雄皮肤的skinId
    public int selectedSkinId;
    public ShopTipFriendTabEnum selectedFriendTab;
    public ShopTipPresentEnum selectedPresent;
    public protocol.CommonFriend presentFriend;
    public bool isLimitDis;

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(protocol.MSG.HeroBuy, new VelvitroEvent(this.onHeroBuy));
        MsgManager.Instance.addEventListener(protocol.MSG.SkinBuy, new VelvitroEvent(this.onSkinBuy));
        MsgManager.Instance.addEventListener(protocol.MSG.SkinBuyForFriend, new VelvitroEvent(this.onSkinBuyForFriend));

    }
    //提示皮肤或者英雄选择
    public void show(int selectedSkinId, bool isLimitDis = false)
    {
        // These values are stored before show so that the panels' redraw sees the new skin.
        this.selectedSkinId = selectedSkinId;
        this.isLimitDis = isLimitDis;
        this.show();
    }
    #region
    private void onHeroBuy(GameEventArgs e)
    {
        // Both the currency changes and the hero list update are applied before the reward tip is
        // shown.
        protocol.HeroBuyResponse heroBuyResponse = ((e.data as protocol.Message).response.heroBuyResponse);
        Model.userVo.update(heroBuyResponse.commonUpdate);
        Model.userVo.update(heroBuyResponse.heroListUpdate);
        Proxy.rewardTipProxy.updateReward(heroBuyResponse.commonUpdate); 
        Proxy.rewardTipProxy.show();
        this.hide();
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.BuyHeroSuccess,null));
    }
    private void onSkinBuy(GameEventArgs e)
    {
        protocol.SkinBuyResponse skinBuyResponse = (e.data as protocol.Message).response.skinBuyResponse;
        Model.userVo.update(skinBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.updateReward(skinBuyResponse.commonUpdate);
        Proxy.rewardTipProxy.show();
        this.hide();
        //购买皮肤，发送事件
        protocol.SkinBuyRequest skinBuyRequest = NetManager.Instance.getRqstMessage(protocol.MSG.SkinBuy).request.skinBuyRequest;
        // The skin id is taken from the request stored for MSG.SkinBuy, and the bought skin is
        // then equipped at once with SkinEquipRqst.
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.BuySkinSuccess,skinBuyRequest.skinId));
        new SkinEquipRqst(skinBuyRequest.skinId).send();
    }

    private void onSkinBuyForFriend(GameEventArgs e)
    {
        protocol.SkinBuyForFriendResponse skinBuyForFriendResponse = (e.data as protocol.Message).response.skinBuyForFriendResponse;
        Model.userVo.update(skinBuyForFriendResponse.commonUpdate);
        Proxy.textTipProxy.addText("赠送成功");
        // The present panel is hidden only if it is still open; the purchase tip stays open after
        // a gift.
        if (this.view.shopTipPresentPanel.gameObject.activeInHierarchy)
        {
            this.view.shopTipPresentPanel.hide();
        }
    }
    #endregion
}
