/*
 * Holds client state for the roulette activity and drives InterstellarSpyLayer. It follows the
 * same handler layout as HuaiJinWoYuProxy, but with the fixed key FEATURE_TIME_KEY.ROULETTE and
 * fixed task ids 13001 to 13005. Each network handler ignores responses whose last sent request
 * carried another key, updates Model.userVo and the reward tip, and touches the view only while it
 * is active. list is filled by onEventDataInfo and must be filled before a task take response
 * arrives.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary>
/// 星际探秘
/// ROULETTE
/// 任务id13001 ~13005
/// </summary>
public class InterstellarSpyProxy : UIProxy<InterstellarSpyLayer>
{
    /// <summary>
    /// 组织星际探秘信息
    /// </summary>
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public InterstellarSpyProxy()
    {
        init();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, onEventNoticeLog);

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
    }

    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;

        if (request.featureTimeKey != FEATURE_TIME_KEY.ROULETTE)
        {
            return;
        }
        
        Model.userVo.updateFinal(response.commonItemList);

        CommonEventTask tmpInfo;
        // Walks a fixed range of five ids, giving missing ones zeroed entries so that later
        // lookups by id always find a key.
        for (int i = 13001; i <= 13005; i++)
        {
            tmpInfo = response.list.Find(a => { return a.id == i; });
            if (tmpInfo == null)
            {
                tmpInfo = new CommonEventTask();
                tmpInfo.id = i;
                tmpInfo.conNum = 0;
                tmpInfo.takeNum = 0;
            }

            list[i] = tmpInfo;
        }

        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;

        if (request.featureTimeKey != FEATURE_TIME_KEY.ROULETTE)
        {
            return;
        }

        // The task id must be one of 13001 to 13005, already placed by onEventDataInfo, or this
        // lookup throws.
        list[request.taskId].takeNum++;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            // 13003 is handled as the special task and refreshes its counter and the draw count,
            // while other ids refresh the exchange states; the score is refreshed in both cases.
            if (request.taskId == 13003)
            {
                view.updateTask3();
                view.updateDrawNum();
            }
            else
            {
                view.updateHeroExchangeStatus();
            }
            view.updateScoreNum();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.ROULETTE)
        {
            return;
        }

        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Re-requests roulette data only while the panel is open.
            new EventDataInfoRqst(FEATURE_TIME_KEY.ROULETTE).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.ROULETTE)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);
        // The reward tip is filled here but not shown.
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNum();

            // Old coroutines are stopped first. Then the first slot whose drop id equals drawId
            // starts its animation, and with no match nothing plays.
            view.StopAllCoroutines();
            for (int i = 0; i < view.TurnItemDropIdArr.Count; i++)
            {
                if (view.TurnItemDropIdArr[i] == response.drawId)
                {
                    view.StartCoroutine(view.onBtnShowList(i));
                    break;
                }
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;

        if (request.featureTimeKey != FEATURE_TIME_KEY.ROULETTE)
        {
            return;
        }

        if (view != null && view.InterstellarSpyHornPanel.gameObject.activeInHierarchy)
        {
            view.InterstellarSpyHornPanel.showLogs(response.list);
        }
    }

    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Any ExchangeFinish event refreshes the draw count, whatever activity raised it.
            view.updateDrawNum();
        }
    }
}
