/*
 * Shows the tournament bracket: four columns of match cells for rounds with 8, 4, 2 and 1 matches,
 * a fifth cell for the final winner, and matching columns of round times. show positions the
 * sliding panel from the final time, and redraw then fills each grid from
 * MatchBoardTipProxy.infoList, padding missing matches with empty placeholders. All five user
 * grids share userList and all four time grids share timeInfoList, so each grid is filled and
 * flushed in turn before the list is cleared for the next one. The slide button is only for
 * competition members and the bet button only for others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;

public class MatchBoardTipView : UIBaseView
{
    public DataGroup userGrid;
    public DataGroup userGrid1;
    public DataGroup userGrid2;
    public DataGroup userGrid3;
    public DataGroup userGrid4;
    /// <summary>
    /// Shared backing list for every user grid; its contents only matter to the grid flushed right
    /// after it is filled.
    /// </summary>
    public List<MatchBoardItemVo> userList = new List<MatchBoardItemVo>();
    /// <summary>
    /// Shared backing list for every time grid, used the same way as userList.
    /// </summary>
    public List<StringItemVo> timeInfoList = new List<StringItemVo>();
    public DataGroup timeGrid;
    public DataGroup timeGrid1;
    public DataGroup timeGrid2;
    public DataGroup timeGrid3;

    public GameObject moveItem;
    public GameObject btnMove;
    public UILabel timeTitle;
    public GameObject btnGamble;
    /// <summary>
    /// True when the panel sits at the tween's from position and the arrow shows btnRight; false at
    /// its to position.
    /// </summary>
    public bool isMove;
    public UISprite arrow;
    bool isInit;
    /// <summary>
    /// Looks up the child widgets under moveItem by name and binds every grid to a shared list,
    /// once per instance.
    /// </summary>
    public void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "moveItem" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "userGrid", "userGrid1", "userGrid2", "userGrid3", "userGrid4", "btnGamble", "btnMove", "timeTitle" }, "moveItem");
        Utils.setUiItemWithSameName(this, new string[] { "timeGrid", "timeGrid1", "timeGrid2" ,"timeGrid3" }, "moveItem");
        Utils.setUiItemWithSameName(this, new string[] { "arrow" }, "moveItem/btnMove");
        userGrid.init(userList, typeof(MatchBoardItem));
        userGrid1.init(userList, typeof(MatchBoardItem));
        userGrid2.init(userList, typeof(MatchBoardItem));
        userGrid3.init(userList, typeof(MatchBoardItem));
        userGrid4.init(userList, typeof(MatchBoardItem));
        timeGrid.init(timeInfoList, typeof(StringItem));
        timeGrid1.init(timeInfoList, typeof(StringItem));
        timeGrid2.init(timeInfoList, typeof(StringItem));
        timeGrid3.init(timeInfoList, typeof(StringItem));
        UIEventListener.Get(btnGamble).onClick = onClickGamble;
        UIEventListener.Get(btnMove).onClick = onClickMove;

    }



    private void onClickMove(GameObject go)
    {
        // Only competition members may slide the panel.
        if (!Proxy.pvpCountdownTipProxy.isCompetitionMenber())
        {
            return;
        }
        // Playing in reverse moves toward from and forward toward to, which matches the positions
        // show assigns for isMove true and false.
        isMove = !isMove;

        moveItem.GetComponent<TweenPosition>().enabled = true;
        if (isMove)
        {
            moveItem.GetComponent<TweenPosition>().PlayReverse();
        }
        else
        {
            moveItem.GetComponent<TweenPosition>().PlayForward();
        }
        
        redrawTheBtnBg();
    }

    private void onClickGamble(GameObject go)
    {
        // Members get a tip instead. Others request bet info for the round last stored from a
        // bracket reply.
        if (Proxy.pvpCountdownTipProxy.isCompetitionMenber())
        {
            Proxy.textTipProxy.addText("只有非参赛人员才可以投注");
            return;
        }
        new CompetitionBetInfoRqst(Proxy.pvpCountdownTipProxy.infoResponse.round).send();
    }


    void Awake()
    {
        init();
    }

    public override void show()
    {
        init();
        Debug.Log(Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix)+" "+Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix+"  当前时间的值");
        // A positive span for finalCompetitionUnix puts the panel at the tween's to position and
        // shows the slide button. Otherwise the panel is fixed at from and the button is hidden.
        if (Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix).TotalSeconds > 0)
        {
            isMove = false;
            btnMove.SetActive(true);
            moveItem.gameObject.transform.localPosition = moveItem.GetComponent<TweenPosition>().to;
        }
        else
        {
            moveItem.gameObject.transform.localPosition = moveItem.GetComponent<TweenPosition>().from;
            isMove = true;
            btnMove.SetActive(false);
        }
        // The panel position and isMove are set before redraw so that the arrow sprite matches
        // them.
        base.show();
        redraw();
    }

    void redraw()
    {
        redrawUserGrid();
        redrawTheBtnBg();
        redrawTheTimeGrid();
        
        timeTitle.text = "决赛日期 ："+Proxy.pvpCountdownTipProxy.getTheCompetitionTimeForMatchBoard(true);
    }


    private void redrawTheTimeGrid()
    {

        timeInfoList.Clear();
        // Columns get 8, 4, 2 and 2 time labels for rounds 1 to 4, and each label repeats that
        // round's time text.
        for (int i = 0; i < 8; i++)
        {
            timeInfoList.Add(new StringItemVo(Proxy.pvpCountdownTipProxy.getTheCompetitionTime(1, false)));
        }
        // Flushing must come before the next Clear because all time grids read the same list.
        timeGrid.flushData();
        timeInfoList.Clear();
        for (int i = 0; i < 4; i++)
        {
            timeInfoList.Add(new StringItemVo(Proxy.pvpCountdownTipProxy.getTheCompetitionTime(2, false)));
        }
        timeGrid1.flushData();
        timeInfoList.Clear();
        for (int i = 0; i < 2; i++)
        {
            timeInfoList.Add(new StringItemVo(Proxy.pvpCountdownTipProxy.getTheCompetitionTime(3, false)));
        }
        timeGrid2.flushData();

        timeInfoList.Clear();
        for (int i = 0; i < 2; i++)
        {
            timeInfoList.Add(new StringItemVo(Proxy.pvpCountdownTipProxy.getTheCompetitionTime(4, false)));
        }
        timeGrid3.flushData();
    }

    void redrawTheBtnBg()
    {
        arrow.spriteName = isMove ? "btnRight" : "btnLeft";
    }


    /// <summary>
    /// Fills each round column to a fixed size: a round with 5 matches yields 5 real cells plus 3
    /// placeholders. A placeholder has no players and two zero scores, so its cell shows no lines
    /// and blank users. A round missing from infoList gets placeholders only. If a round has more
    /// matches than its column size, the padding loop does not run.
    /// </summary>
    void redrawUserGrid()
    {
        userList.Clear();
        // infoList.Count >= 1 stands for round 1 being present, which relies on the round keys
        // starting at 1.
        if (Proxy.matchBoardTipProxy.infoList.Count >= 1)
        {
            foreach (var item in Proxy.matchBoardTipProxy.infoList[1])
            {
                userList.Add(new MatchBoardItemVo(item));
            }
            for (int i = 0; i < 8 - Proxy.matchBoardTipProxy.infoList[1].Count; i++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        else
        {
            for (int k = 0; k < 8; k++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        userGrid.flushData();
        userList.Clear();
        if (Proxy.matchBoardTipProxy.infoList.Count >= 2)
        {
            foreach (var item in Proxy.matchBoardTipProxy.infoList[2])
            {
                userList.Add(new MatchBoardItemVo(item));
            }
            for (int i = 0; i < 4 - Proxy.matchBoardTipProxy.infoList[2].Count; i++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        else
        {
            for (int k = 0; k < 4; k++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        userGrid1.flushData();
        userList.Clear();
        if (Proxy.matchBoardTipProxy.infoList.Count >= 3)
        {
            foreach (var item in Proxy.matchBoardTipProxy.infoList[3])
            {
                userList.Add(new MatchBoardItemVo(item));
            }
            for (int i = 0; i < 2 - Proxy.matchBoardTipProxy.infoList[3].Count; i++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        else
        {
            for (int k = 0; k < 2; k++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        userGrid2.flushData();
        userList.Clear();
        if (Proxy.matchBoardTipProxy.infoList.Count >= 4)
        {
            foreach (var item in Proxy.matchBoardTipProxy.infoList[4])
            {
                userList.Add(new MatchBoardItemVo(item));
            }
            for (int i = 0; i < 1 - Proxy.matchBoardTipProxy.infoList[4].Count; i++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        else
        {
            for (int k = 0; k < 1; k++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        userGrid3.flushData();
        userList.Clear();
        // The fifth cell shows the winner of the first round-4 match as a one-player match. That
        // cell draws the player on the left and a blank on the right. When no uid equals winUser,
        // the cell gets no players.
        if (Proxy.matchBoardTipProxy.infoList.Count >= 4)
        {
            var enumerator = Proxy.matchBoardTipProxy.infoList[4].GetEnumerator();
            // An empty round-4 list yields one placeholder, since 1 minus 0 is 1.
            if (!enumerator.MoveNext())
            {
                for (int i = 0; i < 1 - Proxy.matchBoardTipProxy.infoList[4].Count; i++)
                {
                    CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                    temp.gameScore.Add(0);
                    temp.gameScore.Add(0);
                    userList.Add(new MatchBoardItemVo(temp));
                }
            }
            else
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                if (enumerator.Current.winUser.Equals(enumerator.Current.userList[0].uid))
                {
                    temp.userList.Add(enumerator.Current.userList[0]);
                }
                else if (enumerator.Current.winUser.Equals(enumerator.Current.userList[1].uid))
                {
                    temp.userList.Add(enumerator.Current.userList[1]);
                }
                userList.Add(new MatchBoardItemVo(temp));
            }
        }
        else
        {
            for (int k = 0; k < 1; k++)
            {
                CompetitionMatchMapSingle temp = new CompetitionMatchMapSingle();
                temp.gameScore.Add(0);
                temp.gameScore.Add(0);
                userList.Add(new MatchBoardItemVo(temp));
            }
            
        }
        userGrid4.flushData();
    }
    /// <summary>
    /// After the base hide, the view's GameObject is destroyed, and its isInit flag and grid
    /// bindings go with it.
    /// </summary>
    public override void hide()
    {
        base.hide();
        GameObject.Destroy(gameObject);
    }
}
