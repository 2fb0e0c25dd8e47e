/*
 * Keeps client state for the DRAGON_LOOKING_UP activity and drives DragonLookingUpLayer from
 * server messages. As with the other activity proxies, handlers for shared messages check the
 * feature key of the last sent request and return for other activities. The score maximum and the
 * item cost of one draw are read from config once, at construction. Data-info responses rebuild
 * the 27001 to 27008 task list and call show. Draw responses update the score at once but leave
 * the runGhostPos movement and the gain display to the reward tip callback.
 */
using System.Collections.Generic;
using System;
using protocol;

using UnityEngine;

/**
 * 你龙快抬头活动数据处理
 **/ 
public class DragonLookingUpProxy : UIProxy<DragonLookingUpLayer>
{
    /**
     * 事件推送数据 --- 各类脚本活动数据信息请求
     **/
    public Dictionary<int, CommonEventTask> list = new Dictionary<int, CommonEventTask>(); //任务模块
    /// <summary>
    /// These fields are public, so the layer reads them directly.
    /// </summary>
    public int     specalValue; //当前积分
    public int     totalValue;  //最高积分
    public List<string>   probabilityArr; //概率数组
    public int     drawPerUseProp; //一次抽需求的道具数量

    /**
     * 构造函数
     **/
    public DragonLookingUpProxy()
    {
        base.init();
        // initData runs before any listener is registered, so totalValue and drawPerUseProp are
        // set before a handler can use them.
        initData();

        MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventTaskTake, new VelvitroEvent(onEventTaskTake));
        MsgManager.Instance.addEventListener(MSG.EventDraw, new VelvitroEvent(onEventDraw));
        MsgManager.Instance.addEventListener(MSG.EventNoticeLog, new VelvitroEvent(onEventNoticeLog));
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime));

        Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, new VelvitroEvent(onExchange));

        // No handler in this class reads this array.
        probabilityArr = Utils.getDropProbabilityStrArr(27);


    }
    //初始化基本数据
    private void initData(){
        //巨型最大值
        totalValue = BaseData.DropBaseMap[220].SpecialParam;

        //一次道具使用
        drawPerUseProp = int.Parse(BaseData.EventTypeBaseMap[27].Item.Split(';')[0].Split(',')[2]);
    }

    //////////////////////////////////////////////////////////////////////////////////////////网络请求////////////////////////////////////////////////////////////////////////////////
    //按事件ID分离请求与响应
    private void onEventDataInfo(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventDataInfoResponse response = message.response.eventDataInfoResponse;
        EventDataInfoRequest request  = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DRAGON_LOOKING_UP)
        {
            return;
        }
        Model.userVo.updateFinal( response.commonItemList );

        // Missing ids get zeroed placeholders, so every key from 27001 to 27008 exists after this
        // loop.
        for (int i = 27001; i <= 27008; i++)
        {
            CommonEventTask obj = response.list.Find(a => a.id == i);
            if (obj == null)
            {
                obj = new CommonEventTask();
                obj.id = i;
                obj.conNum = 0;
                obj.takeNum = 0;
            }
            list[i] = obj;
        }

        specalValue = response.specialValue;
        show();
    }

    private void onEventTaskTake(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventTaskTakeResponse response = message.response.EventTaskTakeResponse;
        EventTaskTakeRequest request = NetManager.Instance.getRqstMessage(MSG.EventTaskTake).request.eventTaskTakeRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DRAGON_LOOKING_UP)
        {
            return;
        }
        // The claim is counted here; a task id that is not in list throws.
        list[request.taskId].takeNum++;

        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        //红点判定
        if (view != null && view.gameObject.activeInHierarchy)
        {
            // The claim's commonUpdate can change item counts, so the red point and the count are
            // refreshed.
            view.updateDrawPropRedPoint();
            view.updatePropNum();
        }
    }

    //活动每次刷新重新请求
    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)e.data;
        if (featureTimeKey != FEATURE_TIME_KEY.DRAGON_LOOKING_UP)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            EventDataInfoRqst dataRqst = new EventDataInfoRqst(FEATURE_TIME_KEY.DRAGON_LOOKING_UP);
            dataRqst.send();
        }
    }

    private void onEventDraw(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventDrawResponse response = message.response.eventDrawResponse;
        EventDrawRequest request = NetManager.Instance.getRqstMessage(MSG.EventDraw).request.eventDrawRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DRAGON_LOOKING_UP)
        {
            return;
        }
        Model.userVo.update(response.commonUpdate);
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();

        // The previous score is kept for the callback's start position and for the gain.
        int lastValue = specalValue;
        specalValue = response.specialValue;
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updatePropNum();
            view.updateWalkBtnState();
            view.updateDrawBtnState();
            view.updateRewardBall();

        }

        //下龙
        Proxy.rewardTipProxy.callback = delegate()
        {
            if (view != null && view.gameObject.activeInHierarchy)
            {
                // Multiplying by 1f forces float division: a score of 60 of 200 after 40 gives
                // runGhostPos(0.3, true, 0.2), whereas integer division would give 0 for both.
                view.runGhostPos(specalValue*1f/totalValue, true, lastValue*1f/totalValue);
                view.updateDrawPropRedPoint();
                // The gain is shown only when it is positive.
                if (specalValue-lastValue>0){
                    view.showAdd(specalValue-lastValue);
                }
                
            }
        };
        
    }

    //喇叭数据响应
    private void onEventNoticeLog(GameEventArgs e)
    {
        Message message = (e.data as Message);
        EventNoticeLogResponse response = message.response.EventNoticeLogResponse;
        EventNoticeLogRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoticeLog).request.eventNoticeLogRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DRAGON_LOOKING_UP)
        {
            return;
        }
        // Logs are passed on only while the horn panel is active.
        if (view != null && view.DragonLookingUpHornPanel.gameObject.activeInHierarchy)
        {
            view.DragonLookingUpHornPanel.showLogs(response.list);
        }
    }

    private void onExchange(GameEventArgs e)
    {
        // Refreshes the item count after an exchange finishes.
        if (view != null && view.gameObject.activeInHierarchy)
        {
            view.updatePropNum();
        }
    }
}
