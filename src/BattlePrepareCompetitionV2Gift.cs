/// <summary>
/// Rank range from FromRank to ToRank, paired with a gift id.
/// </summary>
public class BattlePrepareCompetitionV2Gift
{
	public int FromRank;
	public int ToRank;
	public int GiftId;
}
