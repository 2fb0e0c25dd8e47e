/*
 * Shows the post-battle result screen: the score or victory/defeat banner, per-team detail rows,
 * honour badges, and buttons to leave, replay or like others. show clears the honour panel, calls
 * redraw to rebuild everything from Model.battleRecordVo and Proxy.battleDataProxy, then sends
 * simulated likes from robot players. Replaying as a team leader sends a team-create request,
 * waits in a coroutine for Proxy.battlePrepareProxy.isCreatTeam, then invites each former
 * teammate. Incoming like notices and the simulated likes both appear as text tips.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System.Collections;

public partial class BattleDataView : UIBaseView
{
    private UIState uiState;
    public UIGrid btnSystem;
    public GameObject data;
    public GameObject victory;
    public GameObject defeat;
    public GameObject btnThumbUp;
    public GameObject btnReport;
    public GameObject dataLeft;
    public GameObject dataRight;
    public UILabel labDataLeft;
    public UILabel labDataRight;
    public UILabel labDefeatLeft;
    public UILabel labDefeatRight;
    public UILabel labVictoryLeft;
    public UILabel labVictoryRight;
    public UISprite titleRightBg;
    public UISprite titleLeftBg;
    public DataGroup teamGrid;
    /// <summary>
    /// The detail grid is bound to this list instance in Awake, so it is cleared and refilled in
    /// place and never replaced.
    /// </summary>
    public List<BattleDataDetailTeamItemVo> teamList = new List<BattleDataDetailTeamItemVo>();
    public BattleDataResultTipPanel battleDataResultTipPanel;
    public BattleDataReportPanel battleDataReportPanel;
    public UISelector btnHero;
    public BattleDataHonorPanel battleDatahonorPanel;

    /// <summary>
    /// Binds child widgets and panels by name before any show or redraw can use them, then attaches
    /// the detail grid to teamList.
    /// </summary>
    void Awake()
    {
        uiState = GetComponent<UIState>();
        Utils.addUIItemComponent(this, new string[] {
            "battleDataResultTipPanel",
            "battleDataReportPanel",
            "battleDatahonorPanel",
        });

        Utils.setUiItemWithSameName(this, new string[] {
            "teamGrid",
            "btnHero",
            "data",
            "victory",
            "defeat",
            "btnSystem",
        });

        Utils.setUiItemWithSameName(this, new string[] { "labDataLeft" }, "data/dataLeft");
        Utils.setUiItemWithSameName(this, new string[] { "labDataRight" }, "data/dataRight");
        Utils.setUiItemWithSameName(this, new string[] { "labVictoryRight" }, "victory/right");
        Utils.setUiItemWithSameName(this, new string[] { "labVictoryLeft" }, "victory/left");
        Utils.setUiItemWithSameName(this, new string[] { "labDefeatRight" }, "defeat/right");
        Utils.setUiItemWithSameName(this, new string[] { "labDefeatLeft" }, "defeat/left");
        Utils.setUiItemWithSameName(this, new string[] { "titleRightBg" }, "titleGrid/right");
        Utils.setUiItemWithSameName(this, new string[] { "titleLeftBg" }, "titleGrid/left");
        Utils.setUiItemWithSameName(this, new string[] { "btnThumbUp", "btnReport" }, "btnHero");
        Utils.setUiItemWithSameName(this, new string[] { "dataLeft", "dataRight" }, "data");

        teamGrid.init(teamList, typeof(BattleDataDetailTeamItem));

        // The like-notice handler stays registered for the life of this component.
        MsgManager.Instance.addEventListener(MSG.BattleLikeNotice, onBattleLikeNotice);
    }

    /// <summary>
    /// The honour panel is cleared before redraw so badges from the previous battle do not add up
    /// with the new ones.
    /// </summary>
    public override void show()
    {
        base.show();
        battleDataReportPanel.hide();
        battleDatahonorPanel.hide();
        battleDatahonorPanel.clearHonorArr();
        redraw();

        // Runs after redraw so the record being shown is the one used to pick which robots like
        // the player.
        aiBattleLike();
    }

    public override void hide()
    {
        base.hide();
    }

    /// <summary>
    /// Button handler keyed on the clicked object's name; names not listed here do nothing.
    /// </summary>
    void OnSelected(GameObject go)
    {
        switch (go.name)
        {
            case "btnBack":
                Proxy.battleRewardProxy.hide();
                new MaincityInitCmd().execute();
                Proxy.battleDataProxy.hide();
                break;
            case "btnBackPanel":
                Proxy.battleDataProxy.hide();
                break;
            case "btnDisplay":
                break;
            // Competition modes rejoin the competition queue; a player who is not leader, or whose
            // team had one member or none, goes straight back to preparation; only a leader with
            // teammates rebuilds the team and invites them.
            case "btnAgain":
                if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2)
                {
                    Proxy.battlePrepareProxy.joinTheCompetitionMode();
                    // The data view is hidden and the preparation view shown only in the callback
                    // passed to the main-city command.
                    new MaincityInitCmd(delegate
                    {
                        Proxy.battleDataProxy.hide();
                        Proxy.battlePrepareProxy.show();
                    }).execute();
                    return;
                }
                if (!Proxy.battlePrepareProxy.isLeader
                || Proxy.battlePrepareProxy.teamUserListCopy.Count <= 1)
                {
                    new MaincityInitCmd(delegate
                    {
                        Proxy.battleDataProxy.hide();
                        Proxy.battlePrepareProxy.show();
                    }).execute();
                    return;
                }
                new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick).send();
                // Invitations need the new team id, so they are sent from a coroutine that waits
                // for the team to exist.
                StartCoroutine(waitForCreateTeam());
                break;
            case "btnAddFriend":
                // The three state buttons only switch the proxy's state and rebuild the rows,
                // which read that state.
                Proxy.battleDataProxy.currentState = BattleDataState.addFriend;
                redrawDataGrid();
                break;
            case "btnThumbUp":
                Proxy.battleDataProxy.currentState = BattleDataState.thumbUp;
                redrawDataGrid();
                break;
            case "btnReport":
                Proxy.battleDataProxy.currentState = BattleDataState.report;
                redrawDataGrid();
                break;
        }
    }

    /// <summary>
    /// Waits until the create-team flag is set, then sends a team apply request, carrying the new
    /// team id and the last battle's settings, to every teammate but the local user.
    /// </summary>
    IEnumerator waitForCreateTeam()
    {
        Debug.Log(Proxy.battlePrepareProxy.teamId);
        // If the flag is never set this coroutine waits forever and no invitations or scene change
        // happen.
        yield return new WaitUntil(()=>Proxy.battlePrepareProxy.isCreatTeam);

		for(int i=0;i<Proxy.battlePrepareProxy.teamUserListCopy.Count;i++)
		{
			if(Proxy.battlePrepareProxy.teamUserListCopy[i].uid.Equals(Model.userVo.uid))
			{
				continue;
			}
			new TeamApplyRqst(Proxy.battlePrepareProxy.teamUserListCopy[i].uid, Proxy.battlePrepareProxy.teamId, Model.battleVo.battleType,Model.battleVo.teamType,Model.battleVo.isBanPick).send();
		}

        // Once every request is sent, a tip says the team invitation went out, and the view
        // returns to the main city with preparation shown.
        Proxy.textTipProxy.addText("队伍邀请已发送");

        new MaincityInitCmd(delegate
        {
            Proxy.battleDataProxy.hide();
            Proxy.battlePrepareProxy.show();
        }).execute();
    }

    /// <summary>
    /// Rebuilds the whole screen; the proxy's list is prepared first, because the later steps read
    /// from the proxy.
    /// </summary>
    public void redraw()
    {
        Proxy.battleDataProxy.initList();
        battleDataResultTipPanel.hide();

        redrawState();
        redrawModel();
        redrawTitle();
        // Honour badges are built only for a battle just finished, not one opened from the recent
        // list.
        if (!Proxy.battleDataProxy.bFromRecent)
            redrawHonorData();

        // Selects the first tab of the hero button group.
        btnHero.selectItem(0);
    }

    private void redrawState()
    {
        // The UI state name is the enum value's name, so each enum value must match a state
        // configured on the UIState component.
        uiState.ChangeToState(Proxy.battleDataProxy.currentViewState.ToString());

        // Lays the button grid out again after the state change, so it follows whichever buttons
        // that state left active.
        btnSystem.Reposition();
    }

    /// <summary>
    /// Hides all score widgets and then turns on only the ones the current case needs; returns
    /// early with no record.
    /// </summary>
    private void redrawModel()
    {
        BattleRecord battleRecord = Model.battleRecordVo.battleRecord;
        if (null == battleRecord)
        {
            return;
        }

        data.SetActive(false);
        dataLeft.SetActive(false);
        dataRight.SetActive(false);
        victory.SetActive(false);
        defeat.SetActive(false);

        // An observer gets a neutral display with team 1's score on the left and team 2's on the
        // right; ONE_VS_ALL shows just the data block and no scores.
        if (Model.battleVo.isObserver)
        {
            data.SetActive(true);

            switch (battleRecord.battleType)
            {
                case BATTLE_TYPE.ONE_VS_ALL:
                    data.SetActive(true);
                    break;
                default:
                    dataLeft.SetActive(true);
                    dataRight.SetActive(true);

                    int scoreLeft = Model.battleRecordVo.getGameScore(1);
                    int scoreRight = Model.battleRecordVo.getGameScore(2);
                    labDataLeft.text = scoreLeft.ToString();
                    labDataRight.text = scoreRight.ToString();
                    break;
            }
            return;
        }

        switch (battleRecord.battleType)
        {
            case BATTLE_TYPE.ONE_VS_ALL:
                data.SetActive(true);
                break;
            default:
                // Both the victory and defeat labels are filled, so whichever banner is active
                // shows team 1's score on the left and team 2's on the right.
                bool isWin = battleRecord.isWin;
                victory.SetActive(isWin);
                defeat.SetActive(!isWin);

                int myWinScore = Model.battleRecordVo.getGameScore(1);
                int otherWinScore = Model.battleRecordVo.getGameScore(2);
                labVictoryLeft.text = myWinScore.ToString();
                labDefeatLeft.text = myWinScore.ToString();
                labVictoryRight.text = otherWinScore.ToString();
                labDefeatRight.text = otherWinScore.ToString();
                break;
        }
    }

    /// <summary>
    /// ONE_VS_ALL uses the same sprite on both sides, turning the right one 180 degrees about Y to
    /// mirror it; other types use the two team bars and reset the rotation, since this view may be
    /// reused after a ONE_VS_ALL battle.
    /// </summary>
    private void redrawTitle()
    {
        BattleRecord battleRecord = Model.battleRecordVo.battleRecord;
        if (null == battleRecord)
        {
            return;
        }

        switch (battleRecord.battleType)
        {
            case BATTLE_TYPE.ONE_VS_ALL:
                titleLeftBg.spriteName = "score_bar_data";
                titleRightBg.spriteName = "score_bar_data";
                titleRightBg.transform.localEulerAngles = new Vector3(0, 180, 0);
                break;
            default:
                titleLeftBg.spriteName = "score_bar_blue";
                titleRightBg.spriteName = "score_bar_red";
                titleRightBg.transform.localEulerAngles = Vector3.zero;
                break;
        }
    }

    /// <summary>
    /// Fills the detail grid with one row for team 1 and one for team 2, or no rows without a
    /// record; flushData redraws the grid from the bound list.
    /// </summary>
    public void redrawDataGrid()
    {
        teamList.Clear();

        BattleRecord battleRecord = Model.battleRecordVo.battleRecord;
        if (null != battleRecord)
        {
            teamList.Add(new BattleDataDetailTeamItemVo(1));
            teamList.Add(new BattleDataDetailTeamItemVo(2));
        }

        teamGrid.flushData();
    }

    /// <summary>
    /// Adds honour badges only when the player is not in a created team, the record is a win, and
    /// its type is in the listed set; each badge needs both the local kill data and a positive
    /// count from the battle-end response.
    /// </summary>
    public void redrawHonorData()
    {
        bool bIsCreatTeam = Proxy.battlePrepareProxy.isCreatTeam;
        if (!bIsCreatTeam)
        {
            BattleRecordVo battleRecordVo = Model.battleRecordVo;
            if (battleRecordVo != null && battleRecordVo.battleRecord != null
                && battleRecordVo.battleRecord.isWin)
            {
                BattleRecord battleRecord = battleRecordVo.battleRecord;
                BATTLE_TYPE eBATTLE_TYPE = battleRecord.battleType;
                if (eBATTLE_TYPE == BATTLE_TYPE.FIVE_VS_FIVE || eBATTLE_TYPE == BATTLE_TYPE.RANK_BATTLE || eBATTLE_TYPE == BATTLE_TYPE.STRONG_HOLD
                || eBATTLE_TYPE == BATTLE_TYPE.CARRY_FLAG || eBATTLE_TYPE == BATTLE_TYPE.DESTROY || eBATTLE_TYPE == BATTLE_TYPE.SURVIVAL
                || eBATTLE_TYPE == BATTLE_TYPE.ORE_CAR || eBATTLE_TYPE == BATTLE_TYPE.MATCH || eBATTLE_TYPE == BATTLE_TYPE.MAX_RANK)
                {
                    // MVP needs first place; for example myRank 1 with mvpNum 2 adds an MVP badge
                    // showing 2.
                    if (battleRecordVo.myRank == 1
                    && Proxy.battleRewardProxy.battleEndResponse.mvpNum > 0)
                    {
                        battleDatahonorPanel.addHonorItem(BattleDataHonorEnum.MVP,
                            Proxy.battleRewardProxy.battleEndResponse.mvpNum);
                    }

                    KillData mKillData = SingtonMgr.gameData.getKillData(battleRecordVo.uid);
                    // Legendary needs a longest kill streak of at least 7; a streak of 6 adds
                    // nothing even if the server count is positive.
                    if ((int)mKillData.maxLsKillNum >= 7 && Proxy.battleRewardProxy.battleEndResponse.legendaryNum > 0)
                    {
                        battleDatahonorPanel.addHonorItem(BattleDataHonorEnum.LEGENDARY,
                            Proxy.battleRewardProxy.battleEndResponse.legendaryNum);
                    }

                    if (mKillData.threeKill && Proxy.battleRewardProxy.battleEndResponse.tripleKillNum > 0)
                    {
                        battleDatahonorPanel.addHonorItem(BattleDataHonorEnum.TRIPLEKILL,
                        Proxy.battleRewardProxy.battleEndResponse.tripleKillNum);
                    }
                    if (mKillData.fourKill && Proxy.battleRewardProxy.battleEndResponse.quadraKillNum > 0)
                    {
                        battleDatahonorPanel.addHonorItem(BattleDataHonorEnum.QUADRAKILL,
                        Proxy.battleRewardProxy.battleEndResponse.quadraKillNum);
                    }
                    if (mKillData.fiveKill && Proxy.battleRewardProxy.battleEndResponse.pentaKillNum > 0)
                    {
                        battleDatahonorPanel.addHonorItem(BattleDataHonorEnum.PENTAKILL,
                        Proxy.battleRewardProxy.battleEndResponse.pentaKillNum);
                    }
                }
            }
        }
        // Called even when no badge was added, so the panel always updates from its current
        // contents.
        battleDatahonorPanel.init();
    }

    void onBattleLikeNotice(GameEventArgs e)
    {
        // Shows a tip naming the player who liked this user; a message without that response is
        // ignored.
        BattleLikeNoticeResponse response = (e.data as Message).response.battleLikeNoticeResponse;
        if (response != null)
        {
            Proxy.textTipProxy.addText(response.Name + "为您点了个赞!");
        }
    }
    /// <summary>
    /// Sends likes on behalf of robots in the battle just played, skipped when a team was created
    /// or a record is being viewed.
    /// </summary>
    private void aiBattleLike()
    {
        bool bIsCreatTeam = Proxy.battlePrepareProxy.isCreatTeam;
        if (!bIsCreatTeam && Proxy.battleDataProxy.currentViewState != BattleDataViewState.record)
        {
            BattleRecordVo battleRecordVo = Model.battleRecordVo;
            if (battleRecordVo != null && battleRecordVo.battleRecord != null)
            {
                List<string> likeRobotList = new List<string>();
                List<string> nameLikeList = new List<string>();
                if (battleRecordVo.battleRecord.isWin)
                {
                    for (int i = 0; i < battleRecordVo.battleRecord.battleRecordUserList.Count; i++)
                    {
                        if (battleRecordVo.battleRecord.battleRecordUserList[i].isRobot)
                        {
                            bool bLike = false;
                            // A robot on the local player's team always likes; any other robot
                            // likes by chance based on the player's rank, and ranks outside 1 to 5
                            // give no like.
                            if (battleRecordVo.battleRecord.battleRecordUserList[i].tid == SingtonMgr.gameManager.MyTeamId)
                            {
                                bLike = true;
                            }
                            else
                            {
                                int nRandom = 0;
                                switch (battleRecordVo.myRank)
                                {
                                    case 1:
                                        bLike = true;
                                        break;
                                    case 2:
                                        // Random.Range(0, 100) returns 0 to 99, so "<= 90" likes
                                        // on 91 of 100 values; on a win ranks 2 to 5 give 91, 81,
                                        // 71 and 61 percent.
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 90)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                    case 3:
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 80)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                    case 4:
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 70)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                    case 5:
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 60)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                }
                            }
                            if (bLike)
                            {
                                likeRobotList.Add(battleRecordVo.battleRecord.battleRecordUserList[i].uid);
                                nameLikeList.Add(battleRecordVo.battleRecord.battleRecordUserList[i].name);
                            }
                        }
                    }
                }
                else
                {
                    // After a loss the odds drop: ranks 2 to 5 give 81, 61, 41 and 31 percent.
                    for (int i = 0; i < battleRecordVo.battleRecord.battleRecordUserList.Count; i++)
                    {
                        if (battleRecordVo.battleRecord.battleRecordUserList[i].isRobot)
                        {
                            bool bLike = false;
                            if (battleRecordVo.battleRecord.battleRecordUserList[i].tid == SingtonMgr.gameManager.MyTeamId)
                            {
                                bLike = true;
                            }
                            else
                            {
                                int nRandom = 0;
                                switch (battleRecordVo.myRank)
                                {
                                    case 1:
                                        bLike = true;
                                        break;
                                    case 2:
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 80)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                    case 3:
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 60)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                    case 4:
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 40)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                    case 5:
                                        nRandom = UnityEngine.Random.Range(0, 100);
                                        if (nRandom <= 30)
                                        {
                                            bLike = true;
                                        }
                                        break;
                                }
                            }
                            if (bLike)
                            {
                                likeRobotList.Add(battleRecordVo.battleRecord.battleRecordUserList[i].uid);
                                nameLikeList.Add(battleRecordVo.battleRecord.battleRecordUserList[i].name);
                            }
                        }
                    }
                }
                if (likeRobotList.Count > 0)
                {
                    // One request carries every liking robot's uid; no request is sent when none
                    // liked.
                    new BattleLikeByRobotRqst(likeRobotList, battleRecordVo.battleRecord.battleType, battleRecordVo.battleRecord.rankBattleType, TEAM_TYPE.NORMAL__, Model.battleVo.isBanPick).send();
                    for (int i = 0; i < nameLikeList.Count; i++)
                    {
                        // The loop variable is copied because all the delegates would otherwise
                        // share one i and read its final value, which is past the end of the list.
                        int index = i;
                        // Each tip appears after its own random whole delay from 2 to 14, so the
                        // likes arrive staggered.
                        StartCoroutine(Utils.callFuncAfterDelayTime(UnityEngine.Random.Range(2, 15),delegate
                            {
                                Proxy.textTipProxy.addText(nameLikeList[index] + "为您点了个赞!");
                            }));
                    }
                }
            }
        }
    }
}
