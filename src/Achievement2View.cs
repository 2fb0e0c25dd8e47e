using UnityEngine;

/// <summary>
/// The achievement screen: the player's achievement level and the badges of each category, drawn
/// by the same panel as the profile's achievement tab. Clicking a badge lists its category.
/// </summary>
public class Achievement2View : ModuleBaseView
{
    public GameObject btnBack;
    public UserAchievementPanel userAchievementPanel;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "userAchievementPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "btnBack" });
        UIEventListener.Get(btnBack).onClick = onClickBack;
    }

    private void onClickBack(GameObject go)
    {
        Proxy.achievement2Proxy.hide();
    }

    public override void show()
    {
        base.show();
        userAchievementPanel.show();
        wireItems();
    }

    public void redraw()
    {
        userAchievementPanel.redraw();
        wireItems();
    }

    private void wireItems()
    {
        foreach (BaseItemRender item in userAchievementPanel.dataGroup.views)
        {
            UIEventListener.Get(item.gameObject).onClick = onClickItem;
        }
    }

    private void onClickItem(GameObject go)
    {
        UserAchievementItemVo vo = go.GetComponent<BaseItemRender>().data as UserAchievementItemVo;
        if (vo == null)
        {
            return;
        }
        Proxy.achievement2TipProxy.type = BaseData.AchievementBaseMap[vo.achievementId].Type;
        Proxy.achievement2TipProxy.show();
    }
}
