
/*
 * Shows one BattleRankRewardItemVo in a reward cell: the inherited icon, a condition progress
 * label and an optional score progress label, each with a reached marker. initItem looks up the
 * child widgets by name under "score", "condition" and the root. updateData hides the cell for
 * anything that is not that VO type.
 */
using UnityEngine;
public class BattleRankRewardItem : BaseRewardItem
{
    public UILabel labCondition;
    public UILabel labScore;
    public GameObject score;
    public GameObject reach;
    public GameObject scoreReach;

    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { 
                        "labScore",
		                "scoreReach"
                    }, "score");

        Utils.setUiItemWithSameName(this, new string[] { 
                        "labCondition",
		                "reach"
                    }, "condition");

        Utils.setUiItemWithSameName(this, new string[] { 
		                "score"
                    }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        BattleRankRewardItemVo battleRankRewardItemVo = data as BattleRankRewardItemVo;
        if (battleRankRewardItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        labCondition.text = battleRankRewardItemVo.labCondition;
        labCondition.color = battleRankRewardItemVo.conditionColor;
        reach.SetActive(battleRankRewardItemVo.conditionReach);

        icon.spriteName = battleRankRewardItemVo.icon;

        // The score widgets are touched only when the score child was found, so a cell without it
        // shows just the condition row.
        if (score != null)
        {
            labScore.text = battleRankRewardItemVo.labScore;
            labScore.color = battleRankRewardItemVo.scoreColor;
            scoreReach.SetActive(battleRankRewardItemVo.scoreReach);
        }
    }
}
