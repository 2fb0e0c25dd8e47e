/*
 * Gift dialog that sends the selected skin to the friend stored in
 * Proxy.shopTipProxy.presentFriend. Each tab carries a preset message, and show resets the tab to
 * friend before redrawing the preview, friend card, tabs and message. The send button checks the
 * diamond balance, sends the gift request with the text from the message box, and then puts the
 * current tab's preset back in the box. The success reply is handled in ShopTipProxy, which closes
 * this panel.
 */
using UnityEngine;
using System.Collections.Generic;
public class ShopTipPresentPanel : MonoBehaviour
{
    public UIInput inputInfo;
    public BaseHeroShowItem baseHeroShowItem;
    public BaseUserItem baseUserItem;
    public GameObject btnPresent;
    public GameObject btnClose;
    public DataGroup presentGrid;
    public List<ShopTipPresentItemVo> presentList = new List<ShopTipPresentItemVo>();

    private bool isInit;
    private Dictionary<ShopTipPresentEnum, string> tabNames;
    /// <summary>
    /// Preset message for each tab; redrawInput copies the entry for the selected tab into the
    /// input.
    /// </summary>
    private Dictionary<ShopTipPresentEnum, string> presentEunm2InputValue;


    public ShopTipPresentPanel()
    {
        this.tabNames = new Dictionary<ShopTipPresentEnum, string>();
        this.tabNames.Add(ShopTipPresentEnum.friend, "友情");
        this.tabNames.Add(ShopTipPresentEnum.love,"爱情");
        this.presentEunm2InputValue = new Dictionary<ShopTipPresentEnum, string>();
        this.presentEunm2InputValue.Add(ShopTipPresentEnum.friend, "友情坚不可摧，穿上这件新的皮肤，携手再战新的征途。");
        this.presentEunm2InputValue.Add(ShopTipPresentEnum.love, "无论游戏里，还是游戏外，我的脑海一度浮现你的身影，身着华丽的衣裳。");

    }
    void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseUserItem", "baseHeroShowItem" });
        Utils.setUiItemWithSameName(this, new string[]{"presentGrid"}, "present");
        Utils.setUiItemWithSameName(this, new string[]{"inputInfo"}, "inputInfo");
        Utils.setUiItemWithSameName(this, new string[] { "btnPresent", "btnClose" });
        this.presentGrid.init(this.presentList, typeof(ShopTipPresentItem));
        UIEventListener.Get(this.btnPresent).onClick = this.onClickPresent;
        UIEventListener.Get(this.btnClose).onClick = this.onClickClose;
    }

    private void onClickPresent(GameObject go)
    {
        //判断余额
        int discount = Proxy.shopProxy.getDisCount(protocol.ITEM_TYPE.SKIN,Proxy.shopTipProxy.selectedSkinId);
        // The balance is checked against the skin's discounted diamond price before anything is
        // sent.
        if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM,discount,true))
        {
            return;
        }
        //赠送皮肤
        string sendInfo = this.inputInfo.value;
        // The recipient is identified by presentFriend.uid, so a friend must be chosen before this
        // panel opens.
        new SkinBuyForFriendRqst(Proxy.shopTipProxy.selectedSkinId, Proxy.shopTipProxy.presentFriend.uid, sendInfo, protocol.SHOP_TYPE.SHOP_NORMAL).send();
        // The message box is reset to the preset right after sending, without waiting for the
        // reply.
        this.redrawInput();
    }
    private void onClickClose(GameObject go)
    {
        this.hide();
    }

    void Awake()
    {
        this.init();
    }
    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        // Every opening starts on the friend tab, whatever tab was chosen last time.
        Proxy.shopTipProxy.selectedPresent = ShopTipPresentEnum.friend;
        this.redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    public void selectTab(ShopTipPresentEnum shopTipPresentEnum)
    {
        if (Proxy.shopTipProxy.selectedPresent == shopTipPresentEnum)
        {
            return;
        }
        Proxy.shopTipProxy.selectedPresent = shopTipPresentEnum;
        // Switching tabs replaces any typed text with the new tab's preset.
        this.redrawPresentGrid();
        this.redrawInput();
    }
    public void redraw()
    {
        this.redrawShowItem();
        this.redrawUserItem();
        this.redrawPresentGrid();
        this.redrawInput();
    }

    private void redrawShowItem()
    {
        this.baseHeroShowItem.updateData(new BaseHeroShowItemVo(Proxy.shopTipProxy.selectedSkinId));
    }

    private void redrawUserItem()
    {
        this.baseUserItem.updateData(new BaseUserItemVo(Proxy.shopTipProxy.presentFriend));
    }
    private void redrawPresentGrid()
    {
        this.presentList.Clear();
        foreach (ShopTipPresentEnum shopTipPresentEnum in this.tabNames.Keys)
        {
            string labName = this.tabNames[shopTipPresentEnum];
            this.presentList.Add(new ShopTipPresentItemVo(labName, shopTipPresentEnum));
        }
        this.presentGrid.flushData();
    }

    private void redrawInput()
    {
        string inputInitValue = this.presentEunm2InputValue[Proxy.shopTipProxy.selectedPresent];
        this.inputInfo.value = inputInitValue;
        // The visible label gets the same preset as the input value.
        this.inputInfo.label.text = inputInitValue;
    }
}
