/*
 * Precomputes the text, reached flags and colours for one rank reward from two current/target
 * pairs.
 */
using protocol;
using UnityEngine;

public class BattleRankRewardItemVo : BaseRewardItemVo
{
    public string labCondition;
    public string labScore;
    public bool conditionReach;

    public bool scoreReach;
    public Color scoreColor;
    public Color conditionColor;

    /// <summary>
    /// Each pair becomes "cur/max" text and counts as reached when cur &gt;= max. For example 7 and
    /// 10 give "7/10", not reached and white, while 10 and 10 give "10/10", reached and green.
    /// </summary>
    public BattleRankRewardItemVo(CommonItem commonItem, int curScore, int maxScore, int curCondition, int maxCondition)
    {
        // With no item, a placeholder icon name and an empty count are used instead of the item's
        // data.
        if (commonItem == null)
        {
            this.icon = "unknow";
            this.labCount = string.Empty;
        }
        else
        {
            init(commonItem);
        }

        labScore = string.Format("{0}/{1}", curScore, maxScore);
        scoreReach = curScore >= maxScore;
        scoreColor = scoreReach ? Utils.hexToColor("00ff30") : Color.white;

        labCondition = string.Format("{0}/{1}", curCondition, maxCondition);
        conditionReach = curCondition >= maxCondition;
        conditionColor = conditionReach ? Utils.hexToColor("00ff30") : Color.white;
    }
}
