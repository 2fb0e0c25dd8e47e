/// <summary>
/// List renderer for one buff icon. updateData hides the row when the data is not a
/// BattleBuffItemVo and otherwise shows it with that sprite. reset sets only the icon's alpha.
/// </summary>
public class BattleBuffItem : BaseItemRender
{
	public UISprite icon;
	
	private bool isInit = false;

	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"icon"}, string.Empty);
	}
	
	private void Awake()
	{
		init();
	}
	
	public override void updateData(System.Object data)
	{
		base.updateData(data);
		init();
		
		var battleBuffItemVo = data as BattleBuffItemVo;
		if (battleBuffItemVo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
		
		base.gameObject.SetActive(true);
		
		icon.spriteName = battleBuffItemVo.icon;
	}
	
	public void reset(float alphaValue)
	{
		icon.alpha = alphaValue;
	}
}
