/*
 * State for the medal purchase tip: page or slot purchase, slot id, and page costs parsed at init
 * from a '|'-separated config string, diamonds first, coins second.
 */
using UnityEngine;

public enum MedalAdornTipEnum {
	page,
	adorn,
}

public class MedalAdornTipProxy : UIProxy<MedalAdornTipView> {
	public MedalAdornTipEnum medalAdornTipEnum;
	public int id;

	public int openPageCoinCost;
	public int openPageDiamCost;
	
	public MedalAdornTipProxy() {

	}

	protected override void init() {
		base.init();
		string valStr = BaseData.VariableBaseMap[25].stringValue;
		string[] valStrs = valStr.Split('|');
		openPageDiamCost = int.Parse(valStrs[0]);
		openPageCoinCost = int.Parse(valStrs[1]);
	}

	public void show(MedalAdornTipEnum medalAdornTipEnum, int id) {
		this.medalAdornTipEnum = medalAdornTipEnum;
		this.id = id;
		show();
	}

	public void show(MedalAdornTipEnum medalAdornTipEnum) {
		show(medalAdornTipEnum, 0);
	}

	/// <summary>
	/// True only for a slot with MType -1 while the user's level is still below its Lv.
	/// </summary>
	public bool isQzBuy() {
		MedalAdornBaseVo vo = BaseData.MedalAdornBaseMap[id];
		return vo.MType == -1 && Model.userVo.commonUser.level < vo.Lv;
	}
}
