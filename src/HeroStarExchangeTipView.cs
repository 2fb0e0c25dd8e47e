/*
 * Shows a confirmation tip offering to spend diamonds on hero star upgrade material, then sends
 * the upgrade request for the hero held by heroStarTipProxy. Awake binds the labels and buttons,
 * and show fills the labels from heroStarExchangeTipProxy. Its showSwitch decides both the prompt
 * text and the request type. Both paths read heroId and isUseUniversal, so heroStarTipProxy must
 * already hold the hero being upgraded.
 */
using UnityEngine;
using protocol;

public class HeroStarExchangeTipView: UIBaseView
{
    public HeroStarExchangeTipView()
    {
    }

    public UILabel labTitle;
    public UILabel labGem;
    public GameObject btnClose;
    public GameObject btnExchange;
    public GameObject btnCancel;

    void Awake()
    {
		Utils.setUiItemWithSameName (this, new string[] { "labTitle" }, "title");
		Utils.setUiItemWithSameName (this, new string[] { "labGem" }, "gem");
		Utils.setUiItemWithSameName (this, new string[] { "btnExchange", "btnCancel", "btnClose" }, "");
		
		UIEventListener.Get (btnExchange).onClick = onExchange;
		UIEventListener.Get(btnClose).onClick = onClose;
		UIEventListener.Get (btnCancel).onClick = onClose;
    }

    private void onClose (GameObject go)
    {
		hide ();
    }

    private void onExchange(GameObject go)
    {
        // The check always uses diamNum, even in quick mode. When costItemEnough returns false the
        // method returns early, so no request is sent and the tip stays open.
        if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, Proxy.heroStarExchangeTipProxy.diamNum, true))
        {
            return;
        }

        // One sends a single upgrade step and any other switch value sends the quick request.
        // Both take the hero and universal-material flag from heroStarTipProxy.
        if (Proxy.heroStarExchangeTipProxy.showSwitch == HeroStarQuickTip.One)
        {
            new HeroUpgradeStarRqst(Proxy.heroStarTipProxy.heroId,Proxy.heroStarTipProxy.isUseUniversal).send();
        }
        else
        {
            new HeroUpgradeStarQuickRqst(Proxy.heroStarTipProxy.heroId, Proxy.heroStarTipProxy.isUseUniversal).send();
        }
        // The tip closes as soon as the request is sent. The star display is refreshed later by
        // heroStarTipProxy's response handlers.
        this.hide();
    }

    override public void show()
    {
        base.show();
        // The labels are refilled on every show, because the proxy values can change between
        // openings.
        redraw();
    }

    private void redraw()
    {
        // One shows diamNum in the prompt; otherwise it shows diamNumQuick and starNum.
        if(Proxy.heroStarExchangeTipProxy.showSwitch == HeroStarQuickTip.One)
        {
            redrawTitle();
        }
        else
        {
            redrawTitleMax();
        }
        redrawGem();
    }

    private void redrawGem()
    {
        // The label named labTitle gets a fixed caption. The values that change go into labGem.
        labTitle.text = "升星材料兑换";
    }

    private void redrawTitle()
    {
        labGem.text = string.Format("当前升星材料不足，是否消耗[00FF30FF]{0}[-]钻石升星",Proxy.heroStarExchangeTipProxy.diamNum);
    }

    private void redrawTitleMax()
    {
        // Placeholder {1} is the star count and {0} the quick diamond cost, so the arguments
        // appear in the opposite order to the text.
        labGem.text = string.Format("升{1}小星需要消耗[00FF30FF]{0}[-]钻石！", Proxy.heroStarExchangeTipProxy.diamNumQuick, Proxy.heroStarExchangeTipProxy.starNum);
    }
}
