/*
 * Keeps the DOUBLE_SEVENTH_FESTIVAL activity state for ValentineView: specialValue, the task list
 * as received and the isDrawing flag. It listens on shared message ids and ignores replies whose
 * stored request carries another featureTimeKey. A data reply redraws the open view or shows it. A
 * draw reply updates the user model and reward tips, animates single draws and passes the gain to
 * the view.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;

public class ValentineProxy : UIProxy<ValentineView>
{
    public int specialValue = 0;

    /// <summary>
    /// Stored as the server sent it, so ids may be missing; getTakeNum treats a missing id as zero.
    /// </summary>
    public List<CommonEventTask> list;

    public bool isDrawing = false;

    public ValentineProxy()
    {
        init();
        
        MsgManager.Instance.addEventListener(MSG.EventDataInfo, new VelvitroEvent(onEventDataInfo));
        MsgManager.Instance.addEventListener(MSG.EventDraw, new VelvitroEvent(onEventDraw));
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, new VelvitroEvent(onFeatureTime));
    }

    private void onEventDataInfo(GameEventArgs e)
    {
        EventDataInfoResponse response = (e.data as Message).response.eventDataInfoResponse;
        EventDataInfoRequest request = NetManager.Instance.getRqstMessage(MSG.EventDataInfo).request.eventDataInfoRequest;
        if (request.featureTimeKey != FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL)
        {
            return;
        }
        specialValue = response.specialValue;
        list = response.list;
        Model.userVo.updateFinal(response.commonItemList);
        // A view that is already open only redraws; otherwise the screen is opened.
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
        if (request.featureTimeKey != FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL)
        {
            return;
        }
        
        Model.userVo.update(response.commonUpdate);
        // The normal tip is filled for every draw; for a single draw it is shown from the view's
        // onRollEnd after the roll.
        Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        // For example, 100 before and 103 after gives 3, which showAdd then displays or splits.
        int addValue = response.specialValue - specialValue;
        specialValue = response.specialValue;

        if (view != null && view.gameObject.activeInHierarchy)
        {
            if (!request.multi)
            {
                view.showDraw(response.drawId);
            }
            else
            {
                Proxy.slowRewardTipProxy.updateReward(response.commonUpdate);
                Proxy.slowRewardTipProxy.show();
            }
            // Unlike ValentineDayProxy, the gain is shown right away instead of from a tip
            // callback.
            view.showAdd(request.multi, addValue);
        }
    }

    private void onFeatureTime(GameEventArgs e)
    {
        FEATURE_TIME_KEY key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL)
        {
            return;
        }
        if (view != null && view.gameObject.activeInHierarchy)
        {
            new EventDataInfoRqst(FEATURE_TIME_KEY.DOUBLE_SEVENTH_FESTIVAL).send();
        }
    }

    /// <summary>
    /// Returns 0 for a null list, an empty list or an unknown id; with tasks 1 and 2 recorded,
    /// asking for 3 gives 0.
    /// </summary>
    public int getTakeNum(int id)
    {
        if (list == null || list.Count <= 0)
        {
            return 0;
        }

        CommonEventTask task = list.Find(item => { return item.id == id; }); 
        return task == null ? 0 : task.takeNum;
    }

}
