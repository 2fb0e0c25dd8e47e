/*
 * Drives the battle-prepare room panel: it turns the team lists held in Proxy.battlePrepareProxy
 * into slot view-models for a blue side, a red side and three audience seats, and pushes them into
 * three DataGroup grids. show has to run first, because it sets how many slots each side gets
 * (startInt) from the battle type; before that startInt is 0 and redraw would build no side slots
 * at all. redraw then rebuilds every list from proxy state and decides which panels and buttons
 * are visible. The two add-robot buttons send a team-create request when no team exists yet, then
 * wait in a coroutine until the proxy holds a non-zero teamId before asking for a robot on their
 * side.
 */
using protocol;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattlePrepareRoomOpen : MonoBehaviour
{
    #region 界面变量
    //***********************************************************************

    //房间类型
    [HideInInspector]
    public int startInt;

    //蓝方列表
    public DataGroup blueGrid;

    //红方列表
    public DataGroup redGrid;

    //观众列表
    public DataGroup audienceGrid;

    //添加机器人按钮(蓝方)
    public GameObject btnAddRobertBlue;

    //添加机器人按钮(红方)
    public GameObject btnAddRobertRed;

    //观众席(隐藏机器人按钮)
    public GameObject userAudience;

    //VS
    public GameObject vs;

    //***********************************************************************
    #endregion

    private bool isInit;

    /// <summary>
    /// Row view-models for the grids; init hands these instances to the grids, and redraw clears
    /// and refills them in place before calling flushData rather than assigning new lists.
    /// </summary>
    public List<BattlePrepareUserRoomItemVo> blueList = new List<BattlePrepareUserRoomItemVo>();

    public List<BattlePrepareUserRoomItemVo> redList = new List<BattlePrepareUserRoomItemVo>();

    public List<BattlePrepareUserAudienceItemVo> audience = new List<BattlePrepareUserAudienceItemVo>();

    #region 界面回调方法
    //***********************************************************************

    private void init()
    {
        // init is reached from both Awake and show; the flag turns the second call into a no-op,
        // so grids and click listeners are bound only once.
        if (isInit) return;
        isInit = true;

        // The fields have to be filled here before the grid init calls and the listener setup
        // below use them.
        Utils.setUiItemWithSameName(this, new string[] { "blueGrid" }, "userBlue");
        Utils.setUiItemWithSameName(this, new string[] { "redGrid" }, "userRed");
        Utils.setUiItemWithSameName(this, new string[] { "audienceGrid" }, "userAudience");
        Utils.setUiItemWithSameName(this, new string[] { "btnAddRobertBlue", "btnAddRobertRed", "userAudience", "vs" }, string.Empty);

        blueGrid.init(blueList, typeof(BattlePrepareUserRoomItem));
        redGrid.init(redList, typeof(BattlePrepareUserRoomItem));
        audienceGrid.init(audience, typeof(BattlePrepareUserAudienceItem));

        UIEventListener.Get(btnAddRobertBlue).onClick = onCLickBlue;
        UIEventListener.Get(btnAddRobertRed).onClick = onClickRed;
    }

    /// <summary>
    /// Red add-robot button. It stops when isHeroEnough fails or matching has begun, sends
    /// TeamCreateRqst only when no team exists, and in both cases starts the wait that requests the
    /// robot once a teamId arrives.
    /// </summary>
    private void onClickRed(GameObject go)
    {
        //淘汰赛验证人机
        if (!Proxy.battleBanProxy.isHeroEnough(Model.battleVo.teamType, Model.battleVo.isBanPick))
            return;

        //定下来了,无法更改
        if (Proxy.battlePrepareProxy.isBeginMatch) return;

        //如果已经创建,就不执行创建操作
        if (Proxy.battlePrepareProxy.isCreatTeam)
        {

        }
        else
        {
            TeamCreateRqst ret = new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick);
            ret.send();
        }

        // Each click starts its own wait, so two clicks before the team id arrives end in two
        // robot requests for this side.
        StartCoroutine(waitForCreateTeamRed());
    }

    private void OnDisable()
    {
        StopCoroutine(waitForCreateTeamRed());
        StopCoroutine(waitForCreateTeamBlue());
    }

    /// <summary>
    /// Checks every frame until the proxy holds a non-zero teamId, then sends the robot request
    /// with 2, the value the red button uses; the blue twin below sends 1. If no team id ever
    /// arrives, the wait keeps running while the object stays active.
    /// </summary>
    IEnumerator waitForCreateTeamRed()
    {
        yield return new WaitUntil(() => Proxy.battlePrepareProxy.teamId != 0);
        TeamRobotAddRqst ret = new TeamRobotAddRqst(2);
        ret.send();
    }

    IEnumerator waitForCreateTeamBlue()
    {
        yield return new WaitUntil(() => Proxy.battlePrepareProxy.teamId != 0);
        TeamRobotAddRqst ret = new TeamRobotAddRqst(1);
        ret.send();
    }

    /// <summary>
    /// Blue counterpart of onClickRed, with the same gating, ending in waitForCreateTeamBlue.
    /// </summary>
    private void onCLickBlue(GameObject go)
    {
        //淘汰赛验证人机
        if (!Proxy.battleBanProxy.isHeroEnough(Model.battleVo.teamType, Model.battleVo.isBanPick))
            return;

        //定下来了,无法更改
        if (Proxy.battlePrepareProxy.isBeginMatch) return;

        //如果已经创建,就不执行创建操作
        if (Proxy.battlePrepareProxy.isCreatTeam)
        {

        }
        else
        {
            TeamCreateRqst ret = new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick);
            ret.send();
        }

        StartCoroutine(waitForCreateTeamBlue());


    }

    private void Awake()
    {
        init();
    }

    //***********************************************************************
    #endregion

    #region 主要API方法
    //***********************************************************************

    public void show()
    {
        init();
        gameObject.SetActive(true);
        // ONE_VS_ONE and COMPETITION rooms hold one player per side; every other type holds five.
        if (Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ONE || Model.battleVo.battleType == BATTLE_TYPE.COMPETITION)
        {
            startInt = 1;
        }
        else
        {
            startInt = 5;
        }
        //预览
        redraw();
    }

    /// <summary>
    /// Rebuilds every slot list from Proxy.battlePrepareProxy and refreshes the grids; call it
    /// again whenever the proxy's team data changes. It also writes proxy state: isLeader,
    /// teamUserListCopy and, when there is no team yet, teamUsers1.
    /// </summary>
    public void redraw()
    {
        //清空数据
        blueList.Clear();
        redList.Clear();
        audience.Clear();

        //白板情况,本地制作数据
        if (Proxy.battlePrepareProxy.teamUserList == null || Proxy.battlePrepareProxy.teamUserList.Count == 0)
        {
            TeamUser team = new TeamUser();
            team.uid = Model.userVo.uid;
            team.isLeader = true;
            team.name = Model.userVo.commonUser.name;
            team.headImage = Model.userVo.commonUser.headImage;
            team.headBoxId = Model.userVo.commonUser.headBoxId;
            team.vipLevel = Model.userVo.commonUser.vipLevel;
            team.pos = 1;
            team.tId = 1;

            Proxy.battlePrepareProxy.isLeader = true;
            Proxy.battlePrepareProxy.teamUsers1 = new List<TeamUser>();
            Proxy.battlePrepareProxy.teamUsers1.Add(team);
        }
        else
        {
            //获取最后的队长信息
            Proxy.battlePrepareProxy.isLeader = Proxy.battlePrepareProxy.teamUserList.Find(x => x.uid == Model.userVo.uid).isLeader;
        }

        //蓝方
        for (int i = 0; i < startInt; i++)
        {
            // Slot i shows the teamUsers1 member whose pos is i+1, or an empty placeholder with
            // tid 1 and pos i+1.
            if (Proxy.battlePrepareProxy.teamUsers1 != null && Proxy.battlePrepareProxy.teamUsers1.Find(x => x.pos == i + 1) != null)
                blueList.Add(new BattlePrepareUserRoomItemVo(Proxy.battlePrepareProxy.teamUsers1.Find(x => x.pos == i + 1)));
            else
                blueList.Add(new BattlePrepareUserRoomItemVo(1, i + 1));
        }

        //红方
        for (int i = 0; i < startInt; i++)
        {
            // In SPECIAL_TASK both sides come from teamUsers1, with red reading positions from 6
            // up: with startInt 5, i runs 0..4 and looks up pos 6..10. Red placeholders still get
            // tid 2 and pos i+1.
            if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK)
            {
                if (Proxy.battlePrepareProxy.teamUsers1 != null && Proxy.battlePrepareProxy.teamUsers1.Find(x => x.pos == i + 6) != null)
                    redList.Add(new BattlePrepareUserRoomItemVo(Proxy.battlePrepareProxy.teamUsers1.Find(x => x.pos == i + 6)));
                else
                    redList.Add(new BattlePrepareUserRoomItemVo(2, i + 1));
            }
            else
            {
                if (Proxy.battlePrepareProxy.teamUsers2 != null && Proxy.battlePrepareProxy.teamUsers2.Find(x => x.pos == i + 1) != null)
                    redList.Add(new BattlePrepareUserRoomItemVo(Proxy.battlePrepareProxy.teamUsers2.Find(x => x.pos == i + 1)));
                else
                    redList.Add(new BattlePrepareUserRoomItemVo(2, i + 1));
            }

        }

        //观斩
        for (int i = 0; i < 3; i++)
        {
            // Three audience seats are always built from teamUsers3 positions 1..3, even when diy
            // mode empties the list again further down.
            if (Proxy.battlePrepareProxy.teamUsers3 != null && Proxy.battlePrepareProxy.teamUsers3.Find(x => x.pos == i + 1) != null)
                audience.Add(new BattlePrepareUserAudienceItemVo(Proxy.battlePrepareProxy.teamUsers3.Find(x => x.pos == i + 1)));
            else
                audience.Add(new BattlePrepareUserAudienceItemVo(3, i + 1));


        }

        //Copy list for Non-Robort
        if (Proxy.battlePrepareProxy.teamUserList != null)
        {
            // teamUserListCopy keeps only non-robot members and is left as it was when
            // teamUserList is null.
            Proxy.battlePrepareProxy.teamUserListCopy = returnNoRobort(Proxy.battlePrepareProxy.teamUserList);
        }

        blueGrid.flushData();
        redGrid.flushData();
        // In SPECIAL_TASK and COMPETITION the audience area is hidden and its list emptied before
        // its grid flushes; vs stays visible only for COMPETITION.
        if (isDiyModelBattleType())
        {
            audience.Clear();
            userAudience.SetActive(false);
            vs.SetActive(Model.battleVo.battleType == BATTLE_TYPE.COMPETITION);
        }
        else
        {
            userAudience.SetActive(true);
            vs.SetActive(true);
        }

        audienceGrid.flushData();

        // Order matters: the buttons first follow leader status, then diy mode forces both off.
        redrawTheRobertBtn();

        if (isDiyModelBattleType())
        {
            redrawTheRobertBtnFalse();
        }
    }

    /// <summary>
    /// Returns a new list of the entries whose isRobot is false, in input order; an empty input
    /// gives an empty list.
    /// </summary>
    private List<TeamUser> returnNoRobort(List<TeamUser> list)
    {
        List<TeamUser> copyList = new List<TeamUser>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].isRobot == false)
            {
                copyList.Add(list[i]);
            }
        }
        return copyList;
    }
    /// <summary>
    /// 如果不是队长,再改变UI状态之后,不该看到这些按钮
    /// </summary>
    private void redrawTheRobertBtn()
    {
        btnAddRobertBlue.SetActive(Proxy.battlePrepareProxy.isLeader);
        btnAddRobertRed.SetActive(Proxy.battlePrepareProxy.isLeader);
    }

    private void redrawTheRobertBtnFalse()
    {
        btnAddRobertBlue.SetActive(false);
        btnAddRobertRed.SetActive(false);
    }

    /// <summary>
    /// The same two battle types for which BattlePrepareUserRoomItem always hides its join button.
    /// </summary>
    public bool isDiyModelBattleType()
    {
        return Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK || Model.battleVo.battleType == BATTLE_TYPE.COMPETITION;
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    //***********************************************************************
    #endregion
}
