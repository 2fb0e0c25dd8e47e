/*
 * Dialog for naming and creating an army. Two create buttons share one name field, and each sends
 * an ArmyCreateRqst and closes the dialog; the two requests differ only in their boolean argument.
 * Widgets are bound by name once in init, which Awake calls, and show clears the field so each
 * opening starts empty.
 */
using protocol;
using UnityEngine;

public class ArmyTipView : UIBaseView
{
    public GameObject btnGoldCreate;
    public GameObject btnDiamondCreate;
    public GameObject btnClose;
    public UIInput inputID;
    bool isInit;

    void init()
    {
        // This guard makes the name lookups and click handlers bind only once, even if init is
        // called again.
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "btnGoldCreate", "btnDiamondCreate" }, "btn");
        Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "armyNameInput");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, "");

        UIEventListener.Get(btnGoldCreate).onClick = onClickGold;
        UIEventListener.Get(btnDiamondCreate).onClick = onClickDiamond;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    void onClickDiamond(GameObject go)
    {
        if (string.IsNullOrEmpty(inputID.value))
        {
            Proxy.textTipProxy.addText("名字不能为空!");
            return;
        }
        // An illegal name just returns here, so the dialog stays open and keeps the typed text.
        if (!Proxy.userProxy.isNameLegal(inputID.value))
        {
            return;
        }
        // The diamond button passes true here; the gold handler below passes false.
        new ArmyCreateRqst(inputID.value, true).send();
        hide();
    }
    void onClickGold(GameObject go)
    {
        if (string.IsNullOrEmpty(inputID.value))
        {
            Proxy.textTipProxy.addText("名字不能为空!");
            return;
        }
        if (!Proxy.userProxy.isNameLegal(inputID.value))
        {
            return;
        }
        new ArmyCreateRqst(inputID.value, false).send();
        hide();
    }
    void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        base.show();
        // The field is cleared on every show, so a name typed before the dialog was closed is not
        // kept.
        inputID.value = string.Empty;
    }
}
