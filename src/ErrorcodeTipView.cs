/*
 * Error dialog that reads its text and callbacks from ErrorcodeTipProxy. The cancel button is
 * visible only when a cancel callback was given.
 */
using UnityEngine;

public class ErrorcodeTipView : UIBaseView {
    public UILabel labTip;
    public GameObject btnSure;
    public GameObject btnCancel;
    public UIGrid btn;

    public ErrorcodeTipView()
    {
    }

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[]{
            "btnSure",
            "btnCancel"}, "btn");
        Utils.setUiItemWithSameName(this, new string[]{
            "labTip",
            "btn"}, string.Empty);
        UIEventListener.Get(btnSure).onClick = onClickSure;
        UIEventListener.Get(btnCancel).onClick = onClickCancel;
    }

    void onClickSure(GameObject go)
    {
        // The dialog hides before the callback runs, and the callback is then cleared so that a
        // later click cannot call it again.
        hide();
        if (Proxy.errorcodeTipProxy.sureCallback != null)
        {
            Proxy.errorcodeTipProxy.sureCallback();
            Proxy.errorcodeTipProxy.sureCallback = null;
        }
    }

    void onClickCancel(GameObject go)
    {
        hide();
        if (Proxy.errorcodeTipProxy.cancelCallback != null)
        {
            Proxy.errorcodeTipProxy.cancelCallback();
            Proxy.errorcodeTipProxy.cancelCallback = null;
        }
    }

    public override void show()
    {
        base.show();
        redraw();
    }

    // flush data
    public void redraw()
    {
        // Toggling the cancel button changes which buttons are active, so the grid is repositioned
        // to lay out the remaining ones.
        btnCancel.SetActive(Proxy.errorcodeTipProxy.cancelCallback != null);
        btn.Reposition();
        labTip.text = Proxy.errorcodeTipProxy.error;
    }

}
