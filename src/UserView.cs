/*
 * Hosts the user screen: a tab bar built from the user proxy's tab names and one content panel per
 * tab. show resets the proxy's responses, opens the currency bar when the viewed uid is the local
 * player's, selects the data tab, requests data and redraws. Tab and sub-tab clicks update the
 * proxy's selection, request data and redraw. A redraw rebuilds the tab bar, then hides every
 * panel before showing the one for the current selection.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

/**
 * 用户视图
 */
public class UserView : UIBaseView
{

    /** 用户面板 */
    public UserDataPanel           userDataPanel;
    /** 战斗 */
    public UserBattlePanel userBattlePanel;
    /** 战绩 */
    public UserScorePanel          userScorePanel;
    /** 荣誉 */
    public UserHonorPanel          userHonorPanel;
    /** 英雄志 */
    public UserHeroPanel           userHeroPanel;
    /** 设置面板 */
    public UserSetGamePanel        userSetGamePanel;
    /** 表现设置面板 */
    public UserSetPerformancePanel userSetPerformancePanel;
    /** 击败效果面板 */
    public UserDefeatEffectPanel   userDefeatEffectPanel;
    /** 成就面板*/
    public UserAchievementPanel    userAchievementPanel;

   
    /** 返回按键 */
    public GameObject btnBack;
    /** 标签围*/
    public DataGroup  tabGrid;
    /** 标签数据列表*/
    public List<UserTabItemVo> tabList = new List<UserTabItemVo>();

    void Awake()
    {
        Utils.addUIItemComponent(this, new[]{"userDataPanel","userBattlePanel", "userScorePanel", "userHeroPanel", "userSetGamePanel", "userSetPerformancePanel", "userAchievementPanel", "userHonorPanel", "userDefeatEffectPanel" });
        Utils.setUiItemWithSameName(this, new[] { "tabGrid" }, "tab");
        Utils.setUiItemWithSameName(this, new[] { "btnBack"});
        //初始化标签围
        tabGrid.init(tabList, typeof(UserTabItem));
        
        UIEventListener.Get(btnBack).onClick = onClickBack;
        
    
    }
    
    /** 当关闭按钮按下时 */
    void onClickBack(GameObject go)
    {
        Proxy.userProxy.hide();
    }
    
    /** 显示  */
    public override void show()
    {
        base.show();
        //全部重置
        Proxy.userProxy.resetResponse();
        //如果是自己，则显示自己的货币面板
        if (Model.userVo.uid.Equals(Proxy.userProxy.uid))
        {
            Proxy.userMoneyProxy.showTipPanel(21);
        }
        //显示默认页签
        Proxy.userProxy.selectedTab = UserTabEnum.data;
        Proxy.userProxy.rqstResponseInfo();
        redraw();
    }
    
    /** 隐藏  */
    public override void hide()
    {
        base.hide();
        //如果是自己，则隐藏货币面板
        if (Model.userVo.uid.Equals(Proxy.userProxy.uid))
        {
            // Mirrors show by the same uid test.
            Proxy.userMoneyProxy.hideTipPanel();
        }
    }
    //选择标签
    public void selectTab(UserTabEnum userTabEnum)
    {
        // Clicking the current tab does nothing, so no request is repeated and the sub-tab
        // selection is kept.
        if (Proxy.userProxy.selectedTab == userTabEnum)
            return;
        Proxy.userProxy.selectedTab = userTabEnum;
        // Entering the battle or in-game prop tab resets the sub-tab to that tab's first entry;
        // other tabs leave selectedTabSub unchanged.
        if (Proxy.userProxy.selectedTab == UserTabEnum.battle)
        {
            Proxy.userProxy.selectedTabSub = UserTabSubEnum.battleInfo;

        }
        else if (Proxy.userProxy.selectedTab == UserTabEnum.propInnerGame)
        {
            Proxy.userProxy.selectedTabSub = UserTabSubEnum.setPerformance;
        }
        
        Proxy.userProxy.rqstResponseInfo();
        redraw();
    }
    //选择子标签
    public void selectTabSub(UserTabSubEnum userTabSubEnum)
    {
        // Clicks on the current sub-tab are ignored.
        if (Proxy.userProxy.selectedTabSub == userTabSubEnum)
            return;
        Proxy.userProxy.selectedTabSub = userTabSubEnum;
        Proxy.userProxy.rqstResponseInfo();
        redraw();
    }

    /** 重绘  */
    public void redraw()
    {
        redrawTabInfo();
    }

    /** 重绘标签面板信息 */
    private void redrawTabInfo()
    {
        redrawTabGrid();
        redrawTabPanel();
    }


    /** 重绘标签栏 */
    private void redrawTabGrid()
    {
        tabList.Clear();
        // Comparing the local uid with the viewed uid decides whether this is the player's own
        // profile.
        var isSelf = Model.userVo.uid.Equals(Proxy.userProxy.uid);
        foreach (var pair in Proxy.userProxy.tabNames)
        {
            var tabEnum = pair.Key;
            var name = pair.Value;
            // The settings and in-game prop tabs are left out when viewing another player; the tab
            // order follows the enumeration of tabNames.
            if((tabEnum == UserTabEnum.@set || tabEnum == UserTabEnum.propInnerGame) && !isSelf){}
            else
            {
                tabList.Add(new UserTabItemVo(name, tabEnum));}
            }
        
        tabGrid.flushData();
    }

    /** 重绘面板信息 */
    private void redrawTabPanel()
    {
        // Every panel is hidden first so that one, or none for an unmatched tab, is visible after
        // the switch.
        userDataPanel.hide();
        userBattlePanel.hide();
        userScorePanel.hide();
        userHonorPanel.hide();
        userHeroPanel.hide();
        userSetGamePanel.hide();
        userAchievementPanel.hide();
        userSetPerformancePanel.hide();
        userDefeatEffectPanel.hide();
        switch (Proxy.userProxy.selectedTab)
        {
            case UserTabEnum.data: 
                userDataPanel.show();
                break;
            case UserTabEnum.battle:
                // The battle tab shows this one panel whatever its sub-tab.
                userBattlePanel.show();
                break;
            case UserTabEnum.score:
                userScorePanel.show();
                break;
            case UserTabEnum.honor:
                userHonorPanel.show();   
                break;
            case UserTabEnum.hero: 
                userHeroPanel.show();
                break;
            case UserTabEnum.set: 
                userSetGamePanel.show();
                break;
            case UserTabEnum.achievement: 
                // The achievement tab also requests achievement levels for the viewed uid before
                // showing its panel.
                new AchievementLevelListRqst(Proxy.userProxy.uid).send();
                userAchievementPanel.show();
                break;
            case UserTabEnum.propInnerGame:
                // The in-game prop tab shows the performance panel for its setPerformance sub-tab
                // and the defeat effect panel for any other sub-tab.
                if (Proxy.userProxy.selectedTabSub == UserTabSubEnum.setPerformance)
                {
                    userSetPerformancePanel.show();    
                }
                else
                {
                    userDefeatEffectPanel.show();
                }
                
                break;

        }
    }
}
