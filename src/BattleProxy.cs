using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;
#if REPEATED_COPY // a second copy of BattleKeyEnum; the one in its own file is built
public enum BattleKeyEnum
{
    QQkey = 1,
    JJkey,
    Mousefs,
    Jump,
    Tserts
}
#endif

public class HeroChangeItem
{
    public string uid;
    public int heroId;

    public HeroChangeItem(string uid_, int hid_)
    {
        uid = uid_;
        heroId = hid_;
    }
}

public enum BattleChatTabEnum
{
    all = 1,
    team
}

public class BattleProxy : UIProxy<BattleView>
{
    /// <summary>
    /// Once judgeAbuse sets this flag it stays set; nothing in this class clears it.
    /// </summary>
    public bool isAbuse = false;

    public BattleKeyEnum selectedKeyEnum = BattleKeyEnum.jump;

    public BattleChatTabEnum selectedChatTab = BattleChatTabEnum.all;

    public bool isHoverSmallMap = false;

    public string selectedObserverUID;

    /// <summary>
    /// 相关按键的替换
    /// </summary>
    public Dictionary<string, string> keyCodeReplaces = new Dictionary<string, string>()
    {
        {"Alpha", string.Empty},
        {"Keypad","小键盘"},
        {"Period", "."},
        {"Divide", "%"},
        {"Multiply", "*"},
        {"Minus", "-"},
        {"Plus", "+"},
        {"Return", "回车"},
        {"Enter", "回车"},
        {"UpArrow", "↑"},
        {"DownArrow", "↓"},
        {"RightArrow", "→"},
        {"LeftArrow", "←"},
        {"Space", "空格"},
    };

    /// <summary>
    /// Registers for network and battle events once, when the proxy is initialised.
    /// </summary>
    protected override void init()
    {
        base.init();

        initAbuseWord();
        
        MsgManager.Instance.addEventListener(protocol.MSG.BattleFinish, onBattleFinish);
        Model.eventManager.addEventListener(BaseEvent.HpUpdate, onHpUpdate);
        Model.eventManager.addEventListener(BaseEvent.CreateHero, onCreateHero);
        Model.eventManager.addEventListener(BaseEvent.HeroDead, onHeroDead);
        Model.eventManager.addEventListener(BaseEvent.HeroRevive, onHeroRevive);
        Model.eventManager.addEventListener(BaseEvent.HeroState, onHeroState);
        Model.eventManager.addEventListener(BaseEvent.HeroKill, onHeroKill);
        Model.eventManager.addEventListener(BaseEvent.HeroBullet, onHeroBullet);
        Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn);

        Model.eventManager.addEventListener(BaseEvent.ShowCloneSelect, onCloneShow);
        Model.eventManager.addEventListener(BaseEvent.HideCloneSelect, onCloneHide);

        Model.eventManager.addEventListener(BaseEvent.CloneHeroChange, onCloneHeroChange);
        Model.eventManager.addEventListener(BaseEvent.CloneEnemyHeroChange, onCloneEnemyHeroChange);

        Model.eventManager.addEventListener(BaseEvent.CreatePveHero, onCreatePveHero);
        Model.eventManager.addEventListener(BaseEvent.PveHeroDead, onPveHeroDead);
        Model.eventManager.addEventListener(BaseEvent.PveHeroRevive, onPveHeroRevive);

        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    private List<string> abuseWordList = new List<string>();

    /// <summary>
    /// Copies every word from the word table into a flat list, so it reflects the table at init
    /// time.
    /// </summary>
    private void initAbuseWord()
    {
        foreach(var pair in BaseData.AbuseWordBaseMap.Values)
        {
            abuseWordList.Add(pair.Word);
        }
    }

    /// <summary>
    /// 判断有没有涉及到敏感词语
    /// </summary>
    /// <param name="strWord"></param>
    public void judgeAbuse(string strWord)
    {
        // Plain substring match; the first hit is enough to set the flag.
        foreach(var pair in this.abuseWordList)
        {
            if (strWord.Contains(pair))
            {
                this.isAbuse = true;
                break;
            }
        }
    }
    
    private void onPveHeroDead(GameEventArgs e)
    {
        HeroBase hb = e.data as HeroBase;
        view.battleInfoPanel.clearPveHeroItem(hb);
    }

    private void onPveHeroRevive(GameEventArgs e)
    {
        HeroController hc = e.data as HeroController;
        view.battleInfoPanel.addPveHeroItem(hc);
    }
    
    private int helpCountdown;

    /// <summary>
    /// In escape mode, a team 1 hero with no deaths left sends a call for help to chat every 10
    /// Timing events.
    /// </summary>
    private void onTiming(GameEventArgs e)
    {
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE)
        {
            HeroController hero = HeroManger.Instance.getMyHero();
            if (hero != null && (int)hero.TeamId == 1)
            {
                if (hero.maxDeadTimes - hero.deadTimes <= 0)
                {
                    helpCountdown++;
                    // The counter keeps growing only while the hero is out of lives, and it resets
                    // after each message is sent.
                    if (helpCountdown >= 10)
                    {
                        helpCountdown = 0;
                        // The message goes to everyone or only to the team, depending on the chat
                        // tab now selected.
                        new ChatSendRqst(CHAT_Type.BATTLEING_, "兄弟，快来救救我", string.Empty, HORN_Type.NORMAL, Proxy.battleProxy.selectedChatTab == BattleChatTabEnum.all).send();
                    }
                }
            }
        }
    }
    
    private void onCreatePveHero(GameEventArgs e)
    {
        HeroBase hb = e.data as HeroBase;
        // Heroes with skin 2005 get no item in the info panel.
        if (hb.SkinId != 2005)
        {
            view.battleInfoPanel.addPveHeroItem(hb);
        }
    }

    private void onCloneEnemyHeroChange(GameEventArgs e)
    {
        int cloneSkinId = (int)e.data;
        view.battleCloneTipPanel.show(cloneSkinId);
    }

    private void onCloneHeroChange(GameEventArgs e)
    {
        HeroChangeItem item = (HeroChangeItem)e.data;
        // Every clone entry with the same uid is updated, and its skin is reset to the new hero's
        // base skin.
        foreach(BattleUser user in Proxy.battleSelectProxy.cloneList)
        {
            if (user.uid.Equals(item.uid))
            {
                user.heroId = item.heroId;
                user.skinId = Model.userVo.getBaseSkinId(user.heroId);
            }
        }
        // The updated clone list is then pushed into the battle data as a whole.
        Model.battleVo.updateBattleCloneUserVos(Proxy.battleSelectProxy.cloneList);
    }

    private void onCloneHide(GameEventArgs e)
    {
        view.battleClonePanel.hide();
    }

    private void onCloneShow(GameEventArgs e)
    {
        view.battleClonePanel.show();
    }

	public void onBattleFinish(GameEventArgs e)
	{
        SingtonMgr.gameManager.endGame();
	}

    public void showEnemy(bool isShow, string uid = "")
    {
        // Small map calls are ignored while the battle view is inactive.
        if (!view.gameObject.activeInHierarchy)
        {
            return;
        }
        view.battleSmallMapPanel.showEnemy(isShow, uid);
    }

    private void onHpUpdate(GameEventArgs e)
    {
        HeroAttr hp = e.data as HeroAttr;
        if (view.battleHeroPanel.gameObject.activeInHierarchy && hp.Owner.Uid.Equals(AppDelegate.UID))
        {
            // The HP percent is 0..100 and the hero panel takes a 0..1 fraction; for example 45
            // becomes 0.45.
            view.battleHeroPanel.redrawBlood(hp.getHpPercent() / 100f);
        }
    }

    private void onCreateHero(GameEventArgs e)
    {
        HeroController hc = e.data as HeroController;
        view.battleInfoPanel.addHeroItem(hc);
    }

    private void onHeroDead(GameEventArgs e)
    {
        HeroController hc = e.data as HeroController;
        view.battleInfoPanel.clearHeroItem(hc);
    }

    private void onHeroRevive(GameEventArgs e)
    {
        HeroController hc = e.data as HeroController;
        view.battleInfoPanel.addHeroItem(hc);

        if (view.battleEscapePanel.gameObject.activeInHierarchy)
        {
            view.battleEscapePanel.redrawReviveInfo();
        }

        if(view.battleSmallMapPanel.gameObject.activeInHierarchy)
        {
            view.battleSmallMapPanel.refreshHeros();
        }
    }

    private void onHeroState(GameEventArgs e)
    {
        DmgDetail ds = e.data as DmgDetail;
        // Damage entries are shown if the local player dealt or took the damage, or if the event
        // asks for it.
        if (ds.DmgUid.Equals(AppDelegate.UID) || ds.BDmgUid.Equals(AppDelegate.UID) || ds.needShow)
        {
            view.battleInfoPanel.addDamageItem(ds);
        }
    }

    private void onHeroKill(GameEventArgs e)
    {
        KillInfo killInfo = e.data as KillInfo;
        if (view.gameObject.activeInHierarchy)
        {
            // Protect and special-task battles get no kill feed entries.
            if(Model.battleVo.battleType != BATTLE_TYPE.PROTECT && Model.battleVo.battleType != BATTLE_TYPE.SPECIAL_TASK)
            {
                view.battleDefeatPanel.addKillInfo(killInfo);
            }

            // The revive countdown only appears when the local player was the one killed and the
            // hero revives by itself.
            if (killInfo.bKUid.Equals(AppDelegate.UID) && HeroManger.Instance.getMyHero().autoRevive)
            {
                view.battleCountdownPanel.show(onReviveCountdownEnd, "复活倒计时", killInfo.kUid);
            }
        }

        // After each kill, every stat panel that is open is refreshed; hidden ones catch up in
        // their own show.
        if (view.battleKillPanel.gameObject.activeInHierarchy)
        {
            view.battleKillPanel.redraw();
        }

        if (view.battleObserverPanel.gameObject.activeInHierarchy)
        {
            view.battleObserverPanel.redraw();
        }
        
        if (view.battlePersonalPanel.gameObject.activeInHierarchy)
        {
            view.battlePersonalPanel.redrawRevive();
        }

        if(view.battleEscapePanel.gameObject.activeInHierarchy)
        {
            view.battleEscapePanel.redrawReviveInfo();
        }

        if (view.battleSmallMapPanel.gameObject.activeInHierarchy)
        {
            view.battleSmallMapPanel.refreshHeros();
        }
    }

    private void onReviveCountdownEnd()
    {
        if (view.gameObject.activeInHierarchy)
        {
            view.battleCountdownPanel.hide();
        }
    }

    private void onHeroBullet(GameEventArgs e)
    {
        HeroAttr hp = e.data as HeroAttr;
        if (view.battleHeroPanel.gameObject.activeInHierarchy && hp.Owner.Uid == AppDelegate.UID)
        {
            view.battleHeroPanel.redrawBullet(hp);
        }
    }

    private void onChatAsyn(GameEventArgs e)
    {
        ChatAsynResponse chatAsyn = e.data as ChatAsynResponse;

        // Only in-battle chat is handled here.
        if (chatAsyn.chatType != CHAT_Type.BATTLEING_)
        {
            return;
        }

        if (view.battleChatSimplePanel.gameObject.activeInHierarchy)
        {
            view.battleChatSimplePanel.onChatAsyc();
        }

        if (view.battleChatPanel.gameObject.activeInHierarchy)
        {
            view.battleChatPanel.redraw();
        }
    }

    public string getBattleTypeName(protocol.BATTLE_TYPE battleType)
    {
        // The battle type value is used directly as the key into the open table.
        return BaseData.OpenBaseMap[(int)battleType].Name;
    }

    public bool isTower(string uid)
    {
        // Any non-empty uid that contains an underscore counts as a tower.
        return !string.IsNullOrEmpty(uid) && (uid.Contains("_"));
    }

    /// <summary>
    /// 获取按键的描述
    /// </summary>
    /// <param name="keyCode"></param>
    /// <returns></returns>
    public string getKeyCodeDescribe(KeyCode keyCode)
    {
        // Each table key found in the key name is replaced; for example Alpha1 becomes "1" and
        // Space becomes "空格".
        string keyCodeString = keyCode.ToString();

        foreach (var pair in keyCodeReplaces)
        {
            if (keyCodeString.Contains(pair.Key))
            {
                keyCodeString = keyCodeString.Replace(pair.Key, pair.Value);
            }
        }

        return keyCodeString;
    }

    private bool isShowChat = false;

    /// <summary>
    /// Switches between the simple chat and the full chat panel.
    /// </summary>
    public void changeChat()
    {
        if (isShowChat)
        {
            isShowChat = false;
            view.battleChatSimplePanel.show();
            // When the full panel closes, any text typed there is sent before it is hidden.
            view.battleChatPanel.onClickSend(null);
            view.battleChatPanel.hide();
        }
        else
        {
            isShowChat = true;
            view.battleChatSimplePanel.hide();
            view.battleChatPanel.show();
        }
    }

    public void sendBattleTip(BattleTipEnum battleTipEnum, Vector3 worldPoint)
    {
        BattleMsg bm = new BattleMsg();
        
        bm.uid = AppDelegate.UID;
        bm.ctrl = 101;
        bm.val = (int)battleTipEnum;
        bm.posX = worldPoint.x;
        bm.posy = worldPoint.y;
        
        MsgManager.Instance.sendBattleSync(bm);
    }

    /// <summary>
    /// Stored even when there is no camera, so the observer rows still highlight the chosen player.
    /// </summary>
    public void setObserver(string uid)
    {
        selectedObserverUID = uid;
        if(AppDelegate.battleCamera != null)
        {
            AppDelegate.battleCamera.setTrackHero(uid);
        }
        if(View.battleView.battleObserverPanel.gameObject.activeInHierarchy)
        {
            View.battleView.battleObserverPanel.redraw();
        }
    }
}
