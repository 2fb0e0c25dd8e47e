/// <summary>
/// The list of one achievement category; type is the category shown (AchievementBaseVo.Type).
/// </summary>
public class Achievement2TipProxy : UIProxy<Achievement2TipView>
{
    public int type;
}
