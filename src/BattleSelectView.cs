/*
 * Runs the battle selection screen by opening and closing its sub-panels. On show it clears the
 * selection proxy's hero list and the in-battle chat, resets the proxy, then opens each panel. The
 * chat panel is hidden in COMPETITION_V2. It then shows the army display for the selected hero,
 * redraws the data panels and finally asks the proxy to select a skin.
 */
using UnityEngine;
using protocol;

public class BattleSelectView : ModuleBaseView
{
    public BattleSelectHeroPanel battleSelectHeroPanel;
    public BattleSelectBuyPanel battleSelectBuyPanel;
    public BattleSelectChatPanel battleSelectChatPanel;
    public BattleSelectUserPanel battleSelectUserPanel;
    public BattleSelectInfoPanel battleSelectInfoPanel;
    public BattleSelectFetterPanel battleSelectFetterPanel;

    void Awake()
    {
        Utils.addUIItemComponent(this, 
            new string[] {
                "battleSelectHeroPanel", 
                "battleSelectBuyPanel", 
                "battleSelectChatPanel", 
                "battleSelectUserPanel", 
                "battleSelectInfoPanel",
                "battleSelectFetterPanel"}, "");
    }

    public override void show()
    {
        base.show();
        // The proxy data is cleared and reset before any panel's show runs, so the panels draw
        // from fresh state.
        Proxy.battleSelectProxy.heroList.Clear();
        Proxy.chatProxy.clearChatList(CHAT_Type.BATTLEING_);
        Proxy.battleSelectProxy.reset();
        battleSelectHeroPanel.show();
        battleSelectBuyPanel.show();
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            battleSelectChatPanel.hide();
        }
        else
        {
            battleSelectChatPanel.show();
        }
        battleSelectUserPanel.show();
        battleSelectInfoPanel.show();
        battleSelectFetterPanel.show();

        // The army display is placed at a fixed screen position for the currently selected hero.
        Proxy.battleArmyProxy.show(new Vector3(317, -3, 0), Proxy.battleSelectProxy.selectedHeroId);
        Proxy.battleSkillTipProxy.hide();
        redraw();
        Proxy.battleSelectProxy.selectSkin();
    }

    public override void hide()
    {
        // Among the sub-panels, only the info panel is hidden explicitly here.
        base.hide();
        battleSelectInfoPanel.hide();
        Proxy.battleArmyProxy.hide();
        Proxy.battleSkillTipProxy.hide();
    }

    /// <summary>
    /// Redraws the user, buy, fetter and info panels. The hero and chat panels are not refreshed.
    /// </summary>
    public void redraw()
    {
        battleSelectUserPanel.redraw();
        battleSelectBuyPanel.redraw();
        battleSelectFetterPanel.redraw();
        battleSelectInfoPanel.redraw();
    }
}
