/*
 * Groups the limited-activity entries that share one feature time key.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class SeriesLimitActivityBaseDatas {
    public FEATURE_TIME_KEY FeatureTimeKey;
	
	public List<LimitActivityBaseData> LimitActivityBaseDataArr = new List<LimitActivityBaseData>();
}
