/// <summary>
/// Shared fields the reward tip reads: reward id, level, score, score change, titles.
/// </summary>
public class AchievementReawrdTipProxy : UIProxy<AchievementRewardTipView>
{
    public int rewardId = 0;
    public int levelId = 0;
    public int score = 0;
    public int scoreVariance = 0;
    public string levelTitle;
    public int expTitle = 0;
}
