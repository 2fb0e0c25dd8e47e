/*
 * Hosts the army window's tab bar and its six sub-panels. `Proxy.armyNewProxy.selectedTab` decides
 * which one is visible. Each redraw rebuilds the tab items from a fixed name table, hides every
 * panel and then opens the selected one. The quest tab also requests fresh data. The supplies and
 * shop tabs only send a server request here and show no panel. `show` calls `init` once before the
 * first redraw.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArmyNewPanel : MonoBehaviour
{

    public DataGroup tabGrid;
    public List<ArmyNewTabItemVo> tabList;
    private  Dictionary<ArmyNewTabEnum, string> tabNames;
    public ArmyNewSurveyPanel armySurveyPanel;
    public ArmyNewMenberPanel menberPanel;
    public ArmyNewQusetPanel armyQuestPanel;
    public ArmyNewGoodPanel armyGoodPanel;
    public ArmyNewShopPanel armyShopPanel;
    public ArmyBossPanel armyBossPanel;
    private bool isInit;


    /// <summary>
    /// Builds the tab labels once per instance. The grid shows them in the dictionary's enumeration
    /// order.
    /// </summary>
    public ArmyNewPanel()
    {
        tabList = new List<ArmyNewTabItemVo>();
        var names = new Dictionary<ArmyNewTabEnum, string>();
        names.Add(ArmyNewTabEnum.survey, "概况");
        names.Add(ArmyNewTabEnum.battleField, "阵地");
        names.Add(ArmyNewTabEnum.menber, "成员");
        names.Add(ArmyNewTabEnum.quest, "任务");
        names.Add(ArmyNewTabEnum.good, "物资");
        names.Add(ArmyNewTabEnum.shop, "商城");
        tabNames = names;
    }
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        // The sub-panels are bound through `addUIItemComponent`, while the tab grid is found under
        // "tab".
        Utils.addUIItemComponent(this, new string[]
                                           {
                                               "armySurveyPanel","menberPanel","armyQuestPanel"
                                               ,"armyGoodPanel","armyShopPanel","armyBossPanel"
                                           },string.Empty);
        Utils.setUiItemWithSameName(this,new string[]{"tabGrid"},"tab");
        tabGrid.init(tabList,typeof(ArmyNewTabItem));
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    private void redraw()
    {
        redrawTabInfo();
        redrawTabPanel();
    }
    /// <summary>
    /// Reselecting the current tab is ignored. Otherwise the choice is stored on the army proxy,
    /// which the panel switch reads, and then the panel redraws.
    /// </summary>
    public void selectTab(ArmyNewTabEnum armyNewTabEnum)
    {
        if (Proxy.armyNewProxy.selectedTab == armyNewTabEnum)
        {
            return;
        }
        Proxy.armyNewProxy.selectedTab = armyNewTabEnum;
        redraw();
    }

    private void redrawTabInfo()
    {
        tabList.Clear();
        foreach (var item in tabNames)
        {
            var px = item.Key;
            var name = item.Value;
            tabList.Add(new ArmyNewTabItemVo(name, px));
        }
        tabGrid.flushData();
    }

    /// <summary>
    /// Hides all six panels first, so at most one stays visible after the switch.
    /// </summary>
    private void redrawTabPanel()
    {
        armySurveyPanel.hide();
        menberPanel.hide();
        armyQuestPanel.hide();
        armyGoodPanel.hide();
        armyShopPanel.hide();
        armyBossPanel.hide();
        switch (Proxy.armyNewProxy.selectedTab)
        {
            case ArmyNewTabEnum.survey:
                armySurveyPanel.show();
                break;
            // The battlefield tab is served by the boss panel.
            case ArmyNewTabEnum.battleField:
                armyBossPanel.show();
                break;
            case ArmyNewTabEnum.menber:
                menberPanel.show();
                break;
            case ArmyNewTabEnum.quest:
                armyQuestPanel.show();
                new BaseRqst(protocol.MSG.ArmyTaskList).send();
                break;
            // No panel is shown for the supplies or shop tabs here, only a data request.
            case ArmyNewTabEnum.good:
                new BaseRqst(protocol.MSG.ArmyDevoteInfo).send();
                break;
            case ArmyNewTabEnum.shop:
                new BaseRqst(protocol.MSG.ArmyShopList).send();
                break;
            default:
                break;
        }
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
