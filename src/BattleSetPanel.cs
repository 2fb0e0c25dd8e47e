/*
 * The settings panel used in battle. The close button and a confirm both hide it after base
 * handling. After a successful set it redraws the battle hero panel if that panel is active, then
 * resets fullscreen.
 */
using UnityEngine;

public class BattleSetPanel : BaseSetPanel {
    public GameObject btnClose;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "btnClose" }, "");
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }
    protected override void onSetSuccess()
    {
        base.onSetSuccess();
        // The hero panel is redrawn only when it is active in the hierarchy.
        if (View.battleView.battleHeroPanel.gameObject.activeInHierarchy)
        {
            View.battleView.battleHeroPanel.redraw();
        }
        ScreenManager.resetFullscreen();
    }

    protected override void onClickSure(GameObject go)
    {
        base.onClickSure(go);
        hide();
    }
}
