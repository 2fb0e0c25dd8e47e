/*
 * Holds the client-side state behind the pre-battle screen: team membership, matchmaking, PVE
 * hero-star awards, army plunder and revenge, and two competition modes chosen by
 * Constant.competitionVer. The constructor subscribes handlers to network messages and timer
 * events. Most handlers copy fields from the server response into this proxy or into shared
 * models, then redraw the matching view panel if that view exists. For the version 2 competition,
 * initData builds sign-up windows from static config. onCompetitionV2Status parses gift tiers,
 * round sizes and timings from the config row the server names. onTiming then re-derives
 * CompetitionV2Step from those lists and the current time, and views read the results through the
 * public properties and query methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protocol;
using UnityEngine.SceneManagement;

/// <summary>
/// Stages assigned by updateCompetitionV2Step. On every check it first resets to UnOpen, then moves
/// to a later stage only when the sign-up window, the player's entry and the server status allow
/// it.
/// </summary>
public enum COMPETITIONV2STEP // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 阶段状态
{
    UnOpen = 0,
    UnSign,
    UnStart,
    UnStop,
    WaitResult,
    FinalResult,
}

public partial class TimestampFromTo // COMPETITIONV2_COMPLETION_V2_2020_03_19 超凡试炼 - 时间戳起止帮助类
{
}

/// <summary>
/// One reward row: players whose final rank lies in FromRank..ToRank inclusive get GiftId.
/// onCompetitionV2Status rebuilds six of these rows from config on each status response.
/// </summary>
public class BattlePrepareCompetitionV2Gift // COMPETITIONV2_COMPLETION_V2_2020_03_23 超凡试炼 - 礼包排名帮助类
{
    public int FromRank;
    public int ToRank;
    public int GiftId;
    /// <summary>
    /// Label for the rank range. FromRank 1 and ToRank 1 give "1"; FromRank 4 and ToRank 10 give
    /// "4~10".
    /// </summary>
    public string RankStrShow
    {
        get
        {
            if (FromRank == ToRank)
            {
                return FromRank.ToString();
            }
            return string.Format("{0}~{1}", FromRank, ToRank);
        }
    }
}

public class BattlePrepareProxy : UIProxy<BattlePrepareView>
{
    /// <summary>
    /// Member list from the latest TeamList response. Each response replaces it wholesale rather
    /// than merging into it, and the kick, exit and match handlers clear it.
    /// </summary>
    public List<TeamUser> teamUserList;
    public bool isBeginMatch;
    /// <summary>
    /// When this is true, the kick and exit handlers neither hide the view nor show the kicked or
    /// disbanded tip, because the local player left on their own.
    /// </summary>
    public bool isSelfExit;
    public long teamId;
    public bool isCreatTeam;
    public bool isLeader; // 队长状态
    public bool isBanPick; // 禁选状态
    public HeroStarTabEnum selectedTab;
    /// <summary>
    /// Read by onMatchBattleInfo: more than one entry marks the coming battle as played with
    /// friends through friendTipProxy.
    /// </summary>
    public List<TeamUser> teamUserListCopy;
    /// <summary>
    /// teamUsers1, teamUsers2 and teamUsers3 split teamUserList by tId 1, 2 and 3 in onTeamList. A
    /// member with any other tId lands in none of them.
    /// </summary>
    public List<TeamUser> teamUsers1;
    public List<TeamUser> teamUsers2;
    public List<TeamUser> teamUsers3;
    public int diamRewardNum;
    private bool isShowChat;
    public List<int> heroStarRoundList = new List<int>();
    public List<int> heroStarList = new List<int>();
    /// <summary>
    /// Remaining PVE award takes, computed as 3 minus the server's takeNum in both PVE handlers.
    /// </summary>
    public int heroStarTakeNum;
    /// <summary>
    /// Deep copy of the last CompetitionBattleInfo response, so later use of the message object
    /// does not change what the view reads.
    /// </summary>
    public CompetitionBattleInfoResponse competitionBattleInfoResponse = new CompetitionBattleInfoResponse();
    public int selectedArmyId;
    public List<CommonArmyRevenge> commonArmyRevengeLists = new List<CommonArmyRevenge>();
    public BattlePrepareArmyEnum battlePrepareArmyEnum;
    /// <summary>
    /// Set by selectArmyRevengeMode, together with armyLevel: 0 for revenge and 1 for the
    /// online-user list.
    /// </summary>
    public bool isRevenge;
    public int armyLevel;
    public int armyPlunderLimitNum;
    public int armyPlunderNum;
    public int selectedSkinId;
    public int CompetitionV2RoundBattleNum = 3; // COMPETITIONV2_COMPLETION_V2_2020_03_19 超凡试炼 - 扮演 w1 全局设置每场比赛几个回合数【注意：可变】
    /// <summary>
    /// Runs in parallel with _competitionV2RoundPersonCntArr: entry i is the number of battles a
    /// player must fight in round i. It stays null until the first status response that finds a
    /// config row.
    /// </summary>
    private List<int> _competitionV2RoundBattleNumArr; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 扮演 w2 每轮比赛几个回合数
    /// <summary>
    /// getCurRoundOverTime sums the entries before the current round and multiplies by 60 to turn
    /// minutes into timestamp seconds.
    /// </summary>
    private List<int> _competitionV2SpaceTimeArr; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 扮演 w2 每轮回合开始的间隔时间 单位：分钟 备注：回合开始时间 = 比赛开始时间 + 之前轮回合间隔时间总和
    private List<int> _competitionV2InterceptTimeArr; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 扮演 w2 每轮比赛超时时间 单位：秒 备注：回合过期时间 = 回合开始时间 + 当前轮超时时间总和
    private CompetitionV2StatusResponse _competitionV2StatusResponse; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 【RES协议CompetitionV2Status】
    private CompetitionV2AwardStatusResponse _competitionV2AwardStatusResponse; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 【RES协议CompetitionV2AwardStatus】
    /// <summary>
    /// Sorted ascending by TimeFrom in initData. getNextCompetitionV2OpenTime depends on that order
    /// to return the earliest upcoming window.
    /// </summary>
    private List<TimestampFromTo> _competitionV2SignTimeArr = new List<TimestampFromTo>(); // COMPETITIONV2_COMPLETION_V2_2020_03_19 超凡试炼 - 报名开始时间和结束时间
    private List<BattlePrepareCompetitionV2Gift> _battlePrepareCompetitionV2GiftArr = new List<BattlePrepareCompetitionV2Gift>(); // COMPETITIONV2_COMPLETION_V2_2020_03_23 超凡试炼 - 礼包排名帮助类列表
    private List<string> _competitionV2RoundFromToInfoStrArr = new List<string>(); // COMPETITIONV2_COMPLETION_V2_2020_03_24 超凡试炼 - 轮数人数描述列表
    private List<int> _competitionV2RoundPersonCntArr = new List<int>(); // COMPETITIONV2_COMPLETION_V2_2020_03_27 超凡试炼 - 每轮人数列表
    /// <summary>
    /// Together with _competitionV2CurRound, this is a snapshot of Id and Round from the previous
    /// status response. onCompetitionV2Status compares the new response against it to detect
    /// promotion before overwriting it.
    /// </summary>
    private int _competitionV2CurId; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 字典里的Id
    private int _competitionV2CurRound; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 字典里的Round
    /// <summary>
    /// Set when the self player advanced to a higher round of the same competition. The view can
    /// clear it through the public setter.
    /// </summary>
    private bool _bCompetitionV2ShowPromoted; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 是否展示晋级成功
    private int _competitionV2MaxSignNum; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 最大的报名人数
    private bool _bFirstShowCompetitionV2; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 是否第一次展示界面
    /// <summary>
    /// True only for the duration of the show() call in onCompetitionV2Status, and only when the
    /// view was already visible. The view can read it during that call.
    /// </summary>
    private bool _bNotChangeCompetitionV2TipVisibleStatusWhenSignUpFull; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 报名人数达到上限时保持当前提示面板的显示状态
    /// <summary>
    /// Request flag set by joinTheCompetitionMode. The next onCompetitionV2Status consumes and
    /// clears it, then shows the view.
    /// </summary>
    private bool _bShowCompetitionV2View; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 是否显示界面
    /// <summary>
    /// Overwritten by each CompetitionV2SignUpInfo response. While the sign-up view is open,
    /// updateCompetitionV2Step asks for that response on every timing tick.
    /// </summary>
    private int _hadSignPlayerNum; // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 已报名人数

    /// <summary>
    /// Registers every message and event handler first, then calls initData, so
    /// BaseData.TopCompetitionBaseMap must already be loaded when this proxy is constructed.
    /// </summary>
    public BattlePrepareProxy()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        MsgManager.Instance.addEventListener(MSG.Login, onLogin);
        MsgManager.Instance.addEventListener(MSG.TeamCreate, onTeamCreate);
        MsgManager.Instance.addEventListener(MSG.TeamExit, onTeamExit);
        MsgManager.Instance.addEventListener(MSG.TeamByKick, onTeamByKick);
        MsgManager.Instance.addEventListener(MSG.TeamList, onTeamList);
        MsgManager.Instance.addEventListener(MSG.TeamBeginMatch, onTeamBeginMatch);
        MsgManager.Instance.addEventListener(MSG.TeamDelMatch, onTeamDelMatch);
        MsgManager.Instance.addEventListener(MSG.MatchBattleInfo, onMatchBattleInfo);
        MsgManager.Instance.addEventListener(MSG.TeamApply, OnSendTeamApply);
        MsgManager.Instance.addEventListener(MSG.TeamByApply, OnGetTeamApply);
        MsgManager.Instance.addEventListener(MSG.TeamByRefuse, OnGetTeamRefuse);
        MsgManager.Instance.addEventListener(MSG.TeamJoin, OnTeamJoin);
        Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn);
        MsgManager.Instance.addEventListener(MSG.PVEAwardInfo, onPVEAwardInfo);
        MsgManager.Instance.addEventListener(MSG.ReceivePVEAward, onReceivePVEAward);
        Model.eventManager.addEventListener(BaseEvent.errorCode3000, onClientError);
        MsgManager.Instance.addEventListener(MSG.ArmyRevengeList, onArmyRevengeList);
        MsgManager.Instance.addEventListener(MSG.ArmyPlunderRewardRestNum, onArmyPlunderRewardRestNum);
        MsgManager.Instance.addEventListener(MSG.CompetitionBattleInfo, onCompetitionBattleInfo);
        MsgManager.Instance.addEventListener(MSG.CompetitionRankList, onCompetitionRankList);
        MsgManager.Instance.addEventListener(MSG.CompetitionWinNotify, onCompetitionWinNotify);
        MsgManager.Instance.addEventListener(MSG.CompetitionV2Status, onCompetitionV2Status); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        MsgManager.Instance.addEventListener(MSG.CompetitionV2AwardStatus, onCompetitionV2AwardStatus); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        MsgManager.Instance.addEventListener(MSG.CompetitionV2Award, onCompetitionV2Award); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        MsgManager.Instance.addEventListener(MSG.CompetitionV2PlayerUpdate, onCompetitionV2PlayerUpdate); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        MsgManager.Instance.addEventListener(MSG.CompetitionV2Exit, onCompetitionV2Exit); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        MsgManager.Instance.addEventListener(MSG.CompetitionV2SignUp, onCompetitionV2SignUp); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        MsgManager.Instance.addEventListener(MSG.CompetitionV2SignUpInfo, onCompetitionV2SignUpInfo); // COMPETITIONV2_COMPLETION_V2_2020_03_02 超凡试炼
        // In the shown code this constructor call is the only place the sign-up windows are built,
        // so they reflect the config as it was at construction.
        initData(); // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
    }

    /// <summary>
    /// Null until onCompetitionV2Status has parsed a config row. getCurRoundOverTime indexes into
    /// this list.
    /// </summary>
    public List<int> CompetitionV2RoundBattleNumArr  // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 外部接口
    {
        get { return _competitionV2RoundBattleNumArr; }
    }
    public CompetitionV2StatusResponse CompetitionV2StatusResponse // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 【RES协议CompetitionV2Status】
    {
        get { return _competitionV2StatusResponse; }
    }
    public CompetitionV2AwardStatusResponse CompetitionV2AwardStatusResponse // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 【RES协议CompetitionV2AwardStatus】
    {
        get { return _competitionV2AwardStatusResponse; }
    }
    public List<TimestampFromTo> CompetitionV2SignTimeArr // COMPETITIONV2_COMPLETION_V2_2020_03_19 超凡试炼 - 报名开始时间和结束时间
    {
        get { return _competitionV2SignTimeArr; }
    }
    public List<BattlePrepareCompetitionV2Gift> BattlePrepareCompetitionV2GiftArr // COMPETITIONV2_COMPLETION_V2_2020_03_23 超凡试炼 - 礼包排名帮助类列表
    {
        get { return _battlePrepareCompetitionV2GiftArr; }
    }
    public int CompetitionV2CurId // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 获取字典里的id
    {
        get { return _competitionV2CurId; }
    }
    public int CompetitionV2CurRound // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 获取字典里的round
    {
        get { return _competitionV2CurRound; }
    }
    public COMPETITIONV2STEP CompetitionV2Step { get; set; } // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 阶段状态
    public bool BCompetitionV2ShowPromoted // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 是否展示晋级成功
    {
        get { return _bCompetitionV2ShowPromoted; }
        set { _bCompetitionV2ShowPromoted = value; }
    }
    public int CompetitionV2MaxSignNum // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 最大报名人数
    {
        get { return _competitionV2MaxSignNum; }
    }
    public bool BFirstShowCompetitionV2 // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 是否第一次展示
    {
        get { return _bFirstShowCompetitionV2; }
        set { _bFirstShowCompetitionV2 = value; }
    }
    public bool BNotChangeCompetitionV2TipVisibleStatusWhenSignUpFull // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
    {
        get { return _bNotChangeCompetitionV2TipVisibleStatusWhenSignUpFull; }
        set { _bNotChangeCompetitionV2TipVisibleStatusWhenSignUpFull = value; }
    }
    public List<string> CompetitionV2RoundFromToInfoStrArr // COMPETITIONV2_COMPLETION_V2_2020_03_24 超凡试炼 - 轮数人数描述列表
    {
        get { return _competitionV2RoundFromToInfoStrArr; }
    }
    public int HadSignPlayerNum // COMPETITIONV2_COMPLETION_V2_2020_03_02 超凡试炼 - 外部接口
    {
        get { return _hadSignPlayerNum; }
    }
    public List<int> CompetitionV2RoundPersonCntArr // COMPETITIONV2_COMPLETION_V2_2020_03_27 超凡试炼 - 每轮人数列表
    {
        get { return _competitionV2RoundPersonCntArr; }
    }
    ///<summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_03_19 超凡试炼 - 初始化数据
    ///</summary>
    private void initData()
    {
        // Clear keeps the same list instance that CompetitionV2SignTimeArr hands out to callers.
        _competitionV2SignTimeArr.Clear();
        foreach (KeyValuePair<int, TopCompetitionBaseVo> kvp in BaseData.TopCompetitionBaseMap)
        {
            // Only config rows with RoundType 2 contribute sign-up windows. Every other row is
            // ignored here.
            if (kvp.Value.RoundType == 2) // 报名结束
            {
                string finalOpenTime = kvp.Value.FinalOpenTime;
                // Splitting on all six separators flattens the config string into tokens. The
                // first three are used as year, month and day, and the rest are read in pairs as
                // start and end times. For example, the tokens Y, M, D, a, b, c, d give two
                // windows on day D: a to b and c to d.
                string[] finalOpenTimeArr = finalOpenTime.Split(' ', '|', '#', ',', '-', '/');
                for (int i = 3; i < finalOpenTimeArr.Length; i += 2)
                {
                    TimestampFromTo timestampFromTo = new TimestampFromTo();
                    // Day keeps the raw day-of-month token. isCompetitionV2OpenCurDay compares
                    // today's day against it.
                    timestampFromTo.Day = int.Parse(finalOpenTimeArr[2]);
                    // The time token gets ":00" appended before DateTime.Parse, so a token of 20
                    // becomes 20:00. The result is converted to a timestamp through timeProxy.
                    timestampFromTo.TimeFrom = Proxy.timeProxy.getTimestamp(DateTime.Parse(string.Format("{0}-{1}-{2} {3}:00", finalOpenTimeArr[0], finalOpenTimeArr[1], finalOpenTimeArr[2], finalOpenTimeArr[i])));
                    timestampFromTo.TimeTo = Proxy.timeProxy.getTimestamp(DateTime.Parse(string.Format("{0}-{1}-{2} {3}:00", finalOpenTimeArr[0], finalOpenTimeArr[1], finalOpenTimeArr[2], finalOpenTimeArr[i + 1])));
                    _competitionV2SignTimeArr.Add(timestampFromTo);
                }
            }
        }
        // Ascending by start time, so scanning from index 0 meets the earliest window first.
        _competitionV2SignTimeArr.Sort((to, fromTo) =>
        {
            return to.TimeFrom.CompareTo(fromTo.TimeFrom);
        });
    }

    private void onArmyPlunderRewardRestNum(GameEventArgs e)
    {
        // The limit and the used count are stored as sent. refreshArmyPlunder reads them if the
        // prepare view exists.
        ArmyPlunderRewardRestNumResponse response = (e.data as Message).response.armyPlunderRewardRestNumResponse;
        armyPlunderLimitNum = response.limitNum;
        armyPlunderNum = response.num;
        if (View.battlePrepareView != null)
        {
            View.battlePrepareView.refreshArmyPlunder();
        }
    }

    private void onArmyRevengeList(GameEventArgs e)
    {
        ArmyRevengeListResponse response = (e.data as Message).response.armyRevengeListResponse;
        commonArmyRevengeLists.Clear();
        // The old contents are dropped and the field becomes a new list copied from the server's
        // list.
        commonArmyRevengeLists = new List<CommonArmyRevenge>(response.commonArmyRevengeList);
        if (View.battlePrepareView != null)
        {
            View.battlePrepareView.battlePrepareArmyPanel.redrawArmyList();
        }
    }

    private void onCompetitionWinNotify(GameEventArgs e)
    {
        CompetitionWinNotifyResponse response = (e.data as Message).response.competitionWinNotifyResponse;
        // string.Format with an empty argument array returns the text unchanged. The tip is shown
        // on every win notification, whatever the response holds.
        Proxy.textTipProxy.addText(string.Format("恭喜你在本轮胜出", new object[0]));
    }

    private void onCompetitionRankList(GameEventArgs e)
    {
        CompetitionRankListResponse response = (e.data as Message).response.competitionRankListResponse;
        Model.rankVo.updateBattleUserVo(response.myRankInfo);
        Model.rankVo.updateBattleUserVos(response.rankList);
        if (View.battlePrepareView != null)
        {
            View.battlePrepareView.battlePrepareCompetition.redraw();
        }
    }

    private void onCompetitionBattleInfo(GameEventArgs e)
    {
        CompetitionBattleInfoResponse response = (e.data as Message).response.competitionBattleInfoResponse;
        // Binary-serialization deep copy, so the stored response shares no objects with the
        // incoming message.
        competitionBattleInfoResponse = Utils.DeepCopyWithBinarySerialize(response);
        if (response.isFinal)
        {
            // For final rounds, a CompetitionMatchMap request goes out before the view opens, so
            // its data can load in advance.
            new BaseRqst(MSG.CompetitionMatchMap).send(); // 直接用协议预加载
        }
        // The battle type is set before show, so the view opens already in competition mode.
        Model.battleVo.setTheBattleType(BATTLE_TYPE.COMPETITION, TEAM_TYPE.NORMAL__, response.randBattleType, false);
        diamRewardNum = response.diamPool;
        Proxy.battlePrepareProxy.show();
    }

    private void onClientError(GameEventArgs e)
    {
        // Resets team and matchmaking state after the error-code-3000 event. Each list is
        // null-checked because the error can arrive before any TeamList response has created them.
        isCreatTeam = false;
        if (teamUserList != null) teamUserList.Clear();
        if (teamUsers1 != null) teamUsers1.Clear();
        if (teamUsers2 != null) teamUsers2.Clear();
        if (teamUsers3 != null) teamUsers3.Clear();
        if (view != null) view.StopWaitForCreatTeam();
        // A visible countdown means a match was pending, so the begin-match flag is cleared when
        // the countdown is hidden.
        if (Proxy.countdownTipProxy.isShow) {
            Proxy.battlePrepareProxy.isBeginMatch = false;
            Proxy.countdownTipProxy.hide();
        }
    }

    private void onTeamByKick(GameEventArgs e)
    {
        // Hides the view and forgets teamId only when the kick was not self-initiated and the view
        // is currently shown.
        if (!Proxy.battlePrepareProxy.isSelfExit)
        {
            if (view != null && view.gameObject.activeSelf)
            {
                hide();
                Proxy.battlePrepareProxy.teamId = 0;
            }
        }

        
        // Only non-leaders who did not leave on their own see the kicked message.
        if (!isLeader && !Proxy.battlePrepareProxy.isSelfExit)
        {
            Proxy.errorcodeTipProxy.show("您被踢出队伍", null, null);
        }
  
        Proxy.battlePrepareProxy.isCreatTeam = false;
        // These Clear calls are not null-checked, so onTeamList must already have created all four
        // lists before a kick arrives.
        teamUserList.Clear();
        teamUsers1.Clear();
        teamUsers2.Clear();
        teamUsers3.Clear();

        Proxy.friendTipProxy.setBattleWithFriend(false);
        hide();
    }

    private void onReceivePVEAward(GameEventArgs e)
    {
        ReceivePVEAwardResponse response = (e.data as Message).response.receivePVEAwardResponse;
        // Example: takeNum 1 leaves 2 takes.
        heroStarTakeNum = 3 - response.takeNum;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null) view.heroStarGoodPanel.redrawItem();
    }

    private void onPVEAwardInfo(GameEventArgs e)
    {
        PVEAwardInfoResponse response = (e.data as Message).response.pVEAwardInfoResponse;
        heroStarList.Clear();
        // heroStarList now refers to the server's list itself, while roundList is copied into a
        // new list.
        heroStarList = response.heroIdList;
        heroStarTakeNum = 3 - response.takeNum;
        heroStarRoundList = new List<int>(response.roundList);

        if (view != null) view.heroStarGoodPanel.redrawItem();
    }

    private void OnTeamJoin(GameEventArgs e)
    {
        // Marks the team as created and flags the friend battle before any UI step, so the redraw
        // below sees the new state.
        Proxy.battlePrepareProxy.isCreatTeam = true;
        Proxy.friendTipProxy.setBattleWithFriend(true);


        // In a scene whose name contains "battle", the UI steps wait for the MaincityInitCmd
        // callback. Otherwise they run at once. Both branches close the battle data view, redraw
        // or show the prepare view, and hide its start control.
        if (SceneManager.GetActiveScene().name.IndexOf("battle") >= 0)
        {
            new MaincityInitCmd(() =>
            {
                if (View.battleDataView.isActiveAndEnabled)
                {
                    Proxy.battleDataProxy.hide();
                }
               
                // Redraws the view if it is already active, so the state that is already open is
                // kept; otherwise the proxy opens it.
                if (view != null && view.gameObject.activeSelf)
                {
                    view.redraw();
                }
                else
                {
                    Proxy.battlePrepareProxy.show();
                }
                
                if (View.battlePrepareView != null)
                {
                    View.battlePrepareView.hideStart();
                }
            }).execute();
        }
        else
        {
            if (View.battleDataView.isActiveAndEnabled)
            {
                Proxy.battleDataProxy.hide();
            }

            if (view != null && view.gameObject.activeSelf)
            {
                view.redraw();
            }
            else
            {
                Proxy.battlePrepareProxy.show();
            }
            
            if (View.battlePrepareView != null)
            {
                View.battlePrepareView.hideStart();
            }
        }
    }

    private void OnGetTeamRefuse(GameEventArgs e)
    {
        TeamByRefuseResponse response = (e.data as Message).response.teamByRefuseResponse;
        Proxy.textTipProxy.addText("玩家" + response.refuseName + "正忙");
    }

    private void OnGetTeamApply(GameEventArgs e)
    {
        TeamByApplyResponse response = (e.data as Message).response.teamByApplyResponse;
        // Team applications are dropped while the battle proxy is the open module.
        if (currentOpeningModule == Proxy.battleProxy) return;

        // Copies the applicant's details into teamTipProxy before show, because the tip panel
        // reads them from there.
        Proxy.teamTipProxy.teamId = response.teamId;
        Proxy.teamTipProxy.applyUid = response.uid;
        Proxy.teamTipProxy.playerInviteName = response.name;
        Proxy.teamTipProxy.headImage = response.headImage;
        Proxy.teamTipProxy.headBoxId = response.headBoxId;
        Proxy.teamTipProxy.vipLevel = response.vipLevel;
        Proxy.teamTipProxy.rankId = response.rankId;
        Proxy.teamTipProxy.maxRankId = response.maxRankId;
        Proxy.teamTipProxy.isBanPick = response.isBanPick;
        Proxy.teamTipProxy.battleType = response.battleType;
        Proxy.teamTipProxy.teamType = response.teamType;
        SetTheTeamList(response);
        Proxy.teamTipProxy.show();

        
    }

    /// <summary>
    /// Keeps at most five pending applications and drops the oldest. With five entries already
    /// listed, a new one removes index 0 and is appended, so the count stays at 5.
    /// </summary>
    private void SetTheTeamList(TeamByApplyResponse teamByApplyResponse)
    {
        teamTipItem teamTipitem;
        teamTipitem = new teamTipItem();
        teamTipitem.setValue(teamByApplyResponse);

        if (Proxy.teamTipProxy.teamTipItemList.Count < 5)
        {
            Proxy.teamTipProxy.teamTipItemList.Add(teamTipitem);
        } 
        else
        {
            Proxy.teamTipProxy.teamTipItemList.RemoveAt(0);
            Proxy.teamTipProxy.teamTipItemList.Add(teamTipitem);
        }
    }

    private void OnSendTeamApply(GameEventArgs e)
    {
    }


    // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
    private void onLogin(GameEventArgs e)
    {
        // Version 2 only. Both requests go out after login so that updateCompetitionV2Step has a
        // status and an award status to work from.
        if (Constant.competitionVer == 2)
        {
            new BaseRqst(MSG.CompetitionV2AwardStatus).send();
            new BaseRqst(MSG.CompetitionV2Status).send();
        }
    }

    private void onTeamCreate(GameEventArgs e)
    {
        // A non-empty errcode means team creation failed. The handler resets teamId, stops the
        // waiting state and hides, and reads no response fields.
        if (!string.IsNullOrEmpty((e.data as Message).response.errcode))
        {
            Proxy.battlePrepareProxy.teamId = 0;
            if (view != null) view.StopWaitForCreatTeam();
            Proxy.battlePrepareProxy.hide();
            return;
        }

        TeamCreateResponse response = (e.data as Message).response.teamCreateResponse;
        teamId = response.teamId;
        isCreatTeam = true;
    }

    /// <summary>
    /// Follows the same steps as onTeamByKick, but shows a team-disbanded message instead of a
    /// kicked message.
    /// </summary>
    private void onTeamExit(GameEventArgs e)
    {
        if (!Proxy.battlePrepareProxy.isSelfExit)
        {
            if (view != null && view.gameObject.activeSelf)
            {
                hide();
                Proxy.battlePrepareProxy.teamId = 0;
            }
        }

        
        // Only non-leaders who did not leave on their own see the disband message.
        if (!isLeader && !Proxy.battlePrepareProxy.isSelfExit)
        {
            Proxy.errorcodeTipProxy.show("队伍已解散！", null, null);
        }

        Proxy.battlePrepareProxy.isCreatTeam = false;
        // As in the kick handler, these lists must already exist from a TeamList response.
        teamUserList.Clear();
        teamUsers1.Clear();
        teamUsers2.Clear();
        teamUsers3.Clear();

        Proxy.friendTipProxy.setBattleWithFriend(false);
        hide();
    }

    private void onTeamList(GameEventArgs e)
    {
        TeamListResponse response = (e.data as Message).response.teamListResponse;
        // Keeps a reference to the server's list and rebuilds the three tId partitions from it.
        teamUserList = response.userlist;

        teamUsers1 = new List<TeamUser>();
        teamUsers2 = new List<TeamUser>();
        teamUsers3 = new List<TeamUser>();
        for (int i = 0; i < teamUserList.Count; i++)
        {
            if (teamUserList[i].tId == 1)
            {
                teamUsers1.Add(teamUserList[i]);
            } else if (teamUserList[i].tId == 2)
            {
                teamUsers2.Add(teamUserList[i]);
            } else if (teamUserList[i].tId == 3)
            {
                teamUsers3.Add(teamUserList[i]);
            }
        }

        if (view != null && view.gameObject.activeSelf)
        {
            view.redraw();
        }
    }

    private void onTeamBeginMatch(GameEventArgs e)
    {
        // Every member sees the countdown, but only the leader gets the cancel button.
        Proxy.countdownTipProxy.show();
        if (Proxy.battlePrepareProxy.isLeader)
        {
            Proxy.countdownTipProxy.showCancel();
        }

        Proxy.friendTipProxy.setBattleWithFriend(false);
    }

    private void onTeamDelMatch(GameEventArgs e)
    {
        Proxy.battlePrepareProxy.isBeginMatch = false;
        Proxy.countdownTipProxy.hide();
    }

    private void onMatchBattleInfo(GameEventArgs e)
    {
        // Match info that arrives while any battle view is active is reported through
        // ClientErrorRqst and otherwise ignored.
        if (ifInTheBattle())
        {
            new ClientErrorRqst("战斗中收到匹配消息", 0).send();
            return;
        }

        Proxy.countdownTipProxy.hide();
        MatchBattleInfoResponse response = (e.data as Message).response.matchBattleInfoResponse;
        SingtonMgr.gameManager.BattleId = response.battleId;
        // Seeding the global Unity random generator with the battle id makes mapId depend only on
        // that id. Range(0, 2) on ints excludes 2, so mapId is 0 or 1.
        UnityEngine.Random.seed = Convert.ToInt32(SingtonMgr.gameManager.BattleId);
        SingtonMgr.gameManager.mapId = UnityEngine.Random.Range(0, 2);
        SingtonMgr.gameManager.BattleType = response.battleType;
        // For these battle types the game manager runs randBattleType instead of battleType.
        // battleVo still receives both values below.
        if (response.battleType == BATTLE_TYPE.MAX_RANK || response.battleType == BATTLE_TYPE.MATCH || response.battleType == BATTLE_TYPE.CLONE
            || response.battleType == BATTLE_TYPE.COMPETITION || response.battleType == BATTLE_TYPE.COMPETITION_V2)
        {
            SingtonMgr.gameManager.BattleType = response.randBattleType;
        }

        Model.battleVo.battleId = response.battleId;
        Model.battleVo.setTheBattleType(response.battleType, response.randBattleType, response.isBanPick);
        Model.battleVo.bossIds = response.armyBossUidList;
        Model.battleVo.plunderArmyId = response.plunderArmyId;
        Model.battleVo.plunderArmyName = response.plunderArmyName;
        Constant.BattleServerIp = response.ip;
        Constant.BattleServerPort = response.port;

        // For hero challenges, a robot opponent built from the selected skin is appended on tId 2,
        // pos 1. selectedSkinId must be a key of SkinIdBaseMap, because the indexer is used
        // without a check.
        if (Model.battleVo.battleType == BATTLE_TYPE.HERO_CHALLENGE)
        {
            SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[selectedSkinId];
            TeamBattleUser teamBattleUser = new TeamBattleUser();
            teamBattleUser.uid = "0";
            teamBattleUser.isRobot = true;
            BattleData battleData = new BattleData();
            battleData.name = skinIdBaseVo.Name;
            battleData.headImage = skinIdBaseVo.Id;
            battleData.skinId = skinIdBaseVo.Id;
            battleData.heroId = skinIdBaseVo.HeroId;
            battleData.rankId = 1;
            teamBattleUser.battleData = battleData;
            teamBattleUser.tId = 2;
            teamBattleUser.pos = 1;
            response.userlist.Add(teamBattleUser);
        }

        // Runs after the robot is appended, so the robot is included in the battle user list.
        Model.battleVo.initBattleUserVos(response.userlist);

        if (teamUserListCopy != null && teamUserListCopy.Count > 1)
        {
            Proxy.friendTipProxy.setBattleWithFriend(true);
        } else
        {
            Proxy.friendTipProxy.setBattleWithFriend(false);
        }

        Proxy.battlePrepareProxy.isCreatTeam = false;

        // updateObserver reads teamUserList, so it must run before the lists are cleared just
        // below.
        updateObserver();
        teamUserList.Clear();
        teamUsers1.Clear();
        teamUsers2.Clear();
        teamUsers3.Clear();

        // Entering the battle is the last step, after battleVo, the server address and the
        // observer flag are all set.
        View.main.tryEnterBattle();
    }

    private void onChatAsyn(GameEventArgs e)
    {
        ChatAsynResponse response = e.data as ChatAsynResponse;
        // Only team chat updates these panels. Each panel refreshes only when it is active in the
        // hierarchy.
        if (response.chatType != CHAT_Type.TEAM) return;

        if (view != null && view.battlePrepareChatSimplePanel.gameObject.activeInHierarchy)
        {
            view.battlePrepareChatSimplePanel.onChatAsyc();
        }
        if (view != null && view.battlePrepareChatPanel.gameObject.activeInHierarchy)
        {
            view.battlePrepareChatPanel.redraw();
        }
    }

    /// <summary>
    /// Toggles between the full chat panel and the simple panel. When closing the full panel, it
    /// calls onClickSend(null) before hiding it.
    /// </summary>
    public void changeChat()
    {
        if (isShowChat)
        {
            isShowChat = false;

            if (view != null)
            {
                view.battlePrepareChatSimplePanel.show();
                view.battlePrepareChatPanel.onClickSend(null);
                view.battlePrepareChatPanel.hide();
            }
        }
        else
        {
            isShowChat = true;
            if (view != null)
            {
                view.battlePrepareChatSimplePanel.hide();
                view.battlePrepareChatPanel.show();
            }
        }
    }

    /// <summary>
    /// Resets the observer flag, then sets it if the local uid appears in teamUserList with tId 3.
    /// Null entries are skipped.
    /// </summary>
    public void updateObserver()
    {
        Model.battleVo.isObserver = false;
        if (teamUserList != null)
        {
            for (int i = 0; i < teamUserList.Count; i++)
            {
                TeamUser teamUser = teamUserList[i];
                if (teamUser != null && teamUser.uid.Equals(Model.userVo.uid) && teamUser.tId == 3)
                {
                    Model.battleVo.isObserver = true;
                }
            }
        }
    }

    /// <summary>
    /// Only writes to the Unity log. A process counts as a match when its lowercased name contains
    /// both "cheat" and "engine".
    /// </summary>
    public void verifyCheatEngineRunning()
    {
        System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
        foreach (System.Diagnostics.Process process in processes)
        {
            Debug.Log(System.Diagnostics.Process.GetProcessesByName("Cheat Engine"));
            if (process.ProcessName.ToLower().Contains("cheat") && process.ProcessName.ToLower().Contains("engine"))
            {
                Debug.LogError("检测到作弊器的修改痕迹");
            }
        }
    }

    /// <summary>
    /// True when any of the five battle-related views is active in the hierarchy, or when the game
    /// manager reports EnterGame.
    /// </summary>
    public bool ifInTheBattle()
    {
        if (Proxy.battleLoadingProxy.view.gameObject.activeInHierarchy || Proxy.battleProxy.view.gameObject.activeInHierarchy
               || Proxy.battleSelectProxy.view.gameObject.activeInHierarchy || Proxy.battleLookProxy.view.gameObject.activeInHierarchy
               || Proxy.battleBanProxy.view.gameObject.activeInHierarchy || SingtonMgr.gameManager.EnterGame)
        {
            return true;
        }

        return false;
    }

    public void joinTheCompetitionMode()
    {
        if (Constant.competitionVer == 1)
        {
            if (Proxy.pvpCountdownTipProxy.infoResponse.noCompetition)
            {
                Proxy.textTipProxy.addText("未到开启时间");
                return;
            }
            new BaseRqst(MSG.CompetitionBattleInfo).send();
            // Version 1 sends the battle-info request, then also sends GotoCompetitionFinalRqst
            // when the span to finalCompetitionUnix has positive seconds.
            if (Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix).TotalSeconds > 0)
            {
                new GotoCompetitionFinalRqst(Constant.Version).send();
            }
        }
        else if (Constant.competitionVer == 2) // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
        {
            // Version 2 gates on level from OpenBaseMap entry 21, then on rank score, but only if
            // that entry's RankId has a RankBaseMap row.
            OpenBaseVo openBaseVo = BaseData.OpenBaseMap[21];
            if (Model.userVo.commonUser.level < openBaseVo.Lv)
            {
                Proxy.textTipProxy.addText(string.Format("{0}级开启", openBaseVo.Lv));
                return;
            }
            RankBaseVo rankBaseVo = BaseData.RankBaseMap.ContainsKey(openBaseVo.RankId) ? BaseData.RankBaseMap[openBaseVo.RankId] : null;
            if (rankBaseVo != null && Model.userVo.commonArenaUser.RankScore < rankBaseVo.Num)
            {
                Proxy.textTipProxy.addText(string.Format("{0}开启", rankBaseVo.Name));
                return;
            }

            // In the UnOpen stage the current-day check is done locally. In every other stage the
            // code goes straight to the server requests.
            if (CompetitionV2Step == COMPETITIONV2STEP.UnOpen) // COMPETITIONV2_COMPLETION_V2_2020_03_03 超凡试炼 当阶段为未开启时判断持久化 当非未开启时发请求
            {
                if (!Proxy.battlePrepareProxy.isCompetitionV2OpenCurDay())
                {
                    Proxy.textTipProxy.addText("未到开启时间");
                    return;
                }
            }

            // This flag makes the next onCompetitionV2Status open the view after both responses
            // are handled.
            _bShowCompetitionV2View = true; // COMPETITIONV2_COMPLETION_V2_2020_04_03 超凡试炼 展示界面
            new BaseRqst(MSG.CompetitionV2AwardStatus).send();
            new BaseRqst(MSG.CompetitionV2Status).send();
        }
    }

    public void selectArmyRevengeMode(bool isRevenge)
    {
        // Sets the plunder battle type, then sends one of two list requests depending on
        // isRevenge, and always asks for the remaining plunder reward count.
        Model.battleVo.setTheBattleType(BATTLE_TYPE.PLUNDER, TEAM_TYPE.NORMAL__);

        Proxy.battlePrepareProxy.isRevenge = isRevenge;
        selectedArmyId = 0;

        if (isRevenge)
        {
            new BaseRqst(MSG.ArmyRevengeList).send();
            armyLevel = 0;
        }
        else
        {
            Proxy.friendTipProxy.selectedTabIndex = "friendList";
            new BaseRqst(MSG.ArmyUserOnlineList).send();
            armyLevel = 1;
        }

        new BaseRqst(MSG.ArmyPlunderRewardRestNum).send();
    }

    public int getSelectedHeroId()
    {
        // Returns 0 when the selected skin has no config entry, instead of throwing.
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(selectedSkinId) ? BaseData.SkinIdBaseMap[selectedSkinId] : null;
        return skinIdBaseVo == null ? 0 : skinIdBaseVo.HeroId;
    }

    /// <summary>
    /// Requires that teamUserList has been set by a TeamList response.
    /// </summary>
    public int getTeamBattlePerson()
    {
        return teamUserList.Count;
    }

    // COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼
    private void onTiming(GameEventArgs e)
    {
        // Each timing event recomputes the competition stage from the stored responses and the
        // current time.
        if (Constant.competitionVer == 2)
        {
            updateCompetitionV2Step();
        }
    }
    
    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 【RES协议CompetitionV2Status】
    /// </summary>
    private void onCompetitionV2Status(GameEventArgs e)
    {
        // Starts from an empty response, so the code below always has a non-null object even when
        // the message carries none.
        _competitionV2StatusResponse = new CompetitionV2StatusResponse();
        CompetitionV2StatusResponse response = (e.data as Message).response.competitionV2StatusResponse;
        if (response != null)
        {
            _competitionV2StatusResponse = response;
        }

        // COMPETITIONV2_COMPLETION_V2_2020_03_19 超凡试炼 - 刷新每阶段的显示数据
        int topCompetitionId = _competitionV2StatusResponse.JsonCompetitionId;
        if (!BaseData.TopCompetitionBaseMap.ContainsKey(topCompetitionId))
        {
            topCompetitionId = BaseData.TopCompetitionBaseMap.Keys.Last();
        }
        // Both lists are cleared before refilling, so repeated status responses do not pile up
        // entries.
        _battlePrepareCompetitionV2GiftArr.Clear();
        _competitionV2RoundFromToInfoStrArr.Clear();
        if (BaseData.TopCompetitionBaseMap.ContainsKey(topCompetitionId))
        {
            string giftId = BaseData.TopCompetitionBaseMap[topCompetitionId].GiftId;
            // Tokens are split on space, comma and colon. Example:
            // "1:101,2:102,3:103,10:104,20:105,50:106" gives ranks 1, 2 and 3 with gifts 101, 102
            // and 103, then ranks 4~10 with gift 104, 11~20 with gift 105, and 21~50 with gift
            // 106. At least twelve tokens are needed.
            string[] giftIdArr = giftId.Split(' ', ',', ':');
            BattlePrepareCompetitionV2Gift battlePrepareCompetitionV2Gift = new BattlePrepareCompetitionV2Gift();
            battlePrepareCompetitionV2Gift.FromRank = 1;
            battlePrepareCompetitionV2Gift.ToRank = 1;
            battlePrepareCompetitionV2Gift.GiftId = int.Parse(giftIdArr[1]);
            _battlePrepareCompetitionV2GiftArr.Add(battlePrepareCompetitionV2Gift);
            BattlePrepareCompetitionV2Gift battlePrepareCompetitionV2Gift2 = new BattlePrepareCompetitionV2Gift();
            battlePrepareCompetitionV2Gift2.FromRank = 2;
            battlePrepareCompetitionV2Gift2.ToRank = 2;
            battlePrepareCompetitionV2Gift2.GiftId = int.Parse(giftIdArr[3]);
            _battlePrepareCompetitionV2GiftArr.Add(battlePrepareCompetitionV2Gift2);
            BattlePrepareCompetitionV2Gift battlePrepareCompetitionV2Gift3 = new BattlePrepareCompetitionV2Gift();
            battlePrepareCompetitionV2Gift3.FromRank = 3;
            battlePrepareCompetitionV2Gift3.ToRank = 3;
            battlePrepareCompetitionV2Gift3.GiftId = int.Parse(giftIdArr[5]);
            _battlePrepareCompetitionV2GiftArr.Add(battlePrepareCompetitionV2Gift3);
            BattlePrepareCompetitionV2Gift battlePrepareCompetitionV2Gift4 = new BattlePrepareCompetitionV2Gift();
            // Each range tier starts one past the upper rank read for the previous tier, so tiers
            // do not overlap.
            battlePrepareCompetitionV2Gift4.FromRank = int.Parse(giftIdArr[4]) + 1;
            battlePrepareCompetitionV2Gift4.ToRank = int.Parse(giftIdArr[6]);
            battlePrepareCompetitionV2Gift4.GiftId = int.Parse(giftIdArr[7]);
            _battlePrepareCompetitionV2GiftArr.Add(battlePrepareCompetitionV2Gift4);
            BattlePrepareCompetitionV2Gift battlePrepareCompetitionV2Gift5 = new BattlePrepareCompetitionV2Gift();
            battlePrepareCompetitionV2Gift5.FromRank = int.Parse(giftIdArr[6]) + 1;
            battlePrepareCompetitionV2Gift5.ToRank = int.Parse(giftIdArr[8]);
            battlePrepareCompetitionV2Gift5.GiftId = int.Parse(giftIdArr[9]);
            _battlePrepareCompetitionV2GiftArr.Add(battlePrepareCompetitionV2Gift5);
            BattlePrepareCompetitionV2Gift battlePrepareCompetitionV2Gift6 = new BattlePrepareCompetitionV2Gift();
            battlePrepareCompetitionV2Gift6.FromRank = int.Parse(giftIdArr[8]) + 1;
            battlePrepareCompetitionV2Gift6.ToRank = int.Parse(giftIdArr[10]);
            battlePrepareCompetitionV2Gift6.GiftId = int.Parse(giftIdArr[11]);
            _battlePrepareCompetitionV2GiftArr.Add(battlePrepareCompetitionV2Gift6);

            // New lists are created per response, so references taken earlier through the
            // properties keep the old data.
            _competitionV2RoundPersonCntArr = new List<int>();
            _competitionV2RoundBattleNumArr = new List<int>();
            // Round entries have the form count|battles, and the last comma-separated entry is
            // skipped. Example: "8|3,4|3,2|1,1" gives counts [8, 4, 2] and battles [3, 3, 1].
            string[] roundArr = BaseData.TopCompetitionBaseMap[topCompetitionId].Round.Split(',');
            for (int i = 0; i < roundArr.Length - 1; ++i)
            {
                string[] rooundPersonCntArr = roundArr[i].Split('|');
                _competitionV2RoundPersonCntArr.Add(Utils.ConvertStrToInt(rooundPersonCntArr[0]));
                _competitionV2RoundBattleNumArr.Add(Utils.ConvertStrToInt(rooundPersonCntArr[1]));
            }
            for (int i = 0; i < _competitionV2RoundPersonCntArr.Count; ++i)
            {
                // With the example above, the texts are "8进4", "4进2" and "决出前三". The final-index
                // test stops i+1 from reading past the end of the count list.
                _competitionV2RoundFromToInfoStrArr.Add(i == roundArr.Length - 2 ? "决出前三" : string.Format("{0}进{1}", _competitionV2RoundPersonCntArr[i], _competitionV2RoundPersonCntArr[i + 1]));
            }

            // The first round's player count is the sign-up cap; in the example it is 8.
            _competitionV2MaxSignNum = _competitionV2RoundPersonCntArr[0];

            _competitionV2SpaceTimeArr = new List<int>();
            _competitionV2InterceptTimeArr = new List<int>();
            // Both time lists are parsed from comma-separated config, one integer per round, in
            // round order.
            string[] spaceTimeArr = BaseData.TopCompetitionBaseMap[topCompetitionId].SpaceTime.Split(',');
            for (int i = 0; i < spaceTimeArr.Length; ++i)
            {
                _competitionV2SpaceTimeArr.Add(Utils.ConvertStrToInt(spaceTimeArr[i]));
            }
            string[] interceptTimeArr = BaseData.TopCompetitionBaseMap[topCompetitionId].InterceptTime.Split(',');
            for (int i = 0; i < interceptTimeArr.Length; ++i)
            {
                _competitionV2InterceptTimeArr.Add(Utils.ConvertStrToInt(interceptTimeArr[i]));
            }
        }        

        // COMPETITIONV2_COMPLETION_V2_2020_03_12 超凡试炼 - 给玩家列表排序
        sortCompetitionV2PlayerList();

        // COMPETITIONV2_COMPLETION_V2_2020_03_17 超凡试炼 - 如果此时我自己触发过晋级 展示晋级成功界面
        CompetitionPlayer competitionPlayer = getSelfCompetitionV2Player();
        // Only when the self player is in the list: a player not knocked out may be marked
        // promoted, and a knocked-out player triggers an award status refresh.
        if (competitionPlayer != null)
        {
            if (!competitionPlayer.IsKnockOut)
            {
                // Promotion means the same competition Id with a higher round than the snapshot.
                // Example: snapshot round 1 and new round 2 sets the flag.
                if (_competitionV2CurId == CompetitionV2StatusResponse.Id && CompetitionV2StatusResponse.Round > _competitionV2CurRound)
                {
                    _bCompetitionV2ShowPromoted = true;
                }
            } 
            else // COMPETITIONV2_COMPLETION_V2_2020_03_18 超凡试炼 - 如果自己被淘汰了 刷新奖金领取状态
            {
                new BaseRqst(MSG.CompetitionV2AwardStatus).send();
            }
        }
        // The snapshot is updated only after the comparison above, which is why this order
        // matters.
        _competitionV2CurId = CompetitionV2StatusResponse.Id;
        _competitionV2CurRound = CompetitionV2StatusResponse.Round;
  
        // COMPETITIONV2_COMPLETION_V2_2020_04_03 超凡试炼 - 展示面板
        if (_bShowCompetitionV2View || (view != null && view.gameObject.activeInHierarchy && Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2))
        {
            if (view != null && view.gameObject.activeInHierarchy)
            {
                _bNotChangeCompetitionV2TipVisibleStatusWhenSignUpFull = true; // COMPETITIONV2_COMPLETION_V2_2020_03_23 超凡试炼 - 是当面的情况，比如已报名人数变为满了，需要保持之前的打开状态
            }
            _bShowCompetitionV2View = false;
            // The battle type and first-show flag are set before show, so the view opens in the
            // version 2 layout.
            Model.battleVo.setTheBattleType(BATTLE_TYPE.COMPETITION_V2, TEAM_TYPE.NORMAL__, false);
            _bFirstShowCompetitionV2 = true;
            show();
            _bNotChangeCompetitionV2TipVisibleStatusWhenSignUpFull = false;
        }
    }
    
    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 【RES协议CompetitionV2AwardStatus】
    /// </summary>
    private void onCompetitionV2AwardStatus(GameEventArgs e)
    {
        // Same empty-default pattern as the status handler, so later readers get a non-null
        // object.
        _competitionV2AwardStatusResponse = new CompetitionV2AwardStatusResponse();
        CompetitionV2AwardStatusResponse response = (e.data as Message).response.competitionV2AwardStatusResponse;
        if (response != null)
        {
            _competitionV2AwardStatusResponse = response;
        }
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_27 超凡试炼 - 【RES协议CompetitionV2Award】
    /// </summary>
    private void onCompetitionV2Award(GameEventArgs e)
    {
        CompetitionV2AwardResponse response = (e.data as Message).response.competitionV2AwardResponse;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        // Marks the award as taken locally without a new request. The award status response must
        // have arrived before this handler runs.
        _competitionV2AwardStatusResponse.Award = 1;
        if (view != null && view.battlePrepareCompetitionV2TipPanel.gameObject.activeInHierarchy)
        {
            view.battlePrepareCompetitionV2TipPanel.updateAward();
        }
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_27 超凡试炼 - 【RES协议CompetitionV2PlayerUpdate】
    /// </summary>
    private void onCompetitionV2PlayerUpdate(GameEventArgs e)
    {
        CompetitionV2PlayerUpdateResponse response = (e.data as Message).response.competitionV2PlayerUpdateResponse;
        bool bFound = false;
        // Replaces the player with a matching Uid, or appends if none matches, then re-sorts. A
        // status response must already be stored.
        for (int i = 0; i < CompetitionV2StatusResponse.List.Count; ++i)
        {
            if (CompetitionV2StatusResponse.List[i].Uid == response.Player.Uid)
            {
                CompetitionV2StatusResponse.List[i] = response.Player;
                bFound = true;
                break;
            }
        }
        if (!bFound)
        {
            CompetitionV2StatusResponse.List.Add(response.Player);
        }

        // COMPETITIONV2_COMPLETION_V2_2020_03_12 超凡试炼 - 给玩家列表排序
        sortCompetitionV2PlayerList();

        if (view != null && view.battlePrepareCompetition.gameObject.activeInHierarchy)
        {
            view.battlePrepareCompetition.redraw();
        }
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_27 超凡试炼 - 【RES协议CompetitionV2Exit】
    /// </summary>
    private void onCompetitionV2Exit(GameEventArgs e)
    {
        CompetitionV2ExitResponse response = (e.data as Message).response.competitionV2ExitResponse;
        // A successful exit triggers a status refresh, which redraws the view through
        // onCompetitionV2Status if it is open.
        if (response.Success)
        {
            new BaseRqst(MSG.CompetitionV2Status).send();
        }
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_27 超凡试炼 - 【RES协议CompetitionV2SignUp】
    /// </summary>
    private void onCompetitionV2SignUp(GameEventArgs e)
    {
        CompetitionV2SignUpResponse response = (e.data as Message).response.competitionV2SignUpResponse;
        if (response.Success)
        {
            // A successful sign-up triggers a status refresh, so the player list includes the
            // local player before the next step update.
            new BaseRqst(MSG.CompetitionV2Status).send();
        }
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_03_02 超凡试炼 - 【RES协议CompetitionV2SignUpInfo】
    /// </summary>
    private void onCompetitionV2SignUpInfo(GameEventArgs e)
    {
        CompetitionV2SignUpInfoResponse response = (e.data as Message).response.competitionV2SignUpInfoResponse;
        _hadSignPlayerNum = response.PlayerNumber;
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_03_12 超凡试炼 - 给玩家列表排序
    /// </summary>
    private void sortCompetitionV2PlayerList()
    {
        // Players still in come first, ordered by Score descending and then by UTime ascending on
        // ties; knocked-out players follow, ordered by Ranking ascending. Example: scores 5, 9 and
        // 5 with UTimes 2 and 1 on the two fives sort as 9, then 5 with UTime 1, then 5 with UTime
        // 2.
        _competitionV2StatusResponse.List.Sort((a, b) => 
        {
            if (a.IsKnockOut != b.IsKnockOut)
            {
                return a.IsKnockOut.CompareTo(b.IsKnockOut);
            }
            if (a.IsKnockOut)
            {
                return a.Ranking.CompareTo(b.Ranking);
            }

            if (a.Score == b.Score)
            {
                return a.UTime.CompareTo(b.UTime);
            }
            return b.Score.CompareTo(a.Score);
        });
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_27
    /// </summary>
    public CompetitionPlayer getSelfCompetitionV2Player()
    {
        // Linear search by uid. Returns null when no status is stored or the local player is not
        // listed.
        if (_competitionV2StatusResponse != null)
        {
            for (int i = 0; i < _competitionV2StatusResponse.List.Count; ++i)
            {
                if (_competitionV2StatusResponse.List[i].Uid == Model.userVo.uid)
                {
                    return _competitionV2StatusResponse.List[i];
                }
            }
        }
        return null;
    }
    
    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 当前时间是否能报名
    /// </summary>
    public bool isCompetitionV2CanSign()
    {
        // Both window ends are inclusive. Returns true as soon as any window contains the current
        // timestamp.
        long curTimeStamp = Proxy.timeProxy.getTimestampNow();
        for (int i = 0; i < _competitionV2SignTimeArr.Count; ++i)
        {
            if (curTimeStamp >= _competitionV2SignTimeArr[i].TimeFrom && curTimeStamp <= _competitionV2SignTimeArr[i].TimeTo)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 下次开启时间戳
    /// </summary>
    public long getNextCompetitionV2OpenTime()
    {
        // Returns the time remaining until the first window that starts after now, not the
        // timestamp itself. Windows starting at 10 and 50 with now at 30 give 20. Returns 0 when
        // no window starts later.
        long curTimeStamp = Proxy.timeProxy.getTimestampNow();
        for (int i = 0; i < _competitionV2SignTimeArr.Count; ++i)
        {
            if (curTimeStamp < _competitionV2SignTimeArr[i].TimeFrom)
            {
                return _competitionV2SignTimeArr[i].TimeFrom - curTimeStamp;
            }
        }
        return 0;
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_03_03 超凡试炼 - 当日是否开启
    /// </summary>
    public bool isCompetitionV2OpenCurDay()
    {
        // Only the day of month is compared with each window's Day.
        DateTime curDateTime = Proxy.timeProxy.getNowDateTime();
        for (int i = 0; i < _competitionV2SignTimeArr.Count; ++i)
        {
            if (curDateTime.Day == _competitionV2SignTimeArr[i].Day)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 当前报名人数， 动态的报名按钮是否可以显示
    /// </summary>
    public bool isSelfCompetitionV2CanSign()
    {
        // The player can sign only when not yet listed in the status and a sign-up window is open
        // now.
        CompetitionPlayer selfCompetitionPlayer = getSelfCompetitionV2Player();
        if (selfCompetitionPlayer == null)
        {
            return isCompetitionV2CanSign();
        }
        return false;
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 当前轮的距比赛结束的倒计时 不为0那么可以挑战
    /// </summary>
    public long getCurRoundOverTime()
    {
        // Requires the player to be listed, the round index to be within the config, and the
        // player's RoundCount to be below the battle count for that round.
        CompetitionPlayer competitionPlayer = getSelfCompetitionV2Player();
        if (competitionPlayer != null && _competitionV2StatusResponse.Round < _competitionV2RoundBattleNumArr.Count && competitionPlayer.RoundCount < _competitionV2RoundBattleNumArr[_competitionV2StatusResponse.Round])
        {
            long curTimestamp = Proxy.timeProxy.getTimestampNow();
            int spaceTitmeMinute = 0;
            for (int i = 0; i < _competitionV2StatusResponse.Round; ++i)
            {
                if (i < _competitionV2SpaceTimeArr.Count)
                {
                    spaceTitmeMinute += _competitionV2SpaceTimeArr[i];
                }
            }
            // Spacing sums only the rounds before the current one. With SpaceTime "10,20,30" and
            // Round 2, start is StartTime plus 30 minutes, that is 1800 seconds.
            long startTimeStamp = _competitionV2StatusResponse.StartTime + spaceTitmeMinute * 60;
            long overTimeStamp = startTimeStamp;
            // With no intercept entry for the round, the end equals the start, so the check below
            // fails and 0 is returned.
            if (_competitionV2StatusResponse.Round < _competitionV2InterceptTimeArr.Count)
            {
                overTimeStamp = startTimeStamp + _competitionV2InterceptTimeArr[_competitionV2StatusResponse.Round];
            }

            // Continuing the example, an intercept of 600 gives end StartTime+2400, and a current
            // time of StartTime+2000 returns 400.
            if (curTimestamp >= startTimeStamp && curTimestamp < overTimeStamp)
            {
                return (overTimeStamp - curTimestamp);
            }
        }
        return 0;
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_10_26 超凡试炼 - 当前轮打完后下一轮开始之前的时间戳 轮间隔时间
    /// </summary>
    public long getHadBattleOverWaitResultTime()
    {
        // Counts only when no current-round time remains. The spacing is summed through the
        // current round inclusive, giving the next round's start. With "10,20,30" and Round 2,
        // that is 60 minutes, so StartTime+3600.
        if (getCurRoundOverTime() == 0)
        {
            long curTimestamp = Proxy.timeProxy.getTimestampNow();
            int spaceTitmeMinute = 0;
            for (int i = 0; i < _competitionV2StatusResponse.Round + 1; ++i)
            {
                if (i < _competitionV2SpaceTimeArr.Count)
                {
                    spaceTitmeMinute += _competitionV2SpaceTimeArr[i];
                }
            }
            long startTimeStamp = _competitionV2StatusResponse.StartTime + spaceTitmeMinute * 60;

            if (curTimestamp < startTimeStamp)
            {
                return (startTimeStamp - curTimestamp);
            }
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// COMPETITIONV2_COMPLETION_V2_2020_02_26 超凡试炼 - 更新阶段状态
    /// </summary>
    private void updateCompetitionV2Step()
    {
        // Runs only in version 2 after login, and starts from UnOpen on every call.
        if (Constant.competitionVer == 2 && Model.userLogined)
        {
            CompetitionV2Step = COMPETITIONV2STEP.UnOpen;
            if (Proxy.indexSceneProxy.isBattleLevelOpen(BATTLE_TYPE.COMPETITION_V2))
            {
                // The sign-up check comes first. While it holds, the stage is UnSign and the
                // server status is not consulted.
                if (Proxy.battlePrepareProxy.isSelfCompetitionV2CanSign())
                {
                    CompetitionV2Step = COMPETITIONV2STEP.UnSign;
                    if (view != null && view.gameObject.activeInHierarchy && Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2) // COMPETITIONV2_COMPLETION_V2_2020_03_02 超凡试炼 - 当报名界面打开了 实时刷新已报名人数
                    {
                        new BaseRqst(MSG.CompetitionV2SignUpInfo).send();
                    }
                }
                else
                {
                    CompetitionPlayer competitionPlayer = getSelfCompetitionV2Player();
                    if (competitionPlayer != null)
                    {
                        // Status 0 maps to UnStart. Status 1 maps to UnStop while round time
                        // remains, and to WaitResult otherwise. Any other status, or a player not
                        // listed, leaves the stage at UnOpen.
                        switch (_competitionV2StatusResponse.Status)
                        {
                            case 0: // 未开始
                                CompetitionV2Step = COMPETITIONV2STEP.UnStart;
                                break;
                            case 1: // 进行中
                                long leftTime = getCurRoundOverTime();
                                if (leftTime > 0)
                                {
                                    CompetitionV2Step = COMPETITIONV2STEP.UnStop;
                                }
                                else
                                {
                                    CompetitionV2Step = COMPETITIONV2STEP.WaitResult;
                                }

                                // Being knocked out overrides the round stages with FinalResult. A
                                // smaller Ranking is copied into the award status; for example,
                                // award ranking 10 and player ranking 5 leave 5.
                                if (competitionPlayer.IsKnockOut)
                                {
                                    CompetitionV2Step = COMPETITIONV2STEP.FinalResult;
                                    if (_competitionV2AwardStatusResponse.Ranking > competitionPlayer.Ranking)
                                    {
                                        _competitionV2AwardStatusResponse.Ranking = competitionPlayer.Ranking;
                                    }
                                }
                                break;
                        } 
                    }
                }
            }
        }       
    }
}
