/// <summary>
/// Renders one chat line in a grid. Data that is not a BattleChatInfoItemVo hides the row;
/// otherwise the prebuilt, colour-tagged text is copied into the label.
/// </summary>
public class BattleChatInfoItem : BaseItemRender
{
	public UILabel labContent;
	
	private bool isInit = false;

	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{"labContent"}, string.Empty);
	}
	
	private void Awake()
	{
		init();
	}

	public override void updateData(System.Object data)
	{
		base.updateData(data);
		init();

		var battleChatInfoItemVo = data as BattleChatInfoItemVo;
		if (battleChatInfoItemVo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);
		
		labContent.text = battleChatInfoItemVo.labContent;
	}
}
