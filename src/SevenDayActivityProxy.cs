/*
 * Holds the client-side state of the seven-day novice event and owns its panel. It keeps the
 * active event day from login and info replies. It also keeps per-day task counters (conNum for
 * progress, takeNum for claims), built from BaseData.EventNoviceBaseMap1 and overwritten with
 * server values. Claim replies update the counters locally and redraw the panel if it is open.
 * selectDay is shared state that the panel and its rows read to know which day is shown.
 */
using protocol;
using System.Runtime.CompilerServices;
using UnityEngine;

public class SevenDayActivityProxy : UIProxy<SevenDayActivityLayer>
{
    public int selectDay;
    private int eventNoviceActiveDay;
    /// <summary>
    /// Maps a day number to its task counters, one per config entry of that day, in config order.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CommonEventTask>> eventTaskDic = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CommonEventTask>>();

    /// <summary>
    /// Listens for the info, award and login messages from construction onward.
    /// </summary>
    public SevenDayActivityProxy() : base()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.EventNoviceInfo, new VelvitroEvent(this.onEventNoviceInfo), 0);
        MsgManager.Instance.addEventListener(MSG.EventNoviceAward, new VelvitroEvent(this.onEventNoviceAward), 0);
        MsgManager.Instance.addEventListener(MSG.Login, new VelvitroEvent(this.onLogin), 0);
    }

    /// <summary>
    /// Searches every day's list and returns the first counter with this id, or null when none
    /// matches.
    /// </summary>
    public CommonEventTask getCommonEventTaskById(int Id)
    {
        CommonEventTask task = null;
        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<CommonEventTask>> pair in this.eventTaskDic)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                task = pair.Value.Find(x => x.id == Id);
                if (task != null)
                {
                    return task;
                }
            }
        }
        return null;
    }

    private void onEventNoviceAward(GameEventArgs e)
    {
        // Applies the reply's common update, and shows the reward tip only when items were added.
        EventNoviceAwardResponse eventNoviceAwardResponse = (e.data as Message).response.eventNoviceAwardResponse;
        Model.userVo.update(eventNoviceAwardResponse.commonUpdate);
        if (eventNoviceAwardResponse.commonUpdate != null && eventNoviceAwardResponse.commonUpdate.addItemList != null && eventNoviceAwardResponse.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(eventNoviceAwardResponse.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
        // The task id is taken from the sent EventNoviceAward request, and the first counter with
        // that id in each day list has its takeNum raised by one.
        EventNoviceAwardRequest request = NetManager.Instance.getRqstMessage(MSG.EventNoviceAward).request.eventNoviceAwardRequest;
        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<CommonEventTask>> pair in this.eventTaskDic)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                if (pair.Value[i].id == request.eventNoviceId)
                {
                    pair.Value[i].takeNum++;
                    break;
                }
            }
        }
        // Redraws only when the panel exists and is active; passing false keeps the task list's
        // scroll position.
        if (base.view != null && base.view.gameObject.activeInHierarchy)
        {
            base.view.updateTaskList(false);
            base.view.updateDayList();
            base.view.updateSpecialReward();
        }
    }

    public void onEventNoviceInfo(GameEventArgs e)
    {
        EventNoviceInfoResponse response = (e.data as Message).response.eventNoviceInfoResponse;
        // The active day is stored first so that the index scene redraw and later checks use the
        // new value.
        this.eventNoviceActiveDay = response.eventNoviceActiveDay;
        Proxy.indexSceneProxy.view.redrawSevenDayActivity();
        // Makes sure each config day has a counter list with one zero entry per config task.
        // Positions that are already filled are skipped, so repeated replies keep existing
        // counters and add no duplicates.
        foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<EventNoviceBaseVo>> local3 in BaseData.EventNoviceBaseMap1)
        {
            if (!this.eventTaskDic.ContainsKey(local3.Key))
            {
                this.eventTaskDic.Add(local3.Key, new System.Collections.Generic.List<CommonEventTask>());
            }
            for (int i = 0; i < local3.Value.Count; i++)
            {
                if (this.eventTaskDic[local3.Key].Count > i)
                {
                    continue;
                }
                CommonEventTask item = new CommonEventTask();
                item.id = local3.Value[i].Id;
                item.conNum = 0;
                item.takeNum = 0;
                this.eventTaskDic[local3.Key].Add(item);
            }
        }
        // Overwrites counters with the server's values, matched by id; config tasks missing from
        // the reply keep their current values.
        for (int num3 = 0; num3 < response.list.Count; num3++)
        {
            foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<CommonEventTask>> pair in this.eventTaskDic)
            {
                for (int num = 0; num < pair.Value.Count; num++)
                {
                    if (pair.Value[num].id == response.list[num3].id)
                    {
                        pair.Value[num].conNum = response.list[num3].conNum;
                        pair.Value[num].takeNum = response.list[num3].takeNum;
                        break;
                    }
                }
            }
        }
        // Then opens the panel with day 1 selected.
        this.selectDay = 1;
        this.show();
    }

    private void onLogin(GameEventArgs e)
    {
        // Login only records the active day and redraws the index scene entry; the counters are
        // filled when the info reply arrives.
        LoginResponse loginResponse = (e.data as Message).response.loginResponse;
        this.eventNoviceActiveDay = loginResponse.eventNoviceActiveDay;
        Proxy.indexSceneProxy.view.redrawSevenDayActivity();
    }

    public int EventNoviceActiveDay
    {
        get
        {
            return this.eventNoviceActiveDay;
        }
    }

    public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CommonEventTask>> EventTaskDic
    {
        get
        {
            return this.eventTaskDic;
        }
    }
}
