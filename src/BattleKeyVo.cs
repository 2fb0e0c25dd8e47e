/// <summary>
/// Holds one battle key binding; getKeyCode returns customKeyCode unless it is KeyCode.None, its
/// default value, in which case defaultKeyCode is used.
/// </summary>
public class BattleKeyVo
{
	public BattleKeyEnum keyEnum;
	
	public string keyName;
	
	public UnityEngine.KeyCode defaultKeyCode;
	
	public UnityEngine.KeyCode customKeyCode;

	public BattleKeyVo(BattleKeyEnum keyEnum, string keyName, UnityEngine.KeyCode defaultKeyCode)
	{
		this.keyEnum = keyEnum;

		this.keyName = keyName;

		this.defaultKeyCode = defaultKeyCode;
	}
	
	public UnityEngine.KeyCode getKeyCode()
	{
		return customKeyCode == UnityEngine.KeyCode.None ? defaultKeyCode : customKeyCode;
	}
}
