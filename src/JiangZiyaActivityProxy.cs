/*
 * Holds task state for the FENGSHEN event and pushes server responses into its
 * JiangZiyaActivityLayer view. The constructor subscribes to four message types and two model
 * events. Each message handler reads the key of the last request sent and ignores responses for
 * other event keys, since the same messages also serve other events such as ROULETTE.
 * onEventDataInfo rebuilds list, which maps task ids to CommonEventTask records, before showing
 * the view. The other handlers update the user model and refresh the view only when it exists and
 * is active.
 */
using System.Collections.Generic;
using UnityEngine;

public class JiangZiyaActivityProxy : UIProxy<JiangZiyaActivityLayer> {

	public Dictionary<int, protocol.CommonEventTask> list = new Dictionary<int, protocol.CommonEventTask>();
	public List<string> probabilityArr;
	public JiangZiyaActivityProxy() {
		init();
		MsgManager.Instance.addEventListener(protocol.MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo), 0);
		MsgManager.Instance.addEventListener(protocol.MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake), 0);
		MsgManager.Instance.addEventListener(protocol.MSG.EventDraw, new VelvitroEvent(onEventDraw), 0);
		MsgManager.Instance.addEventListener(protocol.MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog), 0);
		Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime), 0);
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(onExchange), 0);
		probabilityArr = Utils.getDropProbabilityStrArr(30);
	}
	private void onEventDataInfo(GameEventArgs e) {
		protocol.EventDataInfoResponse response = (e.data as protocol.Message).response.eventDataInfoResponse;
		// The event key is taken from the request last sent for this message type.
		protocol.EventDataInfoRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventDataInfo).request.eventDataInfoRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.FENGSHEN) {
			return;
		}
		Model.userVo.updateFinal(response.commonItemList);
        // Tasks 30001..30007 missing from the response get zeroed records, so later lookups such
        // as list[request.taskId] find an entry.
        for(int i = 30001; i <= 30007; i ++) {
			protocol.CommonEventTask task = response.list.Find(delegate(protocol.CommonEventTask a) {
                return a.id == i;
            });
            if(task == null) {
                task = new protocol.CommonEventTask();
                task.id = i;
                task.conNum = 0;
                task.takeNum = 0;
            }
            list[i] = task;
        }
        show();
	}
	private void onEventTaskTake(GameEventArgs e) {
		protocol.EventTaskTakeResponse response = (e.data as protocol.Message).response.EventTaskTakeResponse;
		protocol.EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventTaskTake).request.eventTaskTakeRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.FENGSHEN) {
			return;
		}
        // Counts the claim locally before applying the server's item update.
        list[request.taskId].takeNum ++;
        Model.userVo.update(response.commonUpdate);
		Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		Proxy.rewardTipProxy.show();
		if (view != null && view.gameObject.activeInHierarchy) {
			// Task 30003 refreshes task 3 and the draw count; any other task refreshes the hero
			// exchange status.
			if (request.taskId == 30003) {
				view.updateTask3();
				view.updateDrawNum();
			} else {
				view.updateHeroExchangeStatus();
			}
			view.updateScoreNum();
		}
	}
    private void onFeatureTime(GameEventArgs e) {
		protocol.FEATURE_TIME_KEY key = (protocol.FEATURE_TIME_KEY)e.data;
        if (key != protocol.FEATURE_TIME_KEY.FENGSHEN) {
            return;
        }
        // Refetches event data on a feature-time change only while the view is showing.
        if(view != null && view.gameObject.activeInHierarchy) {
            new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.FENGSHEN).send();
        }
    }
    private void onEventDraw(GameEventArgs e) {
        protocol.EventDrawResponse response = (e.data as protocol.Message).response.eventDrawResponse;
		protocol.EventDrawRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventDraw).request.eventDrawRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.FENGSHEN) {
			return;
		}
      	Model.userVo.update(response.commonUpdate);
		// Multi draws show the slow reward tip now; single draws only set the reward here.
		if (request.multi == true) {
			Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
			Proxy.slowRewardTipProxy.show();
		} else {
			Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		}
      	if (view != null && view.gameObject.activeInHierarchy) {
			view.updateDrawNum();
			if (request.multi == false) {
				view.StopAllCoroutines();
				// Finds the slot whose drop id equals drawId and spins to it. If no slot matches,
				// no spin starts after the coroutines are stopped.
				for (int i = 0; i < view.TurnItemDropIdArr.Count; i ++) {
					if (view.TurnItemDropIdArr[i] == response.drawId) {
						view.StartCoroutine(view.onBtnShowList(i));
						break;
					}
				}
			} else {
				view.updateScoreNum();
			}
      	}
    }
	private void onEventNoticeLog(GameEventArgs e) {
		protocol.EventNoticeLogResponse response = (e.data as protocol.Message).response.EventNoticeLogResponse;
		protocol.EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventNoticeLog).request.eventNoticeLogRequest;
		if (request.featureTimeKey != protocol.FEATURE_TIME_KEY.FENGSHEN) {
			return;
		}
		if (view != null && view.JiangZiyaHornPanel.gameObject.activeInHierarchy) {
			view.JiangZiyaHornPanel.showLogs(response.list);
		}
	}

	private void onExchange(GameEventArgs e) {
		if (view != null && view.gameObject.activeInHierarchy) {
			view.updateDrawNum();
		}
	}
}
