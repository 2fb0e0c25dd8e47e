/*
 * Receives server responses for the XIAO_YAO_YOU feature and keeps the board state that
 * LimitActivity64Layer reads: task progress, the piece's position, the previous position and the
 * last roll. Because the listened message types are shared with other events, each handler checks
 * the feature key of the last request of its type and returns for any other feature. A data-info
 * response fills the state and opens the view. A single draw records the old and new positions and
 * starts the layer's spinner, while a ten-draw snaps the piece.
 */
using System.Collections.Generic;


public class LimitActivity64Proxy : UIProxy<LimitActivity64Layer>
{
    /// <summary>
    /// Task progress by id; filled for 42001..42003, with missing ids given zeroed entries so
    /// lookups by id always find one.
    /// </summary>
    public Dictionary<int, protocol.CommonEventTask> list = new Dictionary<int, protocol.CommonEventTask>();
    /// <summary>
    /// The piece's cell index as sent by the server.
    /// </summary>
    public int SpecalValue;
    /// <summary>
    /// Position before the latest single draw; the layer uses it as the start of the walk.
    /// </summary>
    public int LastSpecialValue;
    /// <summary>
    /// Cells moved in the latest single draw.
    /// </summary>
    public int DiceCount;
    public List<string> probabilityArr;
    public LimitActivity64Proxy()
    {
        init();
        MsgManager.Instance.addEventListener(protocol.MSG.EventDataInfo, onEventDataInfo);
        MsgManager.Instance.addEventListener(protocol.MSG.EventTaskTake, onEventTaskTake);
        MsgManager.Instance.addEventListener(protocol.MSG.EventDraw, onEventDraw);
        MsgManager.Instance.addEventListener(protocol.MSG.EventNoticeLog, onEventNoticeLog);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
    }

    void onEventDataInfo(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.eventDataInfoResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventDataInfo).request.eventDataInfoRequest;
        if (rq.featureTimeKey != protocol.FEATURE_TIME_KEY.XIAO_YAO_YOU)
        {
            return;
        }
        probabilityArr = Utils.getDropProbabilityStrArr(42);
        Model.userVo.updateFinal(rs.commonItemList);
        for (int i = 42001; i <= 42003; i++)
        {
            var item = rs.list.Find(a => a.id == i);
            if (item == null)
            {
                item = new protocol.CommonEventTask();
                item.id = i;
                item.conNum = 0;
                item.takeNum = 0;
            }
            list[i] = item;
        }
        SpecalValue = rs.specialValue;
        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.EventTaskTakeResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (rq.featureTimeKey != protocol.FEATURE_TIME_KEY.XIAO_YAO_YOU)
        {
            return;
        }
        // Counts the claim locally instead of refetching the data.
        list[rq.taskId].takeNum++;
        Model.userVo.update(rs.commonUpdate);
        Proxy.rewardTipProxy.updateReward(rs.commonUpdate);
        Proxy.rewardTipProxy.show();
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateExchangeNeedNum();
        }
    }

    void onFeatureTime(GameEventArgs e)
    {
        var featureTimeKey = (protocol.FEATURE_TIME_KEY)e.data;
        if (featureTimeKey != protocol.FEATURE_TIME_KEY.XIAO_YAO_YOU)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.XIAO_YAO_YOU).send();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.eventDrawResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventDraw).request.eventDrawRequest;
        if (rq.featureTimeKey != protocol.FEATURE_TIME_KEY.XIAO_YAO_YOU)
        {
            return;
        }
        Model.userVo.update(rs.commonUpdate);
        // Ten-draw rewards go to the slow tip, while a single draw fills the normal tip, which the
        // layer opens only after the piece lands.
        if (rq.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(rs.commonUpdate);
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(rs.commonUpdate);
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updateDrawNeedPropNum();
            if (rq.multi)
            {
            SpecalValue = rs.specialValue;
                view.updateChessPos();
                Proxy.slowRewardTipProxy.show();
                view.updateExchangeNeedNum();
            }
            else
            {
                LastSpecialValue = SpecalValue;
                SpecalValue = rs.specialValue;
                // Distance with wrap: when the new value is smaller the board was crossed, so 24
                // is added; 20 then 3 gives 24 + 3 - 20 = 7.
                DiceCount = (SpecalValue < LastSpecialValue ? 24 + SpecalValue : SpecalValue) - LastSpecialValue;
                // Stopping the view's coroutines first means only one spinner runs at a time.
                view.StopAllCoroutines();
                view.PlayCellOverTurn();
            }
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        var rs = (e.data as protocol.Message).response.EventNoticeLogResponse;
        var rq = NetManager.Instance.getRqstMessage(protocol.MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (rq.featureTimeKey != protocol.FEATURE_TIME_KEY.XIAO_YAO_YOU)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.HornPanel.showLogs(rs.list);
        }
    }

    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // Exchanges change the owned draw items, so the cost label is refreshed.
            view.updateDrawNeedPropNum();
        }
    }
}
