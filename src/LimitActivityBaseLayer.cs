/*
 * Builds a limited-time activity window from either a single event type or a list of per-activity
 * data records. The event-type path scans the base tables for the lowest and highest matching task
 * and drop ids, then `initBaseUI` binds the labels and buttons and the notice bar, exchange panel
 * and popup grid, and fills text. Later updates and handlers read `_limitActivityBaseDataArr` at
 * `_curLimitActivityIndex` whenever that list has an entry there. Otherwise they fall back to the
 * single-event fields. The `bInit` flag makes either `init` overload run once, so its components
 * are added only once.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LimitActivityBaseLayer : UIBaseView
{
	protected bool bInit = false;
	
	protected UILabel Txt_time;
	protected UIButton Btn_close;
	protected UIButton Btn_propility;
	protected UIButton Btn_openExchangePanel; //积分兑换
	
	protected List<UILabel> Txt_taskDescArr;//任务描述文本数组
	protected List<UILabel> Txt_taskArr;//已完成UI文本数组
	
	public LimitActivityCommonNoticBarPanel HornPanel; //滚动公告栏面板
	public LimitActivityCommonExchangePanel ExchangePanel; //积分兑换面板
	
	protected DataDynamic addGrid;
	
	protected FEATURE_TIME_KEY FeatureTimeKey;
	protected int EventTypeId;
	protected int CriteBaseValue;
	protected CommonItem DrawNeedItem;
	protected CommonItem ExchangeNeedItem;
	protected List<string> ProbabilityArr;
	
	protected int EventTaskFromId = 0;
	public int EventTaskToId = 0;
	public int DropFromId = 0;
	public int DropToId = 0;
	
	/// <summary>
	/// Per-activity records. When set and long enough for `_curLimitActivityIndex`, they take
	/// priority over the single-event fields above in every update and handler.
	/// </summary>
	protected List<LimitActivityBaseData> _limitActivityBaseDataArr;
	protected int _curLimitActivityIndex = 0;

	/// <summary>
	/// Event-type path. It caches the time key, crit threshold, item costs and probability text for
	/// one event, then finds the task and drop id ranges before building the UI.
	/// </summary>
	protected void init(int eventTypeId, int exchangeTaskId = 0)
	{
		if (bInit)
		{
			return;
		}
		
		EventTypeId = eventTypeId;
		
		FeatureTimeKey = (FEATURE_TIME_KEY)BaseData.EventTypeBaseMap[EventTypeId].param;
		CriteBaseValue = LimitActivityUtils.getCritBaseValue(EventTypeId);
		DrawNeedItem = LimitActivityUtils.getDrawOnceNeedItem(EventTypeId);
		ExchangeNeedItem = LimitActivityUtils.getExchangeNeedItem(EventTypeId);
		ProbabilityArr = Utils.getDropProbabilityStrArr(EventTypeId);
		
		// Tracks the smallest and largest Id of tasks whose EventId matches, with 0 meaning "not
		// yet found". For example, ids 18003, 18001 and 18007 give From 18001 and To 18007.
		foreach(var val in BaseData.EventTaskBaseMap)
		{
			if (val.Value.EventId == EventTypeId)
			{
				if (EventTaskFromId == 0)
				{
					EventTaskFromId = val.Value.Id;
					EventTaskToId = val.Value.Id;
				}
				else
				{
					if (EventTaskFromId > val.Value.Id)
					{
						EventTaskFromId = val.Value.Id;
					}
					if (EventTaskToId < val.Value.Id)
					{
						EventTaskToId = val.Value.Id;
					}
				}
			}
		}
		
		// Same min/max scan over drop entries, matched by Type instead of EventId.
		foreach(var val in BaseData.DropBaseMap)
		{
			if (val.Value.Type == EventTypeId)
			{
				if (DropFromId == 0)
				{
					DropFromId = val.Value.Id;
					DropToId = val.Value.Id;
				}
				else
				{
					if (DropFromId > val.Value.Id)
					{
						DropFromId = val.Value.Id;
					}
					if (DropToId < val.Value.Id)
					{
						DropToId = val.Value.Id;
					}
				}
			}
		}		
		
		// `bInit` is set only after the UI is built, so an exception here leaves the layer
		// uninitialised.
		initBaseUI(exchangeTaskId);
		
		bInit = true;
	}

	/// <summary>
	/// List path. The time key comes from the entry at the current index, which is 0 unless set
	/// earlier, so an empty list throws here.
	/// </summary>
	protected void init(List<LimitActivityBaseData> tmpLimitActivityBaseDataArr, int exchangeTaskId = 0)
	{
		if (bInit)
		{
			return;
		}
		_limitActivityBaseDataArr = tmpLimitActivityBaseDataArr;
		FeatureTimeKey = _limitActivityBaseDataArr[_curLimitActivityIndex].FeatureTimeKey;
		
		initBaseUI(exchangeTaskId);
		
		bInit = true;	
	}

	/// <summary>
	/// Only stores the list. Nothing is redrawn until an update method is called.
	/// </summary>
	public void setLimitActivityBaseData(List<LimitActivityBaseData> tmpLimitActivityBaseDataArr)
	{
		_limitActivityBaseDataArr = tmpLimitActivityBaseDataArr;
	}
	/// <summary>
	/// Records the new index and skips equal values. No display is refreshed here.
	/// </summary>
	protected virtual void setCurActivityIndex(int curIndex)
	{
		if (_curLimitActivityIndex == curIndex)
		{
			return;
		}
		_curLimitActivityIndex = curIndex;
	}
	
	/// <summary>
	/// Looks up each optional child by name and wires only those that exist. It then fills the
	/// text, attaches the child panels and finally calls `initSelf`, so overrides can rely on all
	/// base widgets being bound.
	/// </summary>
	protected void initBaseUI(int exchangeTaskId)
	{
		Txt_time = Utils.FindChildByType<UILabel>(transform, "Txt_time");
		if (Txt_time)
		{
			updateTime();
		}
		
		Btn_close = Utils.FindChildByType<UIButton>(transform, "Btn_close");
		if (Btn_close)
		{
			UIEventListener.Get(Btn_close.gameObject).onClick = handlerHideEvent;
		}
		
		Btn_propility = Utils.FindChildByType<UIButton>(transform, "Btn_propility");
		if (Btn_propility)
		{
			UIEventListener.Get(Btn_propility.gameObject).onClick = handlerProbilityRuleEvent;
		}
		
		Btn_openExchangePanel = Utils.FindChildByType<UIButton>(transform, "Btn_openExchangePanel");
		if (Btn_openExchangePanel)
		{
			UIEventListener.Get(Btn_openExchangePanel.gameObject).onClick = handlerOpenExchangePanel;
		}
		
		//各种描述和任务
		Txt_taskDescArr = new List<UILabel>();
		Txt_taskArr = new List<UILabel>();
		// Scans the fixed names `Txt_taskDesc1` to `Txt_taskDesc10`. A `Txt_task` label is added
		// only when its description label exists, so the two lists stay index-aligned only if
		// every description has a matching count label.
		for(int i = 0; i < 10; i++)
		{
			UILabel Txt_taskDesc = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc" + (i+1));
			if (Txt_taskDesc)
			{
				Txt_taskDescArr.Add(Txt_taskDesc);
				
				UILabel Txt_task = Utils.FindChildByType<UILabel>(transform, "Txt_task" + (i+1));
				if (Txt_task)
				{
					Txt_taskArr.Add(Txt_task);
				}
			}
		}
		
		updateTaskDesc();
		
		updateTask();
		
		
		//滚动公告栏
		HornPanel = Utils.FindChild(transform, "HornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
		if (HornPanel)
		{
			HornPanel.show(FeatureTimeKey);
		}
		
		Transform exchangePanel = Utils.FindChild(transform, "ExchangePanel");
		if (exchangePanel)
		{
			// These fields are set before the panel's lazy init, which reads them on its first
			// `show`. The exchange count is the number of comma-separated gift ids, so "5,6" gives
			// 2.
			ExchangePanel = exchangePanel.gameObject.AddComponent<LimitActivityCommonExchangePanel>();
			if (ExchangePanel)
			{
				ExchangePanel.ExchangeTaskId = exchangeTaskId;
				ExchangePanel.CurActivty = FeatureTimeKey;   

				ExchangePanel.NeedPropItemId = BaseData.EventTaskBaseMap[ExchangePanel.ExchangeTaskId].MonId;
				ExchangePanel.ExchangeNum = BaseData.EventTaskBaseMap[ExchangePanel.ExchangeTaskId].GiftId.Split(',').Length;
				ExchangePanel.NeedItemNum = BaseData.EventTaskBaseMap[ExchangePanel.ExchangeTaskId].MonNum;

			}
			// Starts hidden and is opened only by `Btn_openExchangePanel`.
			exchangePanel.gameObject.SetActive(false);
		}
		
		addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
		if (addGrid)
		{
			addGrid.init(typeof(LimitActivityCommonAddItem));
		}
		initSelf();
	}
	
	protected virtual void initSelf()
	{
		
	}
	
	//时间需要update
	protected virtual void updateTime()
	{
		if (Txt_time)
		{
			CommonFeatureTime commonFeatureTime = null;
			
			if (_limitActivityBaseDataArr != null && _limitActivityBaseDataArr.Count > _curLimitActivityIndex)
			{
				commonFeatureTime = Model.featureVo.getCommonFeatureTime(_limitActivityBaseDataArr[_curLimitActivityIndex].FeatureTimeKey);	
			}
			else
			{
				commonFeatureTime = Model.featureVo.getCommonFeatureTime(FeatureTimeKey);	
			}
			if (commonFeatureTime != null)
			{
				DateTime fromDt = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
				DateTime toDt = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
				Txt_time.text = string.Format("活动时间：{0}.{1}.{2:00}-{3}.{4}.{5:00}", fromDt.Year, fromDt.Month, fromDt.Day, toDt.Year, toDt.Month, toDt.Day);	
			}
		}
	}
	
	/// <summary>
	/// Shows descriptions of visible tasks (ShowType 1) in ascending id order. The data path
	/// expects at least as many labels as visible tasks.
	/// </summary>
	protected virtual void updateTaskDesc()
	{
		if (_limitActivityBaseDataArr != null && _limitActivityBaseDataArr.Count > _curLimitActivityIndex)
		{
			List<int> taskIdList = new List<int>();
			foreach(int taskId in _limitActivityBaseDataArr[_curLimitActivityIndex].TaskList.Keys)
			{
				//展示出来才在界面显示(并初步排序)
				if (BaseData.EventTaskBaseMap.ContainsKey(taskId) && BaseData.EventTaskBaseMap[taskId].ShowType == 1)
				{
					taskIdList.Add(taskId);
				}
			}
			taskIdList.Sort(delegate(int i, int i1) {
					return i.CompareTo(i1);
			});
			
			for (int i = 0; i < taskIdList.Count; i++)
			{
				Txt_taskDescArr[i].text = BaseData.EventTaskBaseMap[taskIdList[i]].dsc;
			}	
		}
		else
		{
			// Fallback assumes task ids run consecutively from `EventTaskFromId`, one per bound
			// label.
			for (int i = 0; i < Txt_taskDescArr.Count; i++)
			{
				Txt_taskDescArr[i].text = BaseData.EventTaskBaseMap[EventTaskFromId + i].dsc;
			}	
		}
	}
	
	//已完成任务数量需要update
	public virtual void updateTask()
	{
		if (_limitActivityBaseDataArr != null && _limitActivityBaseDataArr.Count > _curLimitActivityIndex)
		{
			List<int> taskIdList = new List<int>();
			foreach(int taskId in _limitActivityBaseDataArr[_curLimitActivityIndex].TaskList.Keys)
			{
				//展示出来才在界面显示(并初步排序)
				if (BaseData.EventTaskBaseMap.ContainsKey(taskId) && BaseData.EventTaskBaseMap[taskId].ShowType == 1)
				{
					taskIdList.Add(taskId);
				}
			}
			taskIdList.Sort(delegate(int i, int i1) {
					return i.CompareTo(i1);
			});
			
			for (int i = 0; i < taskIdList.Count; i++)
			{
				// Progress is the recorded count divided by the task's ConNum. For example, conNum
				// 6 with ConNum 3 and Limit 5 shows "2/5".
				Txt_taskArr[i].text = string.Format("{0}/{1}", _limitActivityBaseDataArr[_curLimitActivityIndex].TaskList[taskIdList[i]].conNum / BaseData.EventTaskBaseMap[taskIdList[i]].ConNum, BaseData.EventTaskBaseMap[taskIdList[i]].Limit);
			}				
		}
	}
	
	
	/// <summary>
	/// Destroys the whole layer object rather than hiding it, so reopening needs a new instance.
	/// </summary>
	protected virtual void handlerHideEvent(GameObject obj)
	{
		Destroy(this.gameObject);
	}
	
	protected virtual void handlerProbilityRuleEvent(GameObject obj)
	{
		Proxy.commonDesTipProxy.TitleStr = "概率公示";
		if (_limitActivityBaseDataArr != null && _limitActivityBaseDataArr.Count > _curLimitActivityIndex)
		{
			Proxy.commonDesTipProxy.CommonDesTipArr = _limitActivityBaseDataArr[_curLimitActivityIndex].ProbabilityArr;
		}
		else
		{
			Proxy.commonDesTipProxy.CommonDesTipArr = ProbabilityArr;
		}
		Proxy.commonDesTipProxy.show();
	}
	
	protected virtual void handlerOpenExchangePanel(GameObject obj)
	{
		if (ExchangePanel)
		{
			ExchangePanel.show();
		}
	}
	
	/// <summary>
	/// Zero or negative gains are ignored. A gain is marked as crit only when `bMult` is false and
	/// it exceeds the crit base. With a base of 10, a gain of 25 is crit and 10 is not.
	/// </summary>
	public virtual void showAdd(int addValue, bool bMult = false)
	{
		if (addGrid)
		{
			if (addValue <= 0)
			{
				return;
			}
			if (_limitActivityBaseDataArr != null && _limitActivityBaseDataArr.Count > _curLimitActivityIndex)
			{
				addGrid.addData(new LimitActivityCommonAddItemVo(addValue, !bMult && addValue > _limitActivityBaseDataArr[_curLimitActivityIndex].CriteBaseValue));
			}
			else
			{
				addGrid.addData(new LimitActivityCommonAddItemVo(addValue, !bMult && addValue > CriteBaseValue));
			}
		}
	}
}
