/*
 * Main battle screen. Awake binds every sub-panel and button, and show resets them and then picks
 * the observer, chat and mode panels. Update opens chat on Enter and opens a tip panel on right
 * click. showResult ends the battle: it may send an end request and shows the result banner. After
 * a delay it closes the battle connection, restores the normal screen size, clears the UI proxies,
 * opens the reward or data view and unloads battle assets.
 */
using System.Collections;
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// 战场主界面
/// </summary>
public class BattleView : ModuleBaseView
{
    public GameObject btnFull;
    public GameObject btnHelp;
    public GameObject resultVictory;
    public GameObject resultDefeat;
    public GameObject resultEnd;
    public GameObject focusTip;
    public GameObject result;
    public BattleSmallMapPanel battleSmallMapPanel;
    public BattleClonePanel battleClonePanel;
    public BattleInfoPanel battleInfoPanel;
    public BattleDataPanel battleDataPanel;
    public BattleCountdownPanel battleCountdownPanel;
    public BattleSetPanel battleSetPanel;
    public BattleScorePanel battleScorePanel;
    public BattlePersonalPanel battlePersonalPanel;
    public BattleProtectPanel battleProtectPanel;
    public BattleDefeatPanel battleDefeatPanel;
    public BattleHeroPanel battleHeroPanel;
    public BattleKillPanel battleKillPanel;
    public BattleChatSimplePanel battleChatSimplePanel;
    public BattleChatPanel battleChatPanel;
    public BattleFriendPanel battleFriendPanel;
    public BattleTipPanel battleTipPanel;
    public BattleObserverPanel battleObserverPanel;
    public BattleCloneTipPanel battleCloneTipPanel;
    public BattlePvEPanel battlePvEPanel;
    public BattleArmyPanel battleArmyPanel;
    public BattleEscapePanel battleEscapePanel;
    private bool isSetChat;
    void Awake()
    {
        Utils.addUIItemComponent(this, new[] { "battleInfoPanel", "battleSmallMapPanel", "battleDataPanel", "battleCountdownPanel", "battleSetPanel", "battleScorePanel", "battlePersonalPanel", "battleDefeatPanel", "battleHeroPanel", "battleKillPanel", "battleChatSimplePanel", "battleChatPanel","battleFriendPanel","battleTipPanel","battleObserverPanel","battleProtectPanel","battleClonePanel","battleCloneTipPanel" ,"battlePvEPanel", "battleArmyPanel", "battleEscapePanel" });
        Utils.setUiItemWithSameName(this, new[] { "btnFull", "btnHelp", "focusTip", "result" });
        Utils.setUiItemWithSameName(this, new[] { "resultVictory", "resultDefeat", "resultEnd" }, "result");

        UIEventListener.Get(btnHelp).onClick = onClickHelp;
        UIEventListener.Get(btnFull).onPress = onPressFull;
    }
    /// <summary>
    /// 鼠标按下全屏按钮
    /// </summary>
    /// <param name="go"></param>
    /// <param name="isPress"></param>
    private void onPressFull(GameObject go, bool isPress)
    {
        // Both press and release switch to full screen if it is not on yet. Only release also
        // rescales the UI to the full screen size.
        if (isPress)
        {
            if (!Screen.fullScreen)
            {
                ScreenManager.setFull();
            }
        }
        else
        {
            if (!Screen.fullScreen)
            {
                ScreenManager.setFull();
            }
            View.ui.changeRatio(ScreenManager.fullWidth, ScreenManager.fullHeight);
        }
    }


    /// <summary>
    /// 帮助按钮
    /// </summary>
    /// <param name="go"></param>
    private void onClickHelp(GameObject go)
    {

    }

    void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus)
        {
            focusTip.SetActive(false);
        }
    }
    void OnGUI()
    {
        // Key events are read in OnGUI, which can run several times a frame. The flag lets Update
        // call changeChat once for them.
        if (Input.anyKeyDown)
        {
            Event e = Event.current;
            if (e.isKey && e.keyCode == KeyCode.Return)
            {
                isSetChat = true;
            }
        }
    }

    void Update()
    {
        if (isSetChat)
        {
            isSetChat = false;
            Proxy.battleProxy.changeChat();
        }
        // Releasing the right mouse button opens a tip panel at the cursor, converted to UI camera
        // world space. The small map's simple panel opens while the cursor is over the small map;
        // otherwise the full tip panel opens.
        if (Input.GetMouseButtonUp(1))
        {
            Vector3 mouseWorldPostion = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
            if (Proxy.battleProxy.isHoverSmallMap)
            {
                battleSmallMapPanel.battleTipSimplePanel.show(mouseWorldPostion);
            }
            else
            {
                battleTipPanel.show(mouseWorldPostion);
            }
        }
    }
    public override void show()
    {
        base.show();
        // Turning btnFull off and on again makes Unity run its components' OnDisable and OnEnable.
        btnHelp.SetActive(false);
        btnFull.SetActive(false);
        btnFull.SetActive(true);
        focusTip.SetActive(false);
        resultVictory.SetActive(false);
        resultDefeat.SetActive(false);
        resultEnd.SetActive(false);
        result.SetActive(false);
        battleDataPanel.hide();
        battleCountdownPanel.hide();
        battleSetPanel.hide();
        battleInfoPanel.show();
        battleSmallMapPanel.show();
        battleDefeatPanel.show();
        battleFriendPanel.hide();
        battleTipPanel.hide();
        battleClonePanel.hide();
        battleCloneTipPanel.hide();
        battlePvEPanel.hide();
        battleArmyPanel.hide();
        initObserver();
        initChat();
        initModel();
        redraw();
    }

    public override void hide()
    {
        base.hide();
        battleInfoPanel.hide();
        battleHeroPanel.hide();
        battleSmallMapPanel.hide();
        battleKillPanel.hide();
        battleDefeatPanel.hide();
        Proxy.battleArmyProxy.hide();
        Proxy.battleSkillTipProxy.hide();
    }
    /// <summary>
    /// 观察者初始化
    /// </summary>
    private void initObserver()
    {
        if (Model.battleVo.isObserver)
        {
            battleHeroPanel.hide();
            battleKillPanel.hide();
            battleObserverPanel.show();
        }
        else
        {
            battleHeroPanel.show();
            battleKillPanel.show();
            battleObserverPanel.hide();
        }
    }

    public void showResult(bool isVictory)
    {
        if (!AppDelegate.isZuobi)
        {
            
            if (SingtonMgr.gameManager.isSync == 0)
            {
                
                new BattleServerBattleEndRqst(SingtonMgr.gameManager.BattleId).send();
            }
        }
       

        // Protect battles show the end banner whatever isVictory is. Observers of other modes get
        // only the result container, with no victory or defeat banner.
        if (Model.battleVo.battleType == BATTLE_TYPE.PROTECT)
        {
            resultEnd.SetActive(true);
        }
        else
        {
            if (!Model.battleVo.isObserver)
            {
                resultVictory.SetActive(isVictory);
                resultDefeat.SetActive(!isVictory);
            }
        }

        result.SetActive(true);

        // The teardown runs in delayResult, after the banner has been visible for its delay.
        StartCoroutine(delayResult());

    }

    private IEnumerator delayResult()
    {
        // Players see the banner for 1.5 seconds. Observers get a zero-second wait, which still
        // yields until a later frame.
        float delayTime = 1.5f;
        if (Model.battleVo.isObserver)
        {
            delayTime = 0.0f;
        }
        yield return new WaitForSeconds(delayTime);
        // The battle connection is closed before the UI is torn down. The banners are then cleared
        // so that the next battle starts with them hidden.
        NetManager.Instance.Close(ServerEnum.battle);

        resultVictory.SetActive(false);
        resultDefeat.SetActive(false);
        resultEnd.SetActive(false);
        if (Screen.fullScreen)
        {
            ScreenManager.setNormal();
        }
        View.ui.changeRatio(ScreenManager.normalWidth, ScreenManager.normalHeight);
        Application.ExternalCall("enterBattle", 0);
        BaseUIProxy.clear();
        // Players of a PLUNDER battle get the army reward view. Other players get the battle
        // reward view, plus the reward tip when it has items. Observers get the battle data view
        // in observer state, not marked as opened from the recent list.
        if (!Model.battleVo.isObserver)
        {
            if (Model.battleVo.battleType == BATTLE_TYPE.PLUNDER)
            {
                Proxy.battleArmyRewardProxy.show();
            }
            else
            {
                Proxy.battleRewardProxy.show();
                if (Proxy.rewardTipProxy.rewardCommonItems.Count > 0)
                {
                    Proxy.rewardTipProxy.show();
                }
            }
        }
        else
        {
            Proxy.battleDataProxy.currentViewState = BattleDataViewState.observer;
            Proxy.battleDataProxy.bFromRecent = false;
            Proxy.battleDataProxy.show();
        }
        // Battle assets are unloaded and PrefabManager is cleared last, after the follow-up views
        // have been opened.
        View.scene.unloadBattleAbd();
        PrefabManager.Instance.clearAll();
    }

    public void redraw()
    {
    }
    /// <summary>
    /// 初始化战场聊天数据
    /// </summary>
    private void initChat()
    {
        // Battle chat starts empty except for one system message, with the team tab selected and
        // the compact chat panel shown.
        Proxy.chatProxy.clearChatList(CHAT_Type.BATTLEING_);
        ChatInfo chatInfo = new ChatInfo();
        chatInfo.infoType = CHAT_INFO_TYPE.SYSTEM;
        chatInfo.text = "【系统】欢迎进入战场，点击Enter（回车）键可进行聊天。";
        Proxy.chatProxy.onOtherChatAsyn(CHAT_Type.BATTLEING_, chatInfo);
        Proxy.battleProxy.selectedChatTab = BattleChatTabEnum.team;
        battleChatSimplePanel.show();
        battleChatPanel.hide();
    }

    /// <summary>
    /// 初始化战场模式
    /// </summary>
    private void initModel()
    {
        // Every mode panel is hidden first so that exactly one is shown. The choice uses
        // SingtonMgr.gameManager.BattleType rather than Model.battleVo.battleType. HERO_CHALLENGE
        // and ONE_VS_ALL share the personal panel, and any type not listed gets the score panel.
        battlePersonalPanel.hide();
        battleScorePanel.hide();
        battleProtectPanel.hide();
        battlePvEPanel.hide();
        battleArmyPanel.hide();
        battleEscapePanel.hide();
        switch (SingtonMgr.gameManager.BattleType)
        {
            case BATTLE_TYPE.HERO_CHALLENGE:
            case BATTLE_TYPE.ONE_VS_ALL:
                battlePersonalPanel.show();
                break;
            case BATTLE_TYPE.PROTECT:
                battleProtectPanel.show();
                break;
            case BATTLE_TYPE.SPECIAL_TASK:
                battlePvEPanel.show();
                break;
            case BATTLE_TYPE.PLUNDER:
                battleArmyPanel.show();
                break;
            case BATTLE_TYPE.ESCAPE:
                battleEscapePanel.show();
                break;
            default:
                battleScorePanel.show();
                break;
        }
    }
}
