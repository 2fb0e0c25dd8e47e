/*
 * Extends the result icon with a line of text taken from the proxy's resultDescribes, for use in
 * the tip panel.
 */
using UnityEngine;
using protocol;

public class BattleDataResultTipItemVo: BattleDataResultItemVo
{
	
	public string labResult;
	
	public BattleDataResultTipItemVo(BATTLE_RESULT_TYPE battleResultType) : base(battleResultType)
	{
		// The enum's int value must be a valid index into resultDescribes. The name and the
		// description are each wrapped in an NGUI color tag closed by [-].
		string[] strs=Proxy.battleDataProxy.resultDescribes[(int)battleResultType];
		labResult=
			string.Format("[282828]{0}[-][01405d]{1}[-]",
			              strs[0],
			              strs[1]
			              );
	}
	
}

public class BattleDataResultTipItem : BattleDataResultItem {

	public UILabel labResult;
	
	protected override void initItem()
	{
		base.initItem();
		
		Utils.setUiItemWithSameName(this, new string[]{"labResult"});
	}
	
	public override void updateData (object data)
	{
		// The base call already sets the active state and the icon; this method adds only the
		// text.
		base.updateData(data);
		init();
		BattleDataResultTipItemVo battleDataResultTipItemVo=data as BattleDataResultTipItemVo;
		
		if(battleDataResultTipItemVo==null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);
		
		labResult.text=battleDataResultTipItemVo.labResult;
	}
	
}
