/// <summary>
/// Sends a hero id with IsUseUniversal and IsQuick flags under HeroAwakeLevelUp; the capitalised
/// arguments map one to one onto same-named fields of a new request.
/// </summary>
public class HeroAwakeLevelUpRqst : BaseRqst
{
	public HeroAwakeLevelUpRqst(int HeroId, bool IsUseUniversal, bool IsQuick) : base(protocol.MSG.HeroAwakeLevelUp)
	{
		request = new protocol.Request();
		protocol.HeroAwakeLevelUpRequest heroAwakeLevelUpRequest = new protocol.HeroAwakeLevelUpRequest();
		heroAwakeLevelUpRequest.HeroId = HeroId;
		heroAwakeLevelUpRequest.IsUseUniversal = IsUseUniversal;
		heroAwakeLevelUpRequest.IsQuick = IsQuick;
		request.heroAwakeLevelUpRequest = heroAwakeLevelUpRequest;
	}
}
