/*
 * Keeps the client-side state for the LVBU_FESTIVAL event and refreshes GeneralView when server
 * replies arrive. The constructor reads the cost, chance and drop settings from config once, then
 * subscribes to four network messages and two model events. GeneralV2Proxy also listens to these
 * message ids, so each network handler looks up the request NetManager last sent for that message
 * and returns early unless its featureTimeKey is LVBU_FESTIVAL. A data-info reply fills
 * specialValue and list and then redraws or opens the view. Later draw replies measure their gain
 * against that specialValue, and task-take replies bump the local take counts that canTake reads.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;


public class GeneralProxy : UIProxy<GeneralView>
{
    public int specialValue;
    public int normalValue;
    public int totalValue;
    public int costItemType;
    public int costItemId;
    public int costItemNum;
    public List<string> probabilityArr = new List<string>();
    public List<CommonEventTask> list;
    public List<CommonEventNoticeLog> logList;
    public bool isDrawing = false;

    public GeneralProxy()
    {
        init();
        initData();
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, this.onEventDataInfo);
        MsgManager.Instance.addEventListener(MSG.EventDraw, this.onEventDraw);
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, this.onEventNoticeLog);
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, this.onEventTaskTake);

        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
        
    }

    private void initData()
    {
        // Indexing key 4 throws KeyNotFoundException if that row is missing. SpecialChances is a
        // ';'-separated list of ','-separated entries, and only the second field of the first
        // entry is read, so "x,30;y,70" gives normalValue 30.
        EventTypeBaseVo eventTypeBase = BaseData.EventTypeBaseMap[4];
        string[] specialChanceArr = eventTypeBase.SpecialChances.Split(';');
        string[] normal = specialChanceArr[0].Split(',');
        normalValue = int.Parse(normal[1]);
        
        // Item is split into type, id and count, so "1,2001,5" gives type 1, id 2001 and num 5. A
        // missing field throws IndexOutOfRangeException, and a non-numeric field throws
        // FormatException.
        string[] costItemArr = eventTypeBase.Item.Split(',');
        costItemType = int.Parse(costItemArr[0]);
        costItemId = int.Parse(costItemArr[1]);
        costItemNum = int.Parse(costItemArr[2]);

        // If several type-4 rows are flagged special, the last one enumerated wins. If none is
        // flagged, totalValue stays 0.
        foreach (DropBaseVo dropBaseVo in BaseData.DropBaseMap.Values)
        {
            if (dropBaseVo.Type == 4)
            {
                if (dropBaseVo.IsSpecial == 1)
                {
                    totalValue = (int)dropBaseVo.SpecialParam;
                }
            }
        }

        probabilityArr = Utils.getDropProbabilityStrArr(4);
    }

    private void onEventDataInfo(GameEventArgs e)
    {
        // The feature key is read from the pending request NetManager holds for this message, not
        // from the reply.
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.LVBU_FESTIVAL)
        {
            return;
        }
        specialValue = response.specialValue;
        list = response.list;
        Model.userVo.updateFinal(response.commonItemList);
        // Any accepted data-info reply either redraws the visible view or opens it through show().
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
        else
        {
            show();
        }
    }
    private void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.LVBU_FESTIVAL)
        {
            return;
        }
        // Multi draws feed the slow reward tip and single draws feed the normal tip. Neither tip
        // is shown from this handler.
        Model.userVo.update(response.commonUpdate);
        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        }
        
        // The gain is taken before specialValue is overwritten, so 120 held and 150 received gives
        // 30. If no data-info reply came first, specialValue is still 0 and the whole received
        // value counts as gain.
        var addValue = response.specialValue - specialValue;
        specialValue = response.specialValue;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.showEffect(request.multi, addValue);
        }
    }
    private void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.LVBU_FESTIVAL)
        {
            return;
        }
        // The stored logs replace the previous list and are redrawn only while the view is
        // visible.
        logList = response.list;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawLuckGrid();
        }
    }
    private void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse response = (e.data as Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.LVBU_FESTIVAL)
        {
            return;
        }

        // A take reply can arrive before any data-info reply, which leaves list null.
        if (list == null)
        {
            list = new List<CommonEventTask>();
        }

        // The local count mirrors the server: the first take of an id adds an entry with takeNum
        // 1, and later takes increment it. canTake compares this count against the task Limit.
        var c = list.Find(a => { return a.id == request.taskId; });
        if (c == null)
        {
            c = new CommonEventTask();
            c.id = request.taskId;
            c.takeNum = 1;
            list.Add(c);
        }
        else
        {
            c.takeNum++;
        }

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
        // Each sub-panel is redrawn on its own visibility, whether or not the main view is active.
        if (view != null)
        {
            if (view.generalGiftPanel.gameObject.activeInHierarchy)
            {
                view.generalGiftPanel.redraw();
            }
            if (view.generalExchangePanel.gameObject.activeInHierarchy)
            {
                view.generalExchangePanel.redraw();
            }
            if (view.gameObject.activeInHierarchy)
            {
                view.redraw();
            }
        }
    }
    
    private void onFeatureTime(GameEventArgs e)
    {
        // e.data must hold a FEATURE_TIME_KEY, otherwise the cast throws InvalidCastException.
        FEATURE_TIME_KEY tmpKey = (FEATURE_TIME_KEY)e.data;
        if (tmpKey != FEATURE_TIME_KEY.LVBU_FESTIVAL)
        {
            return;
        }
        // Data is re-requested only while the view is visible, and the reply then redraws it
        // through onEventDataInfo.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            EventDataInfoRqst request = new EventDataInfoRqst(
                FEATURE_TIME_KEY.LVBU_FESTIVAL);
            request.send();
        }
        
    }
    private void onExchange(GameEventArgs e)
    {
        // No feature-key filter applies here, so every finished exchange refreshes the visible
        // cost display.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawCost();
        }
    }
    
    public bool isInGeneral()
    {
        return Model.featureVo.isFeatureOpen(FEATURE_TIME_KEY.LVBU_FESTIVAL);
    }

    public bool canTake(int id)
    {
        // With no take records every task counts as takeable, and no config lookup happens. Once
        // list has entries, id must exist in EventTaskBaseMap, because it is indexed before the
        // record check.
        if (list == null || list.Count <= 0)
        {
            return true;
        }
        var a = list.Find(t => { return t.id == id; });
        EventTaskBaseVo taskBaseVo = BaseData.EventTaskBaseMap[id];
        if(a==null)
        {
            return true;
        }
        else
        {
            // With Limit 3, a takeNum of 2 returns true and a takeNum of 3 returns false.
            return a.takeNum < taskBaseVo.Limit;
        }
    }
}
