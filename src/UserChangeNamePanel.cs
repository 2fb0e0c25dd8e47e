/*
 * Rename dialog: show() prices the rename and fills the input with the current name, and confirm
 * validates the typed name, charges a rename card or diamonds, sends NameSetRqst and closes.
 * redraw and onClickSure both branch on whether any rename card is held, so the displayed cost and
 * the charged cost come from the same rule. init runs once, from Awake or show, to bind widgets
 * and click handlers.
 */
using UnityEngine;
using protocol;


public class UserChangeNamePanel : MonoBehaviour
{
    public UIInput inputName;
    public GameObject btnSure;
    public GameObject btnClose;
    public BaseCostItem baseCostItem;
    public BaseCostItem baseCostItem1;

    private bool isInit = false;
    /// <summary>
    /// Diamond price of a rename, recomputed on every show(): 0 while nameSetCount is 0 or less,
    /// otherwise the configured value at VariableBaseMap key 7.
    /// </summary>
    private int costCount;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { "baseCostItem", "baseCostItem1" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "inputName" }, "inputName");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "btnSure" }, string.Empty);


        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(btnSure).onClick = onClickSure;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }
    private void onClickSure(GameObject go)
    {
        // The typed name is stored on the proxy before the checks, so it stays there even when a
        // check below returns early.
        Proxy.userProxy.changedName = inputName.value;

        if(string.IsNullOrEmpty(Proxy.userProxy.changedName))
        {
            Proxy.textTipProxy.addText("名字不能为空!");
            return;
        }

        if(!Proxy.userProxy.isNameLegal(Proxy.userProxy.changedName))
        {
            return;
        }

        // A held rename card takes priority: one card is charged, and diamonds are checked only
        // when the card count is 0 or less.
        if(Model.userVo.getItemValue(ITEM_TYPE.CHANGE_NAME_CARD) <= 0)
        {
            if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, costCount, true))
            {
                return;
            }
        }
        else if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.CHANGE_NAME_CARD, 1, true))
        {
            return;
        }

        (new NameSetRqst(Proxy.userProxy.changedName)).send();

        hide();
    }

    private void Awake()
    {
        init();
    }
    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        // Set before redraw, which displays it in the cost item.
        costCount = Model.userVo.nameSetCount <= 0 ? 0 : BaseData.VariableBaseMap[7].intValue;
        redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    public void redraw()
    {
        inputName.value = Model.userVo.commonUser.name;
        if(Model.userVo.getItemValue(ITEM_TYPE.CHANGE_NAME_CARD) <= 0)
        {
            baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, costCount));
            baseCostItem1.gameObject.SetActive(false);
        }
        else
        {
            baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.CHANGE_NAME_CARD, 1));
            // The second cost item shows the number of cards held next to the price of one card.
            baseCostItem1.updateData(new BaseCostItemVo(ITEM_TYPE.CHANGE_NAME_CARD,Model.userVo.getItemValue(ITEM_TYPE.CHANGE_NAME_CARD)));
        }
    }
}
