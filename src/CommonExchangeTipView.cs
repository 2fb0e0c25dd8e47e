/*
 * Confirmation dialog driven by the values in Proxy.commonExchangeTipProxy. Awake binds the
 * widgets by name and wires the buttons, and each show call rebuilds both labels from the proxy's
 * title and diamNum. The exchange button calls clickOk and then hides, while close and cancel only
 * hide. clickOk must therefore be assigned before the exchange button can be pressed.
 */
using protocol;
using System;
using UnityEngine;


public class CommonExchangeTipView : UIBaseView
{
    public UISprite bg;
    public UISprite bgBlack;

    public UILabel labTitle;
    public UILabel labGem;
    public GameObject btnClose;
    public GameObject btnExchange;
    public GameObject btnCancel;

    public clickButton clickOk;

	void Awake()
	{
        Utils.setUiItemWithSameName(this, new string[] { "labTitle" }, "title");
        Utils.setUiItemWithSameName(this, new string[] { "labGem", "bg" }, "gem");
        Utils.setUiItemWithSameName(this, new string[] { "btnExchange", "btnCancel", "btnClose", "bgBlack" }, string.Empty);

        UIEventListener.Get(btnExchange).onClick = onExchange;
        UIEventListener.Get(btnClose).onClick = onClose;
        UIEventListener.Get(btnCancel).onClick = onClose;
	}
	
    private void onClose(GameObject go)
    {
        hide();
    }

    private void onExchange(GameObject go)
    {
        clickOk();
        hide();
    }

    public override void show()
    {
        base.show();
        this.redraw();
    }

    private void redraw()
    {
        redrawTitle();
        redrawGem();
       
    }

    private void redrawGem()
    {
        bg.gameObject.SetActive(true);
        labGem.fontSize = 24;
        this.gameObject.GetComponent<TipClose>().width = 1136;
        this.gameObject.GetComponent<TipClose>().height = 640;
        bgBlack.width = 1136;
        bgBlack.height = 640;
        // labTitle gets the proxy title followed by a fixed suffix.
        labTitle.text = String.Format("{0}兑换", Proxy.commonExchangeTipProxy.title);
    }

    private void redrawTitle()
    {
        // A title of "-1" selects a fixed prompt. Any other title is formatted in together with
        // diamNum, so a diamNum of 50 shows 50 inside the colour tags.
        if (Proxy.commonExchangeTipProxy.title.Equals("-1"))
        {
            labGem.text = "是否退出";
        }
        else
        {
            labGem.text = String.Format("当前{1}不足，是否消耗[00FF30FF]{0}[-]钻石升级", Proxy.commonExchangeTipProxy.diamNum, Proxy.commonExchangeTipProxy.title);
        }
    }

    /// <summary>
    /// Replaces the message after show has run; the next show rebuilds it from the proxy.
    /// </summary>
    public void updateContent(string contentStr)
    {
        labGem.text = contentStr;
    }

    public delegate void clickButton();
}
