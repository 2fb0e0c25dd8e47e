/*
 * Holds client state for the NEW_YEAR event and reacts to its server messages. The constructor
 * registers handlers for four network messages and two model events. Each network handler reads
 * back the last request of its message type and ignores replies for other events, because other
 * event screens send the same message types with different keys. Data-info replies fill the task
 * map and specalValue, then open the view. Later replies update user items, adjust task take
 * counts and refresh parts of the view only while it is active.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class NewYearDayProxy : UIProxy<NewYearDayLayer>
{

	/// <summary>
	/// specalValue comes from the server; totalValue is fixed at construction from a drop entry.
	/// Both are read-only from outside.
	/// </summary>
	private int specalValue;
	private int totalValue;

	/// <summary>
	/// Task state keyed by task id, expected to hold 16001 to 16003 after the first data-info
	/// reply.
	/// </summary>
	public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

	public int SpecalValue
	{
		get
		{
			return this.specalValue;
		}
	}

	public int TotalValue
	{
		get
		{
			return this.totalValue;
		}
	}

	public NewYearDayProxy()
	{
		base.init();
		this.totalValue = BaseData.DropBaseMap[137].SpecialParam;

		// Handlers are registered once per proxy instance and are not removed in the code shown.
		MsgManager.Instance.addEventListener(protocol.MSG.EventDataInfo, new VelvitroEvent(this.onEventDataInfo), 0);
		MsgManager.Instance.addEventListener(protocol.MSG.EventTaskTake, new VelvitroEvent(this.onEventTaskTake), 0);
		MsgManager.Instance.addEventListener(protocol.MSG.EventDraw, new VelvitroEvent(this.onEventDraw), 0);
		MsgManager.Instance.addEventListener(protocol.MSG.EventNoticeLog, new VelvitroEvent(this.onEventNoticeLog), 0);

		Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(this.onFeatureTime), 0);
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(this.onExchange), 0);

		probabilityArr = Utils.getDropProbabilityStrArr(16);

    }

	private void onEventDataInfo(GameEventArgs e)
	{
		global::protocol.EventDataInfoResponse eventDataInfoResponse = (e.data as global::protocol.Message).response.eventDataInfoResponse;
		global::protocol.EventDataInfoRequest rqstMessage = NetManager.Instance.getRqstMessage(global::protocol.MSG.EventDataInfo).request.eventDataInfoRequest;
		if (rqstMessage.featureTimeKey != global::protocol.FEATURE_TIME_KEY.NEW_YEAR)
		{
			return;
		}
		Model.userVo.updateFinal(eventDataInfoResponse.commonItemList);

		// Tasks missing from the reply are stored as zero-progress entries, so later lookups by id
		// find an entry. The lambda captures i, and Find runs it immediately.
		for (int i = 16001; i <= 16003; i++)
		{
			protocol.CommonEventTask task = eventDataInfoResponse.list.Find((CommonEventTask a) => a.id == i);
			if (task == null)
			{
				task = new protocol.CommonEventTask();
				task.id = i;
				task.conNum = 0;
				task.takeNum = 0;
			}
			list[i] = task;
		}

		this.specalValue = eventDataInfoResponse.specialValue;
		this.show();
	}

	private void onEventTaskTake(GameEventArgs e)
	{
		global::protocol.EventTaskTakeResponse eventTaskTakeResponse = (e.data as global::protocol.Message).response.EventTaskTakeResponse;
		global::protocol.EventTaskTakeRequest rqstMessage = NetManager.Instance.getRqstMessage(global::protocol.MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (rqstMessage.featureTimeKey != global::protocol.FEATURE_TIME_KEY.NEW_YEAR)
		{
			return;
		}

		// Relies on onEventDataInfo having filled this id; a task id not in the map would throw on
		// lookup.
		list[rqstMessage.taskId].takeNum++;

		Model.userVo.update(eventTaskTakeResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(eventTaskTakeResponse.commonUpdate);
		Proxy.rewardTipProxy.show();

		if (this.view != null && this.view.gameObject.activeInHierarchy == true)
		{
			this.view.updateGetAwardRed();
		}
	}

	private void onFeatureTime(GameEventArgs e)
	{
		global::protocol.FEATURE_TIME_KEY fEATURE_TIME_KEY = (global::protocol.FEATURE_TIME_KEY)e.data;
		if (fEATURE_TIME_KEY != global::protocol.FEATURE_TIME_KEY.NEW_YEAR)
		{
			return;
		}
		// Re-requests event data only while the view is visible; otherwise nothing changes until
		// data is requested again.
		if (this.view != null && this.view.gameObject.activeInHierarchy == true)
		{
			new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.NEW_YEAR).send();
		}
	}

	private void onEventDraw(GameEventArgs e)
	{
		global::protocol.EventDrawResponse eventDrawResponse = (e.data as global::protocol.Message).response.eventDrawResponse;
		global::protocol.EventDrawRequest rqstMessage = NetManager.Instance.getRqstMessage(global::protocol.MSG.EventDraw).request.eventDrawRequest;
		if (rqstMessage.featureTimeKey != global::protocol.FEATURE_TIME_KEY.NEW_YEAR)
		{
			return;
		}

		Model.userVo.update(eventDrawResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(eventDrawResponse.commonUpdate);

		// Keeps the value from before the draw so the gain can be shown afterwards.
		int lastValue = specalValue;
		this.specalValue = eventDrawResponse.specialValue; 
		if (this.view != null && this.view.gameObject.activeInHierarchy == true)
		{
			protocol.CommonItem showAwardCommonItem = null;
			// Picks the first added item with a positive count as the egg's displayed award; it
			// stays null if none qualifies.
			for (int i = 0; i < eventDrawResponse.commonUpdate.addItemList.Count; i++)
			{
				if (eventDrawResponse.commonUpdate.addItemList[i].ItemNum>0)
				{
					showAwardCommonItem = eventDrawResponse.commonUpdate.addItemList[i];
					break;
				}
			}

			this.view.updatePropNum();
			this.view.updateCharmNum();
			this.view.updateGetAwardRed();
			// The reward tip is shown only after the egg effect finishes. When the view is not
			// active, the tip is updated but not shown here.
			this.view.playEggBreakEffect(delegate()
			{         
				Proxy.rewardTipProxy.show();
				this.view.showEggAward(showAwardCommonItem);
				this.view.showDownBtn(true);
              
			});
            // Runs when the reward tip invokes it. It shows only a positive gain, for example 40
            // before and 55 now gives showAdd(15), and it reads specalValue as it is at that
            // moment.
            Proxy.rewardTipProxy.callback = delegate ()
            {
                if (this.view != null && this.view.gameObject.activeInHierarchy == true && specalValue- lastValue >0 )
                {
                    this.view.showAdd(specalValue - lastValue);
                }
            };
        }
    }
	private void onEventNoticeLog(GameEventArgs e)
	{
		global::protocol.EventNoticeLogResponse eventNoticeLogResponse = (e.data as global::protocol.Message).response.EventNoticeLogResponse;
		global::protocol.EventNoticeLogRequest rqstMessage = NetManager.Instance.getRqstMessage(global::protocol.MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (rqstMessage.featureTimeKey != global::protocol.FEATURE_TIME_KEY.NEW_YEAR)
		{
			return;
		}
		// Logs are passed on only while the horn panel itself is active in the hierarchy.
		if (this.view != null && this.view.NewYearDayHornPanel.gameObject.activeInHierarchy == true)
		{
			this.view.NewYearDayHornPanel.showLogs(eventNoticeLogResponse.list);
		}
	}

	/// <summary>
	/// Refreshes the item count after an exchange, but only while the view is active.
	/// </summary>
	private void onExchange(GameEventArgs e)
	{
		if (this.view != null && this.view.gameObject.activeInHierarchy == true)
		{
			this.view.updatePropNum();
		}
	}

    //概率公示
    public List<string> probabilityArr ;
}
