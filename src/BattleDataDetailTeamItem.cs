/*
 * Builds and renders one team's column of player rows from the battle record's rank lists. The vo
 * picks the uids for its team and gives each one a rank, and the item binds a grid of
 * BattleDataDetailItem to that list.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class BattleDataDetailTeamItemVo
{
	
	public List<BattleDataDetailItemVo> dataList=new List<BattleDataDetailItemVo>();
	
	public BattleDataDetailTeamItemVo(int tid)
	{
		dataList.Clear();
		List<string> uids;
		
		BATTLE_TYPE battleType =Model.battleRecordVo.battleRecord.battleType;
		// In this mode every player comes from rank list 1 and is split by position: team 1 takes
		// ranks 1-5 and team 2 takes ranks 6-10. With 7 uids, team 2 gets only ranks 6 and 7. Any
		// other tid stays empty.
		if(battleType==BATTLE_TYPE.ONE_VS_ALL){
			uids=Model.battleRecordVo.getRankList(1);
			if (tid==1)
			{
				for (int i = 0; i < 5; i++)
				{
					if(i<uids.Count)
					{
						string uid=uids[i];
						dataList.Add(new BattleDataDetailItemVo(tid,uid,i+1));
					}
				}
			}else if(tid==2){
				for (int i = 5; i < 10; i++)
				{
					if(i<uids.Count)
					{
						string uid=uids[i];
						dataList.Add(new BattleDataDetailItemVo(tid,uid,i+1));
					}
				}
			}
		}else{
			
			uids=Model.battleRecordVo.getRankList(tid);
			for (int i = 0; i < uids.Count; i++)
			{
				dataList.Add(new BattleDataDetailItemVo(tid, uids[i], i+1));
			}
		}
	}
	
}

public class BattleDataDetailTeamItem : BaseItemRender {
	
	public DataGroup dataGrid;
	private bool isInit;
	
	private void init()
	{
		if (isInit)
			return;
		isInit = true;

		Utils.setUiItemWithSameName(this, new string[]{"dataGrid"});
		dataGrid.init(null, typeof(BattleDataDetailItem));
	}
	
	private void Awake()
	{
		init();
	}
	
	public override void updateData (object data)
	{
		base.updateData(data);
		init();
		BattleDataDetailTeamItemVo battleDataDetailTeamItemVo=data as BattleDataDetailTeamItemVo;

		if(battleDataDetailTeamItemVo==null)
		{
			gameObject.SetActive(false);
			return;
		}
		gameObject.SetActive(true);
		
		dataGrid.flushData(battleDataDetailTeamItemVo.dataList);
	}
	
}
