/*
 * Popup listing every warehouse config that can be donated. Each entry's own button sends the
 * donation. The list comes only from static config data, not from server state, and is rebuilt on
 * each show.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class ArmyDepotListPanel : MonoBehaviour
{
	public GameObject btnClose;

	public DataGroup depotGrid;

	private bool isInit;

	public List<ArmyDepotListItemVo> depotList = new List<ArmyDepotListItemVo>();

	private void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		Utils.setUiItemWithSameName(this, new string[]
		{
			"depotGrid"
		}, "depotItems");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"btnClose"
		}, string.Empty);
		this.depotGrid.init(this.depotList, typeof(ArmyDepotListItem));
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
		this.redrawDepotGrid();
	}

	private void redrawDepotGrid()
	{
		this.depotList.Clear();
		// Walks all warehouse configs, skipping those with IsDonate 0. The order follows the
		// dictionary's enumeration.
		Dictionary<int, ArmyWarehouseBaseVo>.ValueCollection.Enumerator enumerator = BaseData.ArmyWarehouseBaseMap.Values.GetEnumerator();
		while (enumerator.MoveNext())
		{
			ArmyWarehouseBaseVo current = enumerator.Current;
			if (current.IsDonate == 0)
			{
				continue;
			}
			this.depotList.Add(new ArmyDepotListItemVo(current));
		}
		this.depotGrid.flushData();
	}
}
