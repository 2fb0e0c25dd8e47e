/*
 * Keeps the server's feature time windows keyed by feature. It answers whether a feature is open
 * now and gives countdowns and date strings from those windows. init replaces the whole table,
 * while update merges one entry and raises a FeatureTime event with its id. Stored end times are
 * capped in place by any nonzero player end time.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class FeatureVo
{
	private Dictionary<FEATURE_TIME_KEY, CommonFeatureTime> key2CommonFeatureTime;

	public FeatureVo()
	{
		key2CommonFeatureTime = new Dictionary<FEATURE_TIME_KEY, CommonFeatureTime>();
	}

	public void init(List<CommonFeatureTime> commonFeatureTimes)
	{
		key2CommonFeatureTime.Clear();
		for (int i = 0; i < commonFeatureTimes.Count; i++)
		{
			CommonFeatureTime commonFeatureTime = commonFeatureTimes[i];
			// A zero playerEndTime means no per-player limit, so endTime is kept; otherwise the
			// earlier of the two wins.
			if (commonFeatureTime.playerEndTime != 0)
			{
				commonFeatureTime.endTime = Math.Min(commonFeatureTime.playerEndTime, commonFeatureTime.endTime);
			}
			// If an id repeats in the list, the later entry replaces the earlier one.
			if (!key2CommonFeatureTime.ContainsKey(commonFeatureTime.id))
			{
				key2CommonFeatureTime.Add(commonFeatureTime.id, commonFeatureTime);
			}
			else
			{
				key2CommonFeatureTime[commonFeatureTime.id] = commonFeatureTime;
			}
		}
	}

	public void update(CommonFeatureTime commonFeatureTime)
	{
		if (commonFeatureTime == null)
		{
			return;
		}
		if (!key2CommonFeatureTime.ContainsKey(commonFeatureTime.id))
		{
			if (commonFeatureTime.playerEndTime != 0)
			{
				commonFeatureTime.endTime = Math.Min(commonFeatureTime.playerEndTime, commonFeatureTime.endTime);
			}
			key2CommonFeatureTime.Add(commonFeatureTime.id, commonFeatureTime);
		}
		else
		{
			// An update applies the incoming player limit and also carries over the one from the
			// entry already stored.
			if (commonFeatureTime.playerEndTime != 0)
			{
				commonFeatureTime.endTime = Math.Min(commonFeatureTime.playerEndTime, commonFeatureTime.endTime);
			}
			// Example: an incoming endTime of 500 with no player limit, plus a stored
			// playerEndTime of 300, gives a stored endTime of 300.
			if (key2CommonFeatureTime[commonFeatureTime.id].playerEndTime != 0)
			{
				commonFeatureTime.endTime = Math.Min(key2CommonFeatureTime[commonFeatureTime.id].playerEndTime, commonFeatureTime.endTime);
			}
			key2CommonFeatureTime[commonFeatureTime.id] = commonFeatureTime;
		}
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.FeatureTime, commonFeatureTime.id));
	}

	public bool isFeatureOpen(FEATURE_TIME_KEY featureTimeKey)
	{
		CommonFeatureTime commonFeatureTime = getCommonFeatureTime(featureTimeKey);
		if (commonFeatureTime != null)
		{
			long timestampNow = Proxy.timeProxy.getTimestampNow();
			// The start is exclusive and the end inclusive: with beginTime 100 and endTime 200,
			// the feature is closed at now 100 and open at now 200.
			return timestampNow > commonFeatureTime.beginTime && timestampNow <= commonFeatureTime.endTime;
		}
		return false;
	}

	public TimeSpan getFeatureCloseCountdown(FEATURE_TIME_KEY featureTimeKey)
	{
		CommonFeatureTime commonFeatureTime = getCommonFeatureTime(featureTimeKey);
		if (commonFeatureTime != null)
		{
			return Proxy.timeProxy.getTimeSpan(commonFeatureTime.endTime);
		}
		// TimeSpan.MinValue stands for a feature with no stored window.
		return TimeSpan.MinValue;
	}

	public CommonFeatureTime getCommonFeatureTime(FEATURE_TIME_KEY featureTimeKey)
	{
		return key2CommonFeatureTime.ContainsKey(featureTimeKey) ? key2CommonFeatureTime[featureTimeKey] : null;
	}

	public string getTime(FEATURE_TIME_KEY featureTimeKey)
	{
		CommonFeatureTime commonFeatureTime = getCommonFeatureTime(featureTimeKey);
		DateTime dateTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
		DateTime dateTime2 = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
		// Formats both dates as year.month.day, with two-digit month and day.
		return string.Format("活动时间：{0}.{1:00}.{2:00}至{3}.{4:00}.{5:00}", dateTime.Year, dateTime.Month, dateTime.Day, dateTime2.Year, dateTime2.Month, dateTime2.Day);
	}

	public long getBeginTime(FEATURE_TIME_KEY featureTimeKey)
	{
		// Returns 0 for a feature with no stored window.
		return key2CommonFeatureTime.ContainsKey(featureTimeKey) ? key2CommonFeatureTime[featureTimeKey].beginTime : 0;
	}
}
