/*
 * Draws the army supplies tab: the donation item grid, the reward box grid, the weekly
 * contribution progress bar and the army's weekly total and rank. Each `redraw` rebuilds the two
 * bound lists and flushes their groups. It then recomputes the labels from `Model.armyVo` and the
 * base data maps. `init` must run before any redraw, because it binds the UI fields and the data
 * groups.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ArmyNewGoodPanel : MonoBehaviour
{
    public List<ArmyGoodItemVo> armyGoodItemList = new List<ArmyGoodItemVo>();
    public List<ArmyBoxItemVo> armyBoxItemList = new List<ArmyBoxItemVo>();
    public UISprite progressBar;
    public UISprite smallProgress;
    public DataGroup tabBoxGroup;
    public DataGroup tabItemGroup;
    public UILabel weeklabel;
    public UILabel weekRanklabel;
    public UILabel itemLabel;
    public UILabel theNumLabel;
    private bool isInit;


    public void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[]{"tabBoxGroup", "tabItemGroup", "weeklabel","weekRanklabel"}, string.Empty);
        // Both progress-related pairs are searched under the child named "progress".
        Utils.setUiItemWithSameName(this, new string[] { "progressBar","theNumLabel" }, "progress");
        Utils.setUiItemWithSameName(this, new string[] { "smallProgress", "itemLabel" }, "progress");
        tabBoxGroup.init(armyBoxItemList, typeof(ArmyBoxItem));
        tabItemGroup.init(armyGoodItemList, typeof(ArmyGoodItem));
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        gameObject.SetActive(true);
        redraw();
    }

    public void  redraw()
    {
        redrawGoodItemList();
        redrawBoxItemList();
        redrawProgressBar();
        redrawArmyRank();
    }
    /// <summary>
    /// A weekly army contribution of 0 shows a "no rank" text in place of the rank number.
    /// </summary>
    private void redrawArmyRank()
    {
        weeklabel.text =string.Format("军队总贡献点：{0}",Model.armyVo.armyWeekDevoteValue);
        if (Model.armyVo.armyWeekDevoteValue == 0)
        {
            weekRanklabel.text = "军队贡献排名：" + "无排名";
        }
        else
        {
            weekRanklabel.text =string.Format( "军队贡献排名：{0}",Model.armyVo.armyRank);;
        }
    }
    /// <summary>
    /// The fill fraction is the personal weekly contribution divided by the `NeedDevote` of the
    /// last entry in `DevoteAwardBaseMap`. The number label then slides along the bar as -450 +
    /// 1000 × fraction. For example, 300 of 1000 gives 0.3 and x = -150. Past 1 the label is pinned
    /// at x = 450.
    /// </summary>
    private void redrawProgressBar()
    {
        // The float cast keeps this from being integer division, which would give 0 below the top
        // threshold.
        var percent = (float) Model.armyVo.weekDeviteValue / BaseData.DevoteAwardBaseMap.Last().Value.NeedDevote;
        progressBar.fillAmount = percent;
        theNumLabel.text = Model.armyVo.weekDeviteValue.ToString();

        if (percent > 1)
        {
            theNumLabel.gameObject.transform.localPosition= new Vector3(450, 0, 0);
        }
        else
        {
            theNumLabel.gameObject.transform.localPosition = new Vector3(-450 + 1000 * percent, 0, 0);
        }
    }

    /// <summary>
    /// Creates one box item per reward state, in the model's order.
    /// </summary>
    private void redrawBoxItemList()
    {
        armyBoxItemList.Clear();
        for (int i = 0; i < Model.armyVo.rewardStateList.Count; i++)
        {
            armyBoxItemList.Add(new ArmyBoxItemVo(Model.armyVo.rewardStateList[i]));
        }
        tabBoxGroup.flushData();
    }

    /// <summary>
    /// Always produces exactly 8 items, for ids 1 to 8. An id missing from `devoteNumList` is shown
    /// with a count of 0.
    /// </summary>
    private void redrawGoodItemList()
    {
        armyGoodItemList.Clear();
        for (int i = 0; i < 8; i++)
        {
            var com = new protocol.CommonDevoteNum();
            if (Model.armyVo.devoteNumList.Find(x => x.id == i+1) != null)
            {
                com.id = Model.armyVo.devoteNumList.Find(x => x.id == i+1).id;
                com.num = Model.armyVo.devoteNumList.Find(x => x.id == i+1).num;
                armyGoodItemList.Add(new ArmyGoodItemVo(com));
            }
            else
            {
                com.id = i+1;
                com.num = 0;
                armyGoodItemList.Add(new ArmyGoodItemVo(com));
            }
        }
        // Id 9 is kept out of the grid and shown instead as "count/LimitNum" with a matching small
        // bar. For example, 3 of 10 gives "3/10" and a fill of 0.3.
        if (Model.armyVo.devoteNumList.Find(x => x.id == 9) != null)
        {
            itemLabel.text = string.Format("{0}/{1}",Model.armyVo.devoteNumList.Find(x => x.id == 9).num,
                                           BaseData.ArmyGoodBaseMap[9].LimitNum);
            smallProgress.fillAmount = (float) Model.armyVo.devoteNumList.Find(x => x.id == 9).num/
                                       BaseData.ArmyGoodBaseMap[9].LimitNum;
        }
        else
        {
            itemLabel.text = string.Format("{0}/{1}", 0,
                                           BaseData.ArmyGoodBaseMap[9].LimitNum);
            smallProgress.fillAmount = 0f/
                                       BaseData.ArmyGoodBaseMap[9].LimitNum;
        }
        tabItemGroup.flushData();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
