/*
 * Skin cards for the selected hero. The view object uses ownership and equip state to decide
 * whether to show a wear button, a buy button or a tip. The item turns these into visible controls
 * and opens the shop tip on buy. It sends a BattlePickRqst with the new skin on wear, or right
 * after this skin is bought, but only when the skin belongs to the hero selected in the ban proxy.
 */
using UnityEngine;

using System;
using protocol;

public class BattleBanSkinItemVo : BaseHeroShowItemVo
{
    public string labTip;
    public bool btnWear = false;
    public bool btnBuy = false;
    public bool isEquip = false;

    public BattleBanSkinItemVo(int skinId) : base(skinId)
    {
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        // Equipped means the skin the server holds for this player in the battle, not an
        // account-wide setting.
        isEquip = battleUserVo.battleData.skinId == skinId;

        bool isSkinExist = Model.userVo.isSkinExist(skinId);
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
        // A skin missing from SkinIdBaseMap leaves labTip null and both buttons hidden.
        if (skinIdBaseVo == null)
        {
            return;
        }
        HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
        // A skin can be bought when it is not owned and its type is 2 or 3, or its type is 1 and
        // the hero's IsBuy is 0.
        bool canBuy = !isSkinExist && (skinIdBaseVo.Type == 2 || skinIdBaseVo.Type == 3 || (skinIdBaseVo.Type == 1 && heroBaseVo.IsBuy == 0));
        btnBuy = canBuy;
        // Four outcomes: owned and equipped gives a fixed label; owned but not equipped gives
        // empty text next to the wear button; not owned but buyable gives empty text next to the
        // buy button; anything else shows the shop proxy's buy description.
        labTip = isSkinExist && isEquip ? "已穿戴" : (isSkinExist ? string.Empty : (canBuy ? string.Empty : Proxy.shopProxy.getBuyDesc(skinIdBaseVo)));
        btnWear = isSkinExist && !isEquip;
    }
}

public class BattleBanSkinItem : BaseHeroShowItem
{
    public UILabel labTip;
    public GameObject btnWear;
    public GameObject btnBuy;

    public BattleBanSkinItemVo battleBanSkinItemVo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "labTip", "btnWear" });

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
        UIEventListener.Get(btnWear).onClick = onClickWear;
    }

    private void onClickBuy(GameObject go)
    {
        Proxy.shopTipProxy.show(battleBanSkinItemVo.skinId, false);
    }

    private void onClickWear(GameObject go)
    {
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[battleBanSkinItemVo.skinId];
        // Wearing a skin of a hero other than the selected one is refused with a tip.
        if (skinIdBaseVo.HeroId != Proxy.battleBanProxy.selectedHeroId)
        {
            Proxy.textTipProxy.addText("已选择英雄，无法切换！");
            return;
        }

        new BattlePickRqst(Model.battleVo.battleId, skinIdBaseVo.HeroId, battleBanSkinItemVo.skinId).send();
    }

    void OnEnable()
    {
        // Purchase events are handled only while the card is enabled; OnDisable removes the
        // listener.
        Model.eventManager.addEventListener(BaseEvent.BuySkinSuccess, onBuySkinSuccess);
    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.BuySkinSuccess, onBuySkinSuccess);
    }

    private void onBuySkinSuccess(GameEventArgs e)
    {
        // The event data is expected to be a boxed int skin id.
        int skinId = (int)e.data;
        if (skinId != battleBanSkinItemVo.skinId)
        {
            return;
        }

        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[battleBanSkinItemVo.skinId];
        // A purchase of a skin for a different hero updates nothing here.
        if (skinIdBaseVo.HeroId != Proxy.battleBanProxy.selectedHeroId)
        {
            return;
        }

        new BattlePickRqst(Model.battleVo.battleId, skinIdBaseVo.HeroId, battleBanSkinItemVo.skinId).send();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        battleBanSkinItemVo = data as BattleBanSkinItemVo;
        if (battleBanSkinItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        btnBuy.SetActive(battleBanSkinItemVo.btnBuy);
        labTip.text = battleBanSkinItemVo.labTip;
        btnWear.SetActive(battleBanSkinItemVo.btnWear);
    }
}
