using protocol;

/// <summary>
/// The achievement screen opened from the lobby. The lobby asks for the player's achievements as it
/// opens it; UserProxy stores the reply in Model.achievement2Vo, and this proxy, listening after it,
/// redraws the screen.
/// </summary>
public class Achievement2Proxy : UIProxy<Achievement2View>
{
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.AchievementLevelList, onAchievementLevelList, 1);
    }

    private void onAchievementLevelList(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }
}
