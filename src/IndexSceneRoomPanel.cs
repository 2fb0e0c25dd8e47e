/*
 * Shows a panel of battle-mode items in a scrollable grid. init runs once to wire UI references
 * and click handlers. Each show calls redraw, which refills roomList, refreshes the grid and
 * updates the scroller bounds. Left and right buttons page the scroller, and close deactivates the
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

/**
 * 场景列表
 * */
public class IndexSceneRoomPanel : MonoBehaviour
{
	public List<IndexSceneRoomItemVo> roomList = new List<IndexSceneRoomItemVo>(); 

	public GameObject btnClose;

	public GameObject btnRight;
	public GameObject btnLeft;

	public DataGroup roomGrid;

	public ScrollSwitch roomItems;

	/// <summary>
	/// Set by init so that Awake and show together wire references and listeners only once.
	/// </summary>
	private bool isInit=false;
	
	private List<protocol.BATTLE_TYPE> showBattleTypes = new List<protocol.BATTLE_TYPE> {
		protocol.BATTLE_TYPE.CLONE,
		protocol.BATTLE_TYPE.ONE_VS_ALL,
		protocol.BATTLE_TYPE.DESTROY,
		protocol.BATTLE_TYPE.ONE_VS_ONE,
		protocol.BATTLE_TYPE.RANK_BATTLE,
		protocol.BATTLE_TYPE.ORE_CAR,
		protocol.BATTLE_TYPE.STRONG_HOLD
	};
	
	private void init ()
	{
		if(isInit)
		{
			return;
		}

		isInit = true;

		Utils.setUiItemWithSameName(this,new string[]{"roomGrid"},"roomItems");

		Utils.setUiItemWithSameName(this,new string[]{"btnClose","roomItems"},"");
		Utils.setUiItemWithSameName(this,new string[]{"btnLeft","btnRight"},"btn");

		roomGrid.init(roomList,typeof(IndexSceneRoomItem));


		UIEventListener.Get(btnClose).onClick=onClickClose;
		UIEventListener.Get (btnLeft).onClick=onClickLeft;
		UIEventListener.Get (btnRight).onClick=onClickRight;

	}

	private void onClickClose(GameObject go)
	{
		hide();
	}

	private void onClickLeft(GameObject go)
	{
		roomItems.switchAdd();
	}

	private void onClickRight(GameObject go)
	{
		roomItems.switchMin();
	}

	void Awake()
	{
		init();
	}

	public void show()
	{
		init();
		gameObject.SetActive(true);
		redraw();
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}

	public void redraw()
	{
		redrawRoomGrid();
	}

	private void redrawRoomGrid()
	{
		// Cleared and refilled in place on each redraw, so repeated show calls give the same items
		// rather than adding more.
		roomList.Clear();
		for(int i=0;i<showBattleTypes.Count;i++)
		{
			roomList.Add(new IndexSceneRoomItemVo(showBattleTypes[i],false));
		}

		// These are appended after the seven flag-false entries, so the list ends with three
		// flag-true items, ten in total.
		roomList.Add(new IndexSceneRoomItemVo(protocol.BATTLE_TYPE.DESTROY,true));
		roomList.Add(new IndexSceneRoomItemVo(protocol.BATTLE_TYPE.RANK_BATTLE,true));
		roomList.Add(new IndexSceneRoomItemVo(protocol.BATTLE_TYPE.ORE_CAR,true));


		roomGrid.flushData();

		// Called after flushData so the scroller measures the refreshed items.
		roomItems.updateBounds();

	}
}
