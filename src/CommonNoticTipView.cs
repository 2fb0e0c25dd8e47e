/*
 * Notice dialog filled from Proxy.commonNoticTipProxy. Awake binds the widgets by name and wires
 * three buttons. Each button hides the proxy and destroys this GameObject, so an instance serves a
 * single showing.
 */
using UnityEngine;

public class CommonNoticTipView : UIBaseView
{
    public UILabel labTitle;
    //通知文本内容
    public UILabel Txt_notic;
    public GameObject btnClose;
    public GameObject btnCancel;
    public GameObject Btn_sure;

    public clickButton clickOk;

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "labTitle" }, "title");
        Utils.setUiItemWithSameName(this, new string[] { "btnCancel", "btnClose", "Txt_notic", "Btn_sure" }, string.Empty);

        UIEventListener.Get(Btn_sure).onClick = (GameObject go) =>
        {
            if (clickOk != null)
            {
                clickOk();
            }
            // Cleared after the call so a stored callback runs at most once.
            clickOk = null;
            Proxy.commonNoticTipProxy.hide();
            Destroy(this.gameObject);
        };



        // Close and cancel skip clickOk entirely.
        UIEventListener.Get(btnClose).onClick = (GameObject go) =>
        {
            Proxy.commonNoticTipProxy.hide();
            Destroy(this.gameObject);
        };

        UIEventListener.Get(btnCancel).onClick = (GameObject go) =>
        {
            Proxy.commonNoticTipProxy.hide();
            Destroy(this.gameObject);
        };
    }

    public override void show()
    {
        base.show();
        // An empty titleStr falls back to a fixed default title.
        labTitle.text = Proxy.commonNoticTipProxy.titleStr == string.Empty ? "提示" : Proxy.commonNoticTipProxy.titleStr;
        Txt_notic.text = Proxy.commonNoticTipProxy.noticStr;
    }
    
    public delegate void clickButton();
}
