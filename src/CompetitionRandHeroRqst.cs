/// <summary>
/// Sends one protocol.ITEM_TYPE value under CompetitionRandHero, wrapped in its request type inside
/// a new protocol.Request.
/// </summary>
public class CompetitionRandHeroRqst : BaseRqst
{
	public CompetitionRandHeroRqst(protocol.ITEM_TYPE itemType) : base(protocol.MSG.CompetitionRandHero)
	{
		request = new protocol.Request();
		protocol.CompetitionRandHeroRequest competitionRandHeroRequest = new protocol.CompetitionRandHeroRequest();
		competitionRandHeroRequest.itemType = itemType;
		request.competitionRandHeroRequest = competitionRandHeroRequest;
	}
}
