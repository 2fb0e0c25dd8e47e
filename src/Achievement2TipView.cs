/*
 * Lists achievements in a scrolling grid: Awake binds the grid to achievementList once, and each
 * show or redraw refills that same list from the achievement model and flushes the grid.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The achievements of the category in Achievement2TipProxy.type, each with its goal.
/// </summary>
public class Achievement2TipView : UIBaseView
{
    public GameObject btnClose;
    public UIScrollView achievementItems;
    public DataGroup achievementGrid;
    public List<AchievementRewardItemVo> achievementList = new List<AchievementRewardItemVo>();

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "achievementItems" });
        Utils.setUiItemWithSameName(this, new string[] { "achievementGrid" }, "achievementItems");
        // The grid keeps this list instance, so redraw clears and refills it rather than replacing
        // it.
        achievementGrid.init(achievementList, typeof(BaseAchievement2Item));
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        Proxy.achievement2TipProxy.hide();
    }

    public override void show()
    {
        base.show();
        redraw();
    }

    public void redraw()
    {
        // The loop below reads commonAchievement3ListCopy, so this call comes first.
        Model.achievement2Vo.setAchievementTipList();
        achievementList.Clear();
        foreach (protocol.CommonAchievement item in Model.achievement2Vo.commonAchievement3ListCopy)
        {
            achievementList.Add(new AchievementRewardItemVo(item.achievementId));
        }
        achievementGrid.flushData();
        // Scrolls back to the list's start after its content changes.
        achievementItems.ResetPosition();
    }
}
