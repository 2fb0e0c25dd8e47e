/*
 * Shows one battle result as an icon whose sprite name is built from the result type's enum name.
 */
using UnityEngine;
using protocol;

public class BattleDataResultItemVo
{
	
	public string icon;
	
	public BattleDataResultItemVo(BATTLE_RESULT_TYPE battleResultType)
	{
		// For example, a type named X gives the sprite score_tb_X.
		icon=string.Format("score_tb_{0}",battleResultType.ToString());
	}
	
}

public class BattleDataResultItem : BaseItemRender {
	
	public UISprite icon;
	
	/// <summary>
	/// init runs initItem once, whether Awake or updateData comes first. Subclasses override
	/// initItem to bind extra widgets.
	/// </summary>
	private bool isInit;
	
	protected void init()
	{
		if (isInit)
			return;
		isInit = true;
		
		initItem();	
	}
	
	protected virtual void initItem()
	{
		Utils.setUiItemWithSameName(this, new string[]{"icon"});
	}
	
	private void Awake()
	{
		init();
	}
	
	public override void updateData (object data)
	{
		base.updateData(data);
		init();
		BattleDataResultItemVo battleDataResultItemVo=data as BattleDataResultItemVo;
		
		if(battleDataResultItemVo==null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);
		
		icon.spriteName=battleDataResultItemVo.icon;
	}
}
