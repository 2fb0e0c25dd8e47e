/*
 * Turns one server match record into the flags a bracket cell needs. The player and score lists
 * are copied. Each side gets a back-line flag when that player slot exists, and a front line only
 * when that player's uid matches a non-empty winUser.
 */
using System;
using System.Collections.Generic;
using protocol;
/// <summary>
/// 个人赛赛程表
/// </summary>
public class MatchBoardItemVo
{
    public List<FinalUserInfo> userList = new List<FinalUserInfo>(); //因为这个对象是比赛的所有信息,所以比赛的人员一定有2人
    public List<int> gameScore;
    public string winUser; //如果不是完赛的话,比分和胜利者就是0
    /// <summary>
    /// 左边是否有连线
    /// </summary>
    public bool lineLeft;

    /// <summary>
    /// 右边是否有连线
    /// </summary>
    public bool lineRight;

    public bool lineLeftBack;
    public bool lineRightBack;

    /// <summary>
    /// Example: with two players and winUser equal to userList[1].uid, lineRight, lineLeftBack and
    /// lineRightBack are true and lineLeft is false. With an empty winUser both back lines are on
    /// and neither front line is.
    /// </summary>
    public MatchBoardItemVo(CompetitionMatchMapSingle competitionMatchMapSingle)
    {
        userList = new List<FinalUserInfo>(competitionMatchMapSingle.userList);
        winUser = competitionMatchMapSingle.winUser;
        gameScore = new List<int>(competitionMatchMapSingle.gameScore);
        lineLeft = false;
        lineRight = false;
        lineLeftBack = false;
        lineRightBack = false;
        if (userList != null)
        {
            if (userList.Count > 0)
            {
                if (winUser.Equals(userList[0].uid) && !String.IsNullOrEmpty(winUser) && !String.IsNullOrEmpty(userList[0].uid))
                {
                    lineLeft = true;
                    lineLeftBack = true;
                }
                else
                {
                    lineLeftBack = true;
                }
            }
            else
            {
                lineLeft = false;
                lineLeftBack = false;
            }
            // A match with one player, such as the final winner cell built by the board, leaves
            // both right-side flags false.
            if (userList.Count > 1)
            {
                if (winUser.Equals(userList[1].uid) && !String.IsNullOrEmpty(winUser) && !String.IsNullOrEmpty(userList[1].uid))
                {
                    lineRight = true;
                    lineRightBack = true;
                }
                else
                {

                    lineRightBack = true;
                }
            }
            else
            {
                lineRight = false;
                lineRightBack = false;
            }
        }
        else
        {
            lineLeft = false;
            lineRight = false;
            lineLeftBack = false;
            lineRightBack = false;
        }

    }

}
