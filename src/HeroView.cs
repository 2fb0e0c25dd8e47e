/*
 * Hosts the hero module screen. show binds the panel and back button once, shows the money bar and
 * has the hero panel rebuild its list; back hides the module and destroys this object.
 */
using UnityEngine;

public class HeroView : ModuleBaseView
{
    public GameObject btnBack;
    public HeroPanel heroPanel;

    private bool bInit = false;

    private void init()
    {
        if (bInit)
        {
            return;
        }

        bInit = true;

        Utils.addUIItemComponent(this, new string[] { "heroPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "heroPanel", "btnBack" });

        UIEventListener.Get(btnBack).onClick = onClickBack;
    }

    private void onClickBack(GameObject go)
    {
        Proxy.heroProxy.hide();
        Destroy(gameObject);
    }

    public override void show()
    {
        init();
        base.show();
        Proxy.userMoneyProxy.show();
        redraw();
    }

    /// <summary>
    /// The money bar opened in show is hidden again here.
    /// </summary>
    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
    }

    public void redraw()
    {
        redrawTabInfo();
    }
    // 刷新Tab显示
    private void redrawTabInfo()
    {
        redrawTabPanel();
    }
    private void redrawTabPanel()
    {
        heroPanel.show();
    }
}
