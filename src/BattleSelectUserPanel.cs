/*
 * Drives the player list shown during battle selection. It lists the local player's teammates,
 * runs a countdown label and lets the player confirm a skin. In COMPETITION and COMPETITION_V2
 * battles it also sends random-hero requests paid in the currency picked by three toggles. The
 * enclosing view calls show to reset the counters, the selection state and the countdown, then
 * startSelectSkin to enter the skin stage. onClickSure calls onSure, which hides btnSure, and that
 * hidden button is what makes later random-hero clicks do nothing.
 */
using UnityEngine;
using System.Collections;

public class BattleSelectUserPanel : MonoBehaviour
{
    public UILabel labTime;
    public UILabel costSilverText;
    public UILabel costGoldText;
    public UILabel costDiamText;

    public GameObject btnSure;
    public GameObject newTip;
    public UISprite tip;
    public DataGroup userGrid;
    public UIScrollView userItems;

    /// <summary>
    /// Currency the random-hero button spends. It starts as COIN and each toggle's onChange handler
    /// sets it.
    /// </summary>
    protocol.ITEM_TYPE randomHeroNeedItemType;

    /// <summary>
    /// Data source bound to userGrid in init. redrawUserGrid clears and refills it.
    /// </summary>
    public System.Collections.Generic.List<BattleSelectUserItemVo> userList = new System.Collections.Generic.List<BattleSelectUserItemVo>();

    /// <summary>
    /// Cost counters shown on the three toggles. show resets them, each random request raises one,
    /// and the diamond counter is capped at 10.
    /// </summary>
    private int randomNumSilver = 1000;//1000+x*100
    private int randomNumGold = 10;//10+x*10
    private int randomNumDiam = 1;//1+1*x

    private UIToggle TG_BG1;
    private UIToggle TG_BG2;
    private UIToggle TG_BG3;

    private GameObject btnRandomHero;

    private bool isInit = false;

    /// <summary>
    /// Seconds left. redrawCountdown writes it to labTime, and delayCountdown lowers it once per
    /// second.
    /// </summary>
    private int countdown;

    private void init()
    {
        // Awake and show both call init. The guard binds the fields and registers the click and
        // toggle handlers only once, so repeated shows add no duplicate handlers.
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "userGrid" }, "userItems");
        Utils.setUiItemWithSameName(this, new string[] { "tip" }, "tip");
        Utils.setUiItemWithSameName(this, new string[] { "btnSure" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "labTime" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "newTip" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "userItems" }, "");
        // userGrid renders each entry of userList with a BattleSelectUserItem.
        userGrid.init(userList, typeof(BattleSelectUserItem));
        UIEventListener.Get(this.btnSure).onClick = onClickSure;

        randomHeroNeedItemType = protocol.ITEM_TYPE.COIN;
        TG_BG1 = Utils.FindChildByType<UIToggle>(this.transform, "TG_BG1");
        TG_BG2 = Utils.FindChildByType<UIToggle>(this.transform, "TG_BG2");
        TG_BG3 = Utils.FindChildByType<UIToggle>(this.transform, "TG_BG3");
        // TG_BG1 starts checked, which matches the COIN default set above.
        TG_BG1.value = true;
        TG_BG2.value = false;
        TG_BG3.value = false;
        // Each handler acts only when its toggle turns on. A toggle switching off does not
        // overwrite the currency chosen by the one switching on.
        EventDelegate.Add(TG_BG1.onChange, delegate()
        {
            if (TG_BG1.value)
            {
                randomHeroNeedItemType = protocol.ITEM_TYPE.COIN;
            }
        });

        EventDelegate.Add(TG_BG2.onChange, delegate()
        {
            if (TG_BG2.value)
            {
                randomHeroNeedItemType = protocol.ITEM_TYPE.GOLD;
            }
        });

        EventDelegate.Add(TG_BG3.onChange, delegate()
        {
            if (TG_BG3.value)
            {
                randomHeroNeedItemType = protocol.ITEM_TYPE.DIAM;
            }
        }); 
        costSilverText = Utils.FindChildByType<UILabel>(TG_BG1.transform, "costSilverText");
        costGoldText = Utils.FindChildByType<UILabel>(TG_BG2.transform, "costGoldText");
        costDiamText = Utils.FindChildByType<UILabel>(TG_BG3.transform, "costDiamText");

        btnRandomHero = Utils.FindChild(transform, "btnRandomHero").gameObject;
        // Sends the request matching the selected currency. The handlers ignore their GameObject
        // argument, so null is passed.
        UIEventListener.Get(btnRandomHero.gameObject).onClick = delegate(GameObject go)
        {
            switch (randomHeroNeedItemType)
            {
                case protocol.ITEM_TYPE.COIN:
                    onClickRandomSilver(null);
                    break;
                case protocol.ITEM_TYPE.GOLD:
                    onClickRandomGold(null);
                    break;
                case protocol.ITEM_TYPE.DIAM:
                    onClickRandomDiam(null);
                    break;
            }
        };
    }

    private void onClickRandomSilver(GameObject go)
    {
        // Once onSure has hidden btnSure, random requests are ignored.
        if (!this.btnSure.activeInHierarchy)
        {
            return;
        }
        CompetitionRandHeroRqst req = new CompetitionRandHeroRqst(protocol.ITEM_TYPE.COIN);
        req.send();
        // The new cost is only stored here. The label shows it the next time redraw runs.
        randomNumSilver += 100;
    }

    private void onClickRandomGold(GameObject go)
    {
        if (!this.btnSure.activeInHierarchy)
        {
            return;
        }
        CompetitionRandHeroRqst req = new CompetitionRandHeroRqst(protocol.ITEM_TYPE.GOLD);
        req.send();
        randomNumGold += 10;
    }

    private void onClickRandomDiam(GameObject go)
    {
        if (!this.btnSure.activeInHierarchy)
        {
            return;
        }
        CompetitionRandHeroRqst req = new CompetitionRandHeroRqst(protocol.ITEM_TYPE.DIAM);
        req.send();
        randomNumDiam += 1;
        // Starting from 1, each click adds 1 until the value reaches 10, and it then stays at 10.
        if (randomNumDiam >= 10)
        {
            randomNumDiam = 10;
        }
    }


    private void onClickSure(GameObject go)
    {
        int skinId = Proxy.battleSelectProxy.selectedSkinId;
        // Skin ownership is checked in every battle type except COMPETITION_V2.
        if (Model.battleVo.battleType != protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            if (!Model.userVo.isSkinExist(skinId))
            {
                Proxy.textTipProxy.addText("英雄不存在");
                return;
            }
        }
        // The local confirm state is applied before the request is sent. btnSure is hidden at
        // once, so further confirm or random clicks are blocked.
        this.onSure();

        BattleSelConfirmRqst rqst = new BattleSelConfirmRqst();
        rqst.send();
    }

    public void onSure()
    {
        btnSure.SetActive(false);
        newTip.SetActive(false);
        Proxy.battleSelectProxy.hasSure = true;
        View.battleSelectView.battleSelectHeroPanel.selectTab(BattleSelectHeroTabEnum.skin);
        // Only the begin state moves to wait and refreshes the tip. If the state is already wait
        // or selectSkin, it is left alone.
        if (Proxy.battleSelectProxy.battleSelectEnum == BattleSelectEnum.begin)
        {
            Proxy.battleSelectProxy.battleSelectEnum = BattleSelectEnum.wait;
            redrawTip();
        }
    }
    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);

        // The cost counters restart for every selection session.
        randomNumSilver = 1000;
        randomNumGold = 10;
        randomNumDiam = 1;

        Proxy.battleSelectProxy.battleSelectEnum = BattleSelectEnum.begin;
        // The new-player tip shows only when indexSceneProxy allows it and the battle is not
        // COMPETITION_V2.
        newTip.SetActive(Proxy.indexSceneProxy.showNewTip() && Model.battleVo.battleType != protocol.BATTLE_TYPE.COMPETITION_V2);
        btnSure.SetActive(true);
        // A 29-second countdown; the label first reads 0:29.
        countdown = 29;
        startCountdown();
        redraw();
        // The scroll view is reset after redraw has refilled the grid, so it starts at the top of
        // the new content.
        userItems.ResetPosition();
        redrawButton();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void startSelectSkin()
    {
        // In competition battles the random-hero controls are hidden once the skin stage starts.
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            setRandomBtn(false);
        }
        // The skin stage has a shorter 5-second countdown.
        countdown = 5;
        startCountdown();
        Proxy.battleSelectProxy.battleSelectEnum = BattleSelectEnum.selectSkin;
        redrawTip();
    }

    private void startCountdown()
    {
        redrawCountdown();
        // StopAllCoroutines stops any countdown already running, and every other coroutine on this
        // component. Only one loop then lowers countdown.
        StopAllCoroutines();
        StartCoroutine(delayCountdown());
    }

    private IEnumerator delayCountdown()
    {
        while (true)
        {
            // With countdown 5 the label goes 0:04 … 0:00 over five seconds. The redraw runs
            // before the check, so 0:00 is displayed before the loop ends.
            yield return new WaitForSeconds(1.0f);
            countdown--;
            redrawCountdown();
            if (countdown <= 0)
            {
                break;
            }
        }
    }

    public void redraw()
    {
        redrawUserGrid();
        redrawTheSilverTitle();
        redrawTheGoldTitle();
        redrawTheDiamTitle();
        redrawTip();
    }

    private void redrawTheSilverTitle()
    {
        // The cost labels are filled only in competition battles and blanked otherwise. The gold
        // and diamond methods below follow the same rule.
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            costSilverText.text = string.Format("{0}", randomNumSilver);
        }
        else
        {
            costSilverText.text = "";
        }
    }

    private void redrawTheGoldTitle()
    {
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            costGoldText.text = string.Format("{0}", randomNumGold);
        }
        else
        {
            costGoldText.text = "";
        }
    }

    private void redrawTheDiamTitle()
    {
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            costDiamText.text = string.Format("{0}", randomNumDiam);
        }
        else
        {
            costDiamText.text = "";
        }
    }

    private void redrawButton()
    {
        // Everything is hidden first, then shown by battle type. btnSure ends up visible in every
        // type, but the random controls appear only in competition battles.
        setRandomBtn(false);
        this.btnSure.SetActive(false);
        //确定按钮
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            setRandomBtn(true);
            this.btnSure.SetActive(true);
        }
        else
        {
            btnSure.SetActive(true);
        }
    }

    private void redrawUserGrid()
    {
        userList.Clear();
        System.Collections.Generic.List<BattleUserVo> battleUserList = new System.Collections.Generic.List<BattleUserVo>();

        // The local player's entry is found by AppDelegate.UID. Its tId is the team used to filter
        // the other players.
        BattleUserVo tmpBattleUserVo = Model.battleVo.getBattleUserVo(AppDelegate.UID);
        int camp = tmpBattleUserVo.tId;

        // ONE_VS_ALL is tested on SingtonMgr.gameManager.BattleType, not on Model.battleVo, and
        // lists only the local player.
        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ONE_VS_ALL)
        {
            battleUserList.Add(tmpBattleUserVo);
        }
        else
        {
            // In clone mode teammates come from uid2BattleCloneUserVo; otherwise from
            // uid2BattleUserVo.
            if (Model.battleVo.isCloneMode())
            {
                foreach (BattleUserVo battleUserTmpVo in Model.battleVo.uid2BattleCloneUserVo.Values)
                {
                    if (battleUserTmpVo.tId == camp)
                    {
                        battleUserList.Add(battleUserTmpVo);
                    }
                }
            }
            else
            {
                foreach (BattleUserVo battleUserTmpVo in Model.battleVo.uid2BattleUserVo.Values)
                {
                    if (battleUserTmpVo.tId == camp)
                    {
                        battleUserList.Add(battleUserTmpVo);
                    }
                }
            }
        }
        if (battleUserList != null)
        {
            // Sorts by uid in descending order; for uids 3 and 7, the player with 7 is listed
            // first.
            battleUserList.Sort(delegate(BattleUserVo a, BattleUserVo b)
            {
                if (!a.uid.Equals(b.uid)){
                    return b.uid.CompareTo(a.uid);
                }
                else
                {
                    return 0;
                }
            
            });

            for (int i = 0; i < battleUserList.Count; i++)
            {
                userList.Add(new BattleSelectUserItemVo(battleUserList[i]));
            }
        }

        // flushData makes the grid render the refilled userList.
        userGrid.flushData();
    }

    private void redrawCountdown()
    {
        // The seconds are padded to two digits: 29 gives "0:29" and 5 gives "0:05".
        labTime.text = string.Format("0:{0:00}", countdown);
    }

    private void redrawTip()
    {
        // The tip sprite is picked by the integer value of the current selection state, in the
        // form "text_" plus that number.
        tip.spriteName = string.Format("text_{0}", (int)Proxy.battleSelectProxy.battleSelectEnum);
        tip.MakePixelPerfect();
    }

    public void setRandomBtn(bool isShow)
    {
        // The three currency toggles and the random-hero button are always shown or hidden
        // together.
        TG_BG1.gameObject.SetActive(isShow);
        TG_BG2.gameObject.SetActive(isShow);
        TG_BG3.gameObject.SetActive(isShow);
        btnRandomHero.gameObject.SetActive(isShow);
    }

    private static System.Comparison<BattleUserVo> bgv;
}
