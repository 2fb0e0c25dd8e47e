/*
 * Shows a player's battle record in two grids built from the user proxy's score response. redraw
 * first sorts the response list in place into the order of showTypes, then fills dataList with
 * every listed battle type and scoreList with the same entries minus ALL, and flushes each grid.
 * Each step returns early while the response is null, leaving the grids as they were. init binds
 * both grids to their lists once, guarded by isInit, so Awake and show can both call it.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

 /**
 * 战绩信息
 */

public class UserScorePanel : MonoBehaviour {

	public DataGroup scoreGrid;  
	public DataGroup dataGrid;  
	private bool     isInit;

	public List<UserScoreDataItemVo> dataList = new List<UserScoreDataItemVo>();
	public List<UserScoreItemVo> scoreList = new List<UserScoreItemVo>();
	/// <summary>
	/// Serves as both the filter and the sort order; a type absent here is skipped by both grids.
	/// </summary>
	List<BATTLE_TYPE> showTypes = new List<BATTLE_TYPE>{
		BATTLE_TYPE.ALL,
		BATTLE_TYPE.ONE_VS_ALL,
		BATTLE_TYPE.DESTROY,
		BATTLE_TYPE.ONE_VS_ONE,
		BATTLE_TYPE.RANK_BATTLE,
		BATTLE_TYPE.STRONG_HOLD,
		BATTLE_TYPE.ORE_CAR,
		BATTLE_TYPE.MAX_RANK,
	};

	void init()
	{
		if (isInit)
			return;
		isInit = true;
        
		Utils.setUiItemWithSameName(this, new[]{"scoreGrid"}, "scoreItems/score");
		Utils.setUiItemWithSameName(this, new[]{"dataGrid"}, "scoreItems/data");
		
		dataGrid.init(dataList, typeof(UserScoreDataItem));
		scoreGrid.init(scoreList, typeof(UserScoreItem));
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
		sortScore();
		redrawDataGrid();
		redrawScoreGrid();
	}
	void sortScore()
	{
		var response = Proxy.userProxy.userInfoScoreResponse;
		if (response == null)
			return;
		//排序
		response.list.Sort((a, b) =>
		{
			// IndexOf gives -1 for types not in showTypes, so those sort ahead of listed ones;
			// equal types return 0 and List.Sort is not stable, so their relative order may
			// change.
			int index1 = showTypes.IndexOf(a.battleType);
			int index2 = showTypes.IndexOf(b.battleType);
			if (index1 != index2)
				return index1.CompareTo(index2);
			return 0;
		});
	}
	void redrawDataGrid()
	{
		var response = Proxy.userProxy.userInfoScoreResponse;
        if (response == null)
            return;
		dataList.Clear();
		for (int i = 0; i < response.list.Count; i++)
		{
			var info = response.list[i];
			if (!showTypes.Contains(info.battleType))
				continue;
			dataList.Add(new UserScoreDataItemVo(info));
		}
		dataGrid.flushData();
	}
	void redrawScoreGrid()
	{
		var response = Proxy.userProxy.userInfoScoreResponse;
        if (response == null)
            return;
		scoreList.Clear();
		for (int i = 0; i < response.list.Count; i++)
		{
			var info = response.list[i];
			if (!showTypes.Contains(info.battleType))
				continue;
			if (info.battleType == BATTLE_TYPE.ALL)
				continue;
			scoreList.Add(new UserScoreItemVo(info));
		}
		scoreGrid.flushData();
	}
}
