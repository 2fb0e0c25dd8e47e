/*
 * Popup listing one dice-earning row for every id in ChessboardDiceBaseMap, built fresh on each
 * redraw from config and the proxy's latest info response, plus a tip for the daily login dice.
 */
using System.Collections.Generic;
using UnityEngine;
public class ChessboardDiceGetPanel : MonoBehaviour
{
	public UILabel labTip;
	public GameObject btnClose;
	public DataGroup getGrid;
	private bool isInit;
	public List<ChessboardDiceGetItemVo> getList = new List<ChessboardDiceGetItemVo>();
	private void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		Utils.setUiItemWithSameName(this, new string[]
		{
			"labTip"
		}, "tip");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"getGrid"
		}, "getItems");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnClose"
		}, string.Empty);
		// Binds the grid to getList once, so later redraws refill that list in place.
		this.getGrid.init(this.getList, typeof(ChessboardDiceGetItem));
		UIEventListener.Get(this.btnClose).onClick = new UIEventListener.VoidDelegate(this.onClickClose);
	}
	private void onClickClose(GameObject go)
	{
		this.hide();
	}
	private void Awake()
	{
		this.init();
	}
	public void show()
	{
		// show may run before Awake while the panel is inactive, so binding is done here too.
		this.init();
		base.gameObject.SetActive(true);
		this.redraw();
	}
	public void hide()
	{
		base.gameObject.SetActive(false);
	}
	public void redraw()
	{
		this.redrawGetGrid();
		this.redrawTip();
	}
	private void redrawGetGrid()
	{
		this.getList.Clear();
		foreach (int id in BaseData.ChessboardDiceBaseMap.Keys)
		{
			this.getList.Add(new ChessboardDiceGetItemVo(id));
		}
		this.getGrid.flushData();
	}
	private void redrawTip()
	{
		// Entry 101 must exist in ChessboardDiceBaseMap, or the lookup throws.
		this.labTip.text = string.Format("每日首次上线送{0}颗骰子", BaseData.ChessboardDiceBaseMap[101].DiceNum);
	}
}
