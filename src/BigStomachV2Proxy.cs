/*
 * Keeps the client-side state of one feature-time activity and updates its layer from server
 * replies and model events. The constructor registers six listeners and reads config values from
 * BaseData. Each network handler fetches the request it answers from NetManager and ignores
 * replies whose featureTimeKey is not BIG_STOMACH_KING_V2. onEventDataInfo fills specialValue and
 * the task dictionary and then calls show(); later handlers change that state and redraw only
 * while the view exists and is active in the hierarchy. The dictionary must be filled before a
 * task-take reply arrives, because that handler indexes it by taskId directly.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System;
/// <summary>
/// 大胃王活动 数据管理
/// </summary>
public class BigStomachV2Proxy : UIProxy<BigStomachV2Layer>
{
    // 大胃王累计值
    public int specialValue;
    // 活动总积分
    public int TotalValue;
    // 是否自动抽卡状态
    public bool isDrawing;
    // 掉落概率数组
    public List<string> probabilityArr;
    // 每次抽卡消耗的大胃王道具数目
    public int drawPerUseProp;
    // 兑换时 需要的大胃王道具数目
    public int ExchangeNeedItemNum;

    // view 中默认的方式其实增加了数据结构的复杂性，跨层访问过多，更没有遵循lod，这里
    // 是在proxy中维护对应view层的数据，然后在 该post event 完成后，在对应的view层的update函数中调用方法
    // 对 界面进行描绘
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>();

    public BigStomachV2Proxy()
    {
        this.init();

        MsgManager.Instance.addEventListener(protocol.MSG.EventDataInfo, this.onEventDataInfo,0);
        MsgManager.Instance.addEventListener(protocol.MSG.EventDraw, this.onEventDraw,0);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, this.onFeatureTime, 0);
        MsgManager.Instance.addEventListener(protocol.MSG.EventTaskTake, this.onEventTaskTake,0);
        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, this.onExchange, 0);
        MsgManager.Instance.addEventListener(protocol.MSG.EventNoticeLog, this.onEventNoticeLog,0);

        TotalValue = BaseData.DropBaseMap[224].SpecialParam;
        probabilityArr = Utils.getDropProbabilityStrArr(28);

        // Takes the first ';' entry of the Item string and then its third ',' field; for example
        // "a,b,3;x" gives 3. Fewer fields or a non-integer field throws here, in the constructor.
        drawPerUseProp = int.Parse(BaseData.EventTypeBaseMap[28].Item.Split(';')[0].Split(',')[2]);
        ExchangeNeedItemNum = BaseData.EventTaskBaseMap[28003].MonNum;
    }

    /* 处理协议 */
    void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as protocol.Message).response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING_V2)
        {
            return;
        }

        // Overwrites the accumulated value without comparing it, so a later draw reply can compute
        // its gain against this baseline.
        this.specialValue = response.specialValue;
        Model.userVo.updateFinal(response.commonItemList);

        // Forces all three task ids into the dictionary even when the server omits them, using
        // zero counts, so later lookups by these ids do not throw; existing entries are replaced,
        // not merged.
        for (int id = 28001; id <= 28003; id++)
        {
            var data = response.list.Find(a => { return a.id == id; });
            if (data == null)
            {
                data = new CommonEventTask();
                data.id = id;
                data.conNum = 0;
                data.takeNum = 0;
            }
            this.list[id] = data;
        }

        show();
    }

    void onEventTaskTake(GameEventArgs e)
    {
        EventTaskTakeResponse response = (e.data as protocol.Message).response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING_V2)
        {
            return;
        }

        // Increments in place with no key check, so a taskId that was never loaded throws
        // KeyNotFoundException.
        this.list[request.taskId].takeNum++;
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.redrawCost();
            view.updateGetRedPoint();
            view.redrawGoodFeel();
        }
    }

    void onEventDraw(GameEventArgs e)
    {
        EventDrawResponse response = (e.data as protocol.Message).response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING_V2)
        {
            return;
        }

        Model.userVo.update(response.commonUpdate);
        // The gain is taken before specialValue is overwritten on the next line, since it needs
        // the previous total; for example, 40 before and 55 returned gives 15.
        int drawGoodFeel = response.specialValue - this.specialValue;

        this.specialValue = response.specialValue;
        // Multi-draw rewards use the slow tip, which is shown at once and then given a callback
        // that redraws the gauge. Single draws only fill the normal tip and set its callback,
        // which also refreshes the red point.
        if (request.multi)
        {
            Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
            Proxy.slowRewardTipProxy.show();
            Proxy.slowRewardTipProxy.callback = () =>
            {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.redrawGoodFeel();
                }
            };
        }
        else
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.callback = () => {
                if (view != null && view.gameObject.activeInHierarchy)
                {
                    view.redrawGoodFeel();
                    view.updateGetRedPoint();
                }
            };

        }


        // Runs right after the reward tip is set up, so the cost label refreshes without waiting
        // for either tip callback; showDraw is called for single draws only.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (!request.multi)
            {
                view.showDraw(response.drawId + 1);
            }
            view.redrawCost();
        }

        
    }

    void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.BIG_STOMACH_KING_V2 )
        {
            return;
        }
        // A feature-time change re-requests activity data only while the layer is visible; the
        // reply then re-enters onEventDataInfo.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.BIG_STOMACH_KING_V2).send();
        }
    }

    void onEventNoticeLog(GameEventArgs e)
    {
        EventNoticeLogResponse response = (e.data as protocol.Message).response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(protocol.MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.BIG_STOMACH_KING_V2)
        {
            return;
        }
        // 赋值bigStomachV2HornView的相关信息
        if (view != null && view.BigStomachV2HornPanel.gameObject.activeInHierarchy)
        {
            view.BigStomachV2HornPanel.showLogs(response.list);
        }

    }
    /// <summary>
    /// No feature-key filter here: every ExchangeFinish event refreshes the cost display while the
    /// layer is active.
    /// </summary>
    void onExchange(GameEventArgs e)
    {
        if (view != null && view.gameObject.activeInHierarchy)
        {

            view.redrawCost();
        }
    }
}
