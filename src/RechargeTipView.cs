/*
 * Dialog showing the recharge message held by Proxy.rechargeTipProxy. Cancel and close hide it,
 * and confirm starts the recharge.
 */
using UnityEngine;

public class RechargeTipView : UIBaseView
{
    public GameObject btnClose;
    public GameObject btnSure;
    public GameObject btnCancel;
    public UILabel labTip;

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new[] { "btnCancel", "btnSure" }, "btn");
        Utils.setUiItemWithSameName(this, new[] { "btnClose", "labTip" }, "");
        UIEventListener.Get(btnCancel).onClick = onClickCancel;
        UIEventListener.Get(btnSure).onClick = onClickSure;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickCancel(GameObject go)
    {
        hide();
    }

    private void onClickSure(GameObject go)
    {
        // Confirm starts the recharge without closing the dialog.
        Proxy.rechargeTipProxy.goToRecharge();
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    public override void show()
    {
        base.show();
        // The label is refreshed on each show, after the proxy has stored its message.
        redraw();
    }

    public override void hide()
    {
        base.hide();
        // Resetting on hide means the next show without a custom message displays the default
        // text.
        Proxy.rechargeTipProxy.reset();
    }

    public void redraw()
    {
        labTip.text = Proxy.rechargeTipProxy.showStrTip;
    }
}
