/*
 * Holds the shared state for the battle data screens. This covers the current action mode and the
 * per-uid lists of players already befriended, liked or reported. It also holds the report flow's
 * target and its chosen reasons. The report panel and its items read selectedReports, and
 * selectReport redraws the report grid after each change.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleDataProxy : UIProxy<BattleDataView> 
{

	public BattleDataState currentState;	
	public BattleDataViewState currentViewState;
	public bool bFromRecent;
	/// <summary>
	/// Indexed by the int value of BATTLE_RESULT_TYPE, with each entry holding a name and a
	/// description. resultScore lines up with it by position, and each has 12 entries.
	/// </summary>
	public string[][] resultDescribes={
		new string[]{"超神：","连杀7人以上且中途未死亡"},
		new string[]{"雷神：","用手雷将敌人炸死"},
		new string[]{"夺旗：","成功夺取过旗子"},
		new string[]{"杀神：","全场消灭敌人最多"},
		new string[]{"生存：","全场死亡次数最少"},
		new string[]{"坦克爸爸：","全场承受伤害最多"},
		new string[]{"最高伤害：","全场伤害最高"},
		new string[]{"据点王：","成功夺取最多次据点"},
		new string[]{"战争英雄：","成功摧毁敌方碉堡"},
		new string[]{"补给英雄：","成功获得水晶矿"},
		new string[]{"矿场霸主：","成功摧毁敌方矿车"},
		new string[]{"助攻王：","全场助攻最多"}
	};
	public int[] resultScore={5,3,8,5,5,5,5,5,10,10,20,5};

	public List<string> addedFriendList=new List<string>();
	public List<string> thumbUpedList=new List<string>();
	public List<string> reportedList=new List<string>();
	
	public string currentReportUID;
	public List<int> selectedReports=new List<int>();
	
	public void initList()
	{
		addedFriendList.Clear();
		thumbUpedList.Clear();
		reportedList.Clear();
	}
	
	public void startReport(string uid)
	{
		currentReportUID=uid;
		selectedReports.Clear();
		selectedReports.Add(0);
		view.battleDataReportPanel.show();
	}
	
	public void selectReport(int index)
	{
		if (selectedReports.Contains(index))
		{
			selectedReports.Remove(index);
			view.battleDataReportPanel.redrawReportGrid();
		}else{
			// Adding a fourth reason is refused with a tip, and the grid is not redrawn.
			if (selectedReports.Count>=3)
			{
				Proxy.textTipProxy.addText("最多选三项");
			}else
			{
				selectedReports.Add(index);
				view.battleDataReportPanel.redrawReportGrid();
			}
		}
		
	}
	
}
