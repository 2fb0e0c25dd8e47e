/*
 * Static helpers that read the BaseData tables for limited-time events and keep a
 * per-FEATURE_TIME_KEY cache of SeriesLimitActivityBaseDatas. OnEventDataInfo builds a key's entry
 * once from the event types whose param equals the key. On every call it copies special values,
 * got lists and task progress from the reply. OnEventTaskTake and OnEventDraw patch that cache in
 * place and do nothing for a key not yet built. Table item strings are ';'-separated groups of
 * ','-separated integers.
 */
using UnityEngine;
using protocol;
using System.Linq;
using System.Collections.Generic;
using System;

public class LimitActivityUtils
{
    public LimitActivityUtils() { }
    /// <summary>抽取一次需要消耗物品
    /// </summary>
    /// <returns>The draw once need item.</returns>
    /// <param name="eventTypeId">Event type identifier.</param>
    public static CommonItem getDrawOnceNeedItem(int eventTypeId)
    {
        CommonItem commonItem = new CommonItem();
        // Only the first ';' group is read, as type, id, count. Example: a first group 2,500,10
        // gives type 2, id 500, count 10. A missing or non-numeric field makes int.Parse throw.
        string[] s_usesArr = BaseData.EventTypeBaseMap[eventTypeId].Item.Split(new char[] { ';' })[0].Split(new char[] { ',' });
        commonItem.ItemType = (ITEM_TYPE)int.Parse(s_usesArr[0]);
        commonItem.ItemId = int.Parse(s_usesArr[1]);
        commonItem.ItemNum = int.Parse(s_usesArr[2]);
        return commonItem;
    }
    /// <summary>兑换英雄需要道具
    /// </summary>
    /// <returns>The exchange need item.</returns>
    /// <param name="eventTypeId">Event type identifier.</param>
    public static CommonItem getExchangeNeedItem(int eventTypeId)
    {
        CommonItem commonItem = new CommonItem();
        // The event type's MonNum is used as a task id; if no such task exists, the returned item
        // keeps its default fields.
        int taskId = BaseData.EventTypeBaseMap[eventTypeId].MonNum;
        if (BaseData.EventTaskBaseMap.ContainsKey(taskId))
        {
            commonItem.ItemType = (ITEM_TYPE)(BaseData.EventTaskBaseMap[taskId].MonType);
            commonItem.ItemId = BaseData.EventTaskBaseMap[taskId].MonId;
            commonItem.ItemNum = BaseData.EventTaskBaseMap[taskId].MonNum;
        }
        return commonItem;
    }

    public static int getTotalValue(int eventTypeId)
    {
        int value = 0;
        // Takes the SpecialParam of the first special drop of this type in map enumeration order,
        // or returns 0 when there is none.
        foreach (KeyValuePair<int, DropBaseVo> i in BaseData.DropBaseMap)
        {
            if (i.Value.Type == eventTypeId && i.Value.IsSpecial == 1)
            {
                value = i.Value.SpecialParam;
                break;
            }
        }
        return value;
    }

    public static int getCritBaseValue(int eventTypeId)
    {
        // Returns the second ',' field of the first ';' group of SpecialChances. Example: a group
        // 1,25 gives 25.
        return int.Parse(BaseData.EventTypeBaseMap[eventTypeId].SpecialChances.Split(new char[] { ';' })[0].Split(new char[] { ',' })[1]);
    }

    public static List<CommonItem> getGiftItemByGiftId(int giftId)
    {
        List<CommonItem> list = new List<CommonItem>();
        IList<GiftBaseVo> t = BaseData.GiftBaseMap[giftId];
        // Produces one CommonItem per gift row, in row order.
        foreach (GiftBaseVo vo in t)
        {
            CommonItem commonItem = new CommonItem();
            commonItem.ItemType = (ITEM_TYPE)vo.ItemType;
            commonItem.ItemId = vo.ItemId;
            commonItem.ItemNum = vo.ItemNum;
            list.Add(commonItem);
        }
        return list;
    }

    public static List<DropBaseVo> getDropBaseVos(int eventTypeId)
    {
        List<DropBaseVo> tempList = new List<DropBaseVo>();
        foreach (KeyValuePair<int, DropBaseVo> i in BaseData.DropBaseMap)
        {
            // Filters on the drop row's Type; the result follows the map's enumeration order.
            if (i.Value.Type == eventTypeId)
            {
                tempList.Add(i.Value);
            }
        }
        return tempList;
    }

    public static List<int> getEventTaskIds(int eventTypeId)
    {
        List<int> tempList = new List<int>();
        foreach (KeyValuePair<int, EventTaskBaseVo> i in BaseData.EventTaskBaseMap)
        {
            // Matches on the task row's EventId and collects its Id.
            if (i.Value.EventId == eventTypeId)
            {
                tempList.Add(i.Value.Id);
            }
        }
        return tempList;
    }

    public static void OnEventDataInfo(EventDataInfoResponse response, FEATURE_TIME_KEY FeatureTimeKey, ref Dictionary<FEATURE_TIME_KEY,SeriesLimitActivityBaseDatas> SeriesLimitActivityBaseDataDic)
    {
        // Applies the reply's item list to the user before any activity data is touched.
        Model.userVo.updateFinal(response.commonItemList);
        // The static part is built only on the first reply for a key; later replies go straight to
        // the refresh loop.
        if (SeriesLimitActivityBaseDataDic.ContainsKey(FeatureTimeKey) == false)
        {
            SeriesLimitActivityBaseDatas seriesLimitActivityBaseDatas = new SeriesLimitActivityBaseDatas();
            seriesLimitActivityBaseDatas.FeatureTimeKey = FeatureTimeKey;
            foreach (KeyValuePair<int, EventTypeBaseVo> i in BaseData.EventTypeBaseMap)
            {
                if (i.Value.param == (int)FeatureTimeKey)
                {
                    LimitActivityBaseData limitActivityBaseData = new LimitActivityBaseData();
                    limitActivityBaseData.FeatureTimeKey = FeatureTimeKey;
                    limitActivityBaseData.EventTypeId = i.Value.Id;
                    // MonNum is stored as the exchange task id, the same reading
                    // getExchangeNeedItem uses.
                    limitActivityBaseData.ExchangeHeroOrSkinTaskId = i.Value.MonNum;
                    // Drops are looked up by the event type's DropType, not by its Id.
                    limitActivityBaseData.DropBaseArr = getDropBaseVos(i.Value.DropType);
                    // The first special drop gives TotalValue, by the same rule as getTotalValue.
                    for (int j = 0; j < limitActivityBaseData.DropBaseArr.Count; j++)
                    {
                        if (limitActivityBaseData.DropBaseArr[j].IsSpecial == 1)
                        {
                            limitActivityBaseData.TotalValue = limitActivityBaseData.DropBaseArr[j].SpecialParam;
                            break;
                        }
                    }
                    limitActivityBaseData.CriteBaseValue = getCritBaseValue(limitActivityBaseData.EventTypeId);
                    limitActivityBaseData.DrawNeedItem = getDrawOnceNeedItem(limitActivityBaseData.EventTypeId);
                    limitActivityBaseData.ExchangeNeedItem = getExchangeNeedItem(limitActivityBaseData.EventTypeId);
                    limitActivityBaseData.ProbabilityArr = Utils.getDropProbabilityStrArr(i.Value.DropType);
                    seriesLimitActivityBaseDatas.LimitActivityBaseDataArr.Add(limitActivityBaseData);
                }
            }
            // Sorted by event type id.
            seriesLimitActivityBaseDatas.LimitActivityBaseDataArr.Sort((LimitActivityBaseData data, LimitActivityBaseData baseData) => {
                return data.EventTypeId.CompareTo(baseData.EventTypeId);
            });
            SeriesLimitActivityBaseDataDic.Add(FeatureTimeKey, seriesLimitActivityBaseDatas);
        }

        // Runs on every reply, the first one included, refreshing the dynamic fields of each
        // entry.
        for (int i = 0; i < SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr.Count; i++)
        {
            LimitActivityBaseData limitActivityBaseData = SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[i];
            if (BaseData.EventTypeBaseMap.ContainsKey(limitActivityBaseData.EventTypeId))
            {
                EventTypeBaseVo eventTypeBaseVo = BaseData.EventTypeBaseMap[limitActivityBaseData.EventTypeId];
                if (eventTypeBaseVo.SpecialGroup == 0) //非组合活动取非组合数据
                {
                    limitActivityBaseData.SpecialValue = response.specialValue;
                    
                    limitActivityBaseData.GotIdList = response.gotIdList;
                    limitActivityBaseData.GotPosList = response.gotPosList;
                }
                else if (response.specialGroupList.Any(t => eventTypeBaseVo.SpecialGroup == t.specialGroup)) //组合活动组合数据
                {
                    // Entries whose group is missing from specialGroupList keep their previous
                    // special value and got lists.
                    var specialGroupData = response.specialGroupList.First(t => eventTypeBaseVo.SpecialGroup == t.specialGroup);
                    limitActivityBaseData.SpecialValue = specialGroupData.specialValue;
                    limitActivityBaseData.GotIdList = specialGroupData.gotIdList;
                    limitActivityBaseData.GotPosList = specialGroupData.gotPosList;
                }
                List<int> eventTaskIdArr = getEventTaskIds(limitActivityBaseData.EventTypeId);
                for (int j = 0; j < eventTaskIdArr.Count; j++)
                {
                    CommonEventTask commonEventTask = response.list.Find(a => a.id == eventTaskIdArr[j]);
                    if (commonEventTask == null) //初始化没有自己的任务时初始化假数据（服务器）
                    {
                        commonEventTask = new CommonEventTask();
                        commonEventTask.id = eventTaskIdArr[j];
                        commonEventTask.conNum = 0;
                        commonEventTask.takeNum = 0;
                    }
                    // Keyed by task id, so a later reply replaces the stored task object.
                    limitActivityBaseData.TaskList[commonEventTask.id] = commonEventTask;

                }
                SeriesLimitActivityBaseDataDic[FeatureTimeKey].LimitActivityBaseDataArr[i] = limitActivityBaseData;
            }
        }
    }

    public static void OnEventTaskTake(EventTaskTakeRequest request, EventTaskTakeResponse response, ref Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas> SeriesLimitActivityBaseDataDic)
    {
        Model.userVo.update(response.commonUpdate);
        // An unknown key leaves the cache untouched after the user update.
        if (SeriesLimitActivityBaseDataDic.ContainsKey(request.featureTimeKey))
        {
            for (int i = 0; i < SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr.Count; i++)
            {
                // Only the first entry holding the task id is incremented, by one per reply.
                if (SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[i].TaskList.ContainsKey(request.taskId))
                {
                    SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[i].TaskList[request.taskId].takeNum++;
                    break;
                }
            }
        }
    }

    public static void OnEventDraw(EventDrawRequest request, EventDrawResponse response, ref Dictionary<FEATURE_TIME_KEY, SeriesLimitActivityBaseDatas> SeriesLimitActivityBaseDataDic)
    {
        Model.userVo.update(response.commonUpdate);
        if (SeriesLimitActivityBaseDataDic.ContainsKey(request.featureTimeKey))
        {
            // The drawn event is the series' event of the request's drop type; with none (drop type
            // 0 on a one-event screen) every entry takes the value.
            EventTypeBaseVo drawnEventType = BaseData.EventTypeBaseMap.Values.FirstOrDefault(t => t.param == (int)request.featureTimeKey && t.DropType == request.dropType);
            for (int i = 0; i < SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr.Count; i++)
            {
                // Looks up the entry's own table row. The entry is updated only if that row exists
                // and, when a drawn event was found, its group matches.
                foreach (KeyValuePair<int, EventTypeBaseVo> j in BaseData.EventTypeBaseMap)
                {
                    if (SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[i].EventTypeId == j.Value.Id && (drawnEventType == null || j.Value.SpecialGroup == drawnEventType.SpecialGroup))
                    {
                        // Every entry of the drawn event's special group (as OnEventDataInfo shares
                        // the values) gets the special value from the reply.
                        SeriesLimitActivityBaseDataDic[request.featureTimeKey].LimitActivityBaseDataArr[i].SpecialValue = response.specialValue;
                        break;
                    }
                }
            }
        }
    }
}
