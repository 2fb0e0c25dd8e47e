/// <summary>
/// Pairs a battle sound's enum and name with a default on/off state and volume. The constructor
/// leaves the custom pair at false and 0.
/// </summary>
public class BattleAudioVo
{
	public BattleAudioEnum audioEnum;
	public string audioName;
	
	public bool defeaultIsOpen;
	public bool customIsOpen;
	
	public float defeaultVolume;
	public float customVolume;
	
	public BattleAudioVo(BattleAudioEnum audioEnum, string audioName, bool defeaultIsOpen, float defeaultVolume)
	{
		this.audioEnum = audioEnum;
		this.audioName = audioName;
		this.defeaultIsOpen = defeaultIsOpen;
		this.defeaultVolume = defeaultVolume;
	}
}
