/// <summary>
/// Sends one capitalised Id field under CompetitionV2Award, wrapped in its request type on a new
/// protocol.Request.
/// </summary>
public class CompetitionV2AwardRqst : BaseRqst
{
	public CompetitionV2AwardRqst(int Id) : base(protocol.MSG.CompetitionV2Award)
	{
		request = new protocol.Request();
		protocol.CompetitionV2AwardRequest competitionV2AwardRequest = new protocol.CompetitionV2AwardRequest();
		competitionV2AwardRequest.Id = Id;
		request.competitionV2AwardRequest = competitionV2AwardRequest;
	}
}
