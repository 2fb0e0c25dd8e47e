/*
 * Holds shared state for the ban/pick screen and reacts to server messages. On battle login with
 * ban-pick enabled, it shows the view with a fresh DEFAULT_VIEW step. Each ready-status message
 * refreshes battle users, team hero lists and the ban table. In SEL status it compares the
 * incoming step with the stored one to reset the selection, restart countdowns or open the army
 * panel, then stores the new step and notifies the view. Panels read commonBanPickStep and the
 * selection fields, while selectSkin and selectHeroType redraw whichever panels are active.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System;

public class BattleBanProxy : UIProxy<BattleBanView>
{
    /// <summary>
    /// Starting value for both countdowns; each Timing event removes one, so a fresh countdown
    /// reaches 0 after 18 events.
    /// </summary>
    private const int countdownTime = 18;

    /// <summary>
    /// currentCountdown restarts on every step change; currentAdjustTime restarts only on entering
    /// PER_READY.
    /// </summary>
    public int currentCountdown = 0;
    public int currentAdjustTime = 0;
    /// <summary>
    /// A value of 0 in these selection fields means nothing is selected.
    /// </summary>
    public int selectedHeroType = 0;
    public int selectedSkinId = 0;
    public int selectedHeroId = 0;

    /// <summary>
    /// Read by the skin panel: while set, its next center event recenters on the equipped skin and
    /// clears the flag.
    /// </summary>
    public bool isFirstShowSkin = false;
    public BattleBanEnum currentState = BattleBanEnum.prepare;

    /// <summary>
    /// Replaced by each SEL response; panels read it directly when they redraw.
    /// </summary>
    public CommonBanPickStep commonBanPickStep = new CommonBanPickStep();

    /// <summary>
    /// Maps a ban slot id to the base skin of the hero banned there; rebuilt from every SEL
    /// response.
    /// </summary>
    private Dictionary<int, int> tid2BanSkinId = new Dictionary<int, int>();
    /// <summary>
    /// Maps a team id to the hero ids its users have picked; rebuilt on every ready-status message
    /// that reaches the battle-user update.
    /// </summary>
    private Dictionary<int, List<int>> tid2SelectedHeros = new Dictionary<int, List<int>>();

    protected override void init()
    {
        base.init();

        MsgManager.Instance.addEventListener(MSG.BattleLogin, onBattleLogin);
        MsgManager.Instance.addEventListener(MSG.BattleReadyStatus, onBattleReadyStatus);

        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }

    private void onBattleLogin(GameEventArgs e)
    {
        if (Model.battleVo.isBanPick)
        {
            // A new step object on each login keeps an earlier battle's step from driving the
            // view.
            commonBanPickStep = new CommonBanPickStep();
            commonBanPickStep.banPickStatus = BATTLE_BAN_PICK_STATUS.DEFAULT_VIEW;
            show();
            view.onStepChange();
        }
    }

    private void onBattleReadyStatus(GameEventArgs e)
    {
        BattleReadyStatusResponse response = (e.data as Message).response.battleReadyStatusResponse;
        // Messages that arrive while the view is inactive are dropped before any state changes,
        // including LOADING.
        if (!view.gameObject.activeInHierarchy) return;

        Model.battleVo.updateBattleUserVos(response.userList);
        updateTeamSelectedHeros();

        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        switch (response.status)
        {
            case BATTLE_STATUS.SEL:
                updateBanHero(response.heroIdBanMap);
                CommonBanPickStep newCommonBanPickStep = response.banPickStep;
                // Moving into PICK from any other status clears the selection and scrolls the
                // prepare grid back to its start.
                if (newCommonBanPickStep.banPickStatus == BATTLE_BAN_PICK_STATUS.PICK)
                {
                    if (commonBanPickStep.banPickStatus != BATTLE_BAN_PICK_STATUS.PICK)
                    {
                        reset();

                        if (view.battleBanPreparePanel.gameObject.activeInHierarchy)
                        {
                            view.battleBanPreparePanel.repositionHero();
                        }
                    }
                }

                // The countdown restarts when either the status or the team changes; for example,
                // BAN for team 1 followed by BAN for team 2 restarts it at 18.
                if (newCommonBanPickStep.banPickStatus != commonBanPickStep.banPickStatus || newCommonBanPickStep.tId != commonBanPickStep.tId)
                {
                    currentCountdown = countdownTime;
                }

                if (newCommonBanPickStep.banPickStatus == BATTLE_BAN_PICK_STATUS.PER_READY)
                {
                    if (commonBanPickStep.banPickStatus != BATTLE_BAN_PICK_STATUS.PER_READY)
                    {
                        currentAdjustTime = countdownTime;

                        // Observers get no army panel; other players see it at a fixed position
                        // with the hero the server holds for them.
                        if (!Model.battleVo.isObserver)
                        {
                            Proxy.battleArmyProxy.show(new Vector3(235, -137, 0), battleUserVo.battleData.heroId);
                        }
                    }
                }

                // While staying in PICK, gaining the turn clears the selection, and losing it sets
                // the selection to the server's hero for this player with that hero's base skin.
                if (newCommonBanPickStep.banPickStatus == BATTLE_BAN_PICK_STATUS.PICK && commonBanPickStep.banPickStatus == BATTLE_BAN_PICK_STATUS.PICK)
                {
                    if (battleUserVo.isTurn(newCommonBanPickStep) && !battleUserVo.isTurn(commonBanPickStep))
                    {
                        reset();
                    }

                    if (!battleUserVo.isTurn(newCommonBanPickStep) && battleUserVo.isTurn(commonBanPickStep))
                    {
                        selectedHeroId = battleUserVo.battleData.heroId;
                        selectedSkinId = Model.userVo.getBaseSkinId(selectedHeroId);
                    }
                }

                // The old step is kept until here because every comparison above reads it.
                commonBanPickStep = newCommonBanPickStep;

                view.onStepChange();
                break;
            case BATTLE_STATUS.LOADING:
                // On LOADING, the skin chosen in battle is sent for equipping, skills are
                // recorded, the shop tip is closed and the loading screen is shown.
                new SkinEquipRqst(battleUserVo.battleData.skinId).send();

                Proxy.battleArmyProxy.recordSkill();

                Proxy.shopTipProxy.hide();

                Proxy.battleLoadingProxy.show();
                break;
            case BATTLE_STATUS.SEL_SKIN:
                break;
            default:
                break;
        }

        checkBattleReadyStatus();
    }

    private void checkBattleReadyStatus()
    {
    }

    private void onTiming(GameEventArgs e)
    {
        currentCountdown--;
        // Clamped at 0, so an idle timer stays at zero instead of going negative.
        currentCountdown = Math.Max(0, currentCountdown);

        currentAdjustTime--;
        currentAdjustTime = Math.Max(0, currentAdjustTime);
    }

    public void reset()
    {
        selectedSkinId = 0;
        selectedHeroId = 0;
    }

    /// <summary>
    /// Each entry's key is a slot id and its value a hero id, stored as that hero's base skin; a
    /// null map leaves the table empty.
    /// </summary>
    private void updateBanHero(List<BattleReadyStatusResponse.HeroIdBanMapEntry> heroIdBanMap)
    {
        tid2BanSkinId.Clear();
        if (heroIdBanMap != null)
        {
            for (int i = 0; i < heroIdBanMap.Count; i++)
            {
                BattleReadyStatusResponse.HeroIdBanMapEntry entry = heroIdBanMap[i];
                int heroId = entry.value;
                // Dictionary.Add throws on a repeated key, so each slot id must appear only once
                // per response.
                tid2BanSkinId.Add(entry.key, Model.userVo.getBaseSkinId(heroId));
            }
        }
    }

    public int getBanSkinId(int tid)
    {
        return tid2BanSkinId.ContainsKey(tid) ? tid2BanSkinId[tid] : 0;
    }

    public bool isBanSkinId(int skinId)
    {
        // Stored values are base skins, so only a hero's base skin id can match here.
        return tid2BanSkinId.ContainsValue(skinId);
    }

    public void selectSkin(int skinId)
    {
        // Choosing the skin that is already selected does nothing: no redraw and no request.
        if (selectedSkinId == skinId) return;

        selectedSkinId = skinId;

        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
        // A skin id missing from SkinIdBaseMap leaves the hero id at 0, which panels treat as no
        // selection.
        selectedHeroId = skinIdBaseVo != null ? skinIdBaseVo.HeroId : 0;

        if (view.battleBanPreparePanel.gameObject.activeInHierarchy)
        {
            view.battleBanPreparePanel.redraw();
        }

        if (view.battleBanSelectPanel.gameObject.activeInHierarchy)
        {
            view.battleBanSelectPanel.redraw();
        }

        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        // When it is the player's turn in a ban-pick, the choice is also announced: WANT_PICK
        // during PICK and WANT_BAN in any other status, with the equipped skin or the base skin.
        if (battleUserVo.isTurn(commonBanPickStep) && battleUserVo.isBanPick())
        {
            BAN_PICK_SWITCH_TYPE banPickSwitchType = commonBanPickStep.banPickStatus == BATTLE_BAN_PICK_STATUS.PICK ? BAN_PICK_SWITCH_TYPE.WANT_PICK : BAN_PICK_SWITCH_TYPE.WANT_BAN;
            int switchSkinId = Model.userVo.getEquipSkin(selectedHeroId);
            if (switchSkinId == 0)
            {
                switchSkinId = Model.userVo.getBaseSkinId(selectedHeroId);
            }

            new BattleBanPickSwitchRqst(Model.battleVo.battleId, banPickSwitchType, selectedHeroId, switchSkinId).send();
        }
    }

    public void selectHeroType(int heroType)
    {
        // Selecting the current type again is a no-op; otherwise the tabs redraw and the hero
        // lists rebuild and scroll back.
        if (heroType == selectedHeroType) return;

        selectedHeroType = heroType;

        if (view.battleBanTitlePanel.gameObject.activeInHierarchy)
        {
            view.battleBanTitlePanel.redrawHeroTypeGrid();
        }

        if (view.battleBanPreparePanel.gameObject.activeInHierarchy)
        {
            view.battleBanPreparePanel.redraw();
            view.battleBanPreparePanel.repositionHero();
        }

        if (view.battleBanSelectPanel.gameObject.activeInHierarchy)
        {
            view.battleBanSelectPanel.redraw();
            view.battleBanSelectPanel.repositionHero();
        }
    }

    public void changeArmySkill()
    {
        // The army's two skills are sent only in ban-pick battles; other battles send nothing.
        if (Model.battleVo.isBanPick)
        {
            List<int> skillList = new List<int>();
            skillList.Add(Proxy.battleArmyProxy.skill1);
            skillList.Add(Proxy.battleArmyProxy.skill2);

            new BattlePreReadyRqst(Model.battleVo.battleId, skillList).send();
        }
    }

    private void updateTeamSelectedHeros()
    {
        tid2SelectedHeros.Clear();

        // Users with hero 0 have not picked and are skipped; for example, team 1 users with heroes
        // 5, 5 and 7 give an entry for 1 of [5, 5, 7].
        Dictionary<string, BattleUserVo>.ValueCollection.Enumerator vEnumerator = Model.battleVo.uid2BattleUserVo.Values.GetEnumerator();
        while (vEnumerator.MoveNext())
        {
            BattleUserVo battleUserVo = vEnumerator.Current;
            int heroId = battleUserVo.battleData.heroId;
            if (heroId == 0)
            {
                continue;
            }
            
            int tid = battleUserVo.tId;
            if (!tid2SelectedHeros.ContainsKey(tid))
            {
                tid2SelectedHeros.Add(tid, new List<int>());
            }
            tid2SelectedHeros[tid].Add(heroId);
        }
    }

    public bool isRepeatHero(int skinId)
    {
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
        int heroId = skinIdBaseVo.HeroId;

        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        List<int> heroIdList = getSelectedHeros(battleUserVo.tId);

        // Counts how often the skin's hero appears in the player's team; with [5, 5, 7], hero 5
        // gives 2 and is a repeat, while hero 7 gives 1 and is not.
        int existNum = 0;
        for (int i = 0; i < heroIdList.Count; i++)
        {
            if (heroIdList[i] == heroId)
            {
                existNum++;
            }
        }

        if (existNum >= 2)
        {
            return true;
        }

        // In DIY battles, a hero that appears even once on the other team also counts as a repeat.
        if (Model.battleVo.teamType == TEAM_TYPE.DIY)
        {
            // Team 1 maps to 2, and every other team id maps to 1.
            int otherTid = battleUserVo.tId == 1 ? 2 : 1;
            List<int> otherHeroIdList = getSelectedHeros(otherTid);
            if (otherHeroIdList.Contains(heroId))
            {
                return true;
            }
        }

        return false;
    }

    private List<int> getSelectedHeros(int tid)
    {
        // A team with no picks gets a new empty list, so callers can loop without null checks.
        return tid2SelectedHeros.ContainsKey(tid) ? tid2SelectedHeros[tid] : new List<int>();
    }

    public bool isHeroEnough(TEAM_TYPE teamType, bool isBanPick)
    {
        if (!isBanPick)
        {
            return true;
        }

        // Ban-pick needs 10 owned heroes in DIY and 5 otherwise; on failure a tip with that number
        // is shown. Battles without ban-pick always pass.
        int humanNum = teamType == TEAM_TYPE.DIY ? 10: 5;
        int existHero = Model.userVo.getExistHero();
        if (existHero >= humanNum)
        {
            return true;
        }

        Proxy.textTipProxy.addText(string.Format("至少需要{0}个英雄", humanNum));
        return false;
    }
}
