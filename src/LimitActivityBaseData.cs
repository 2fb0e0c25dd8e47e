/*
 * Holds one limited-activity entry: its feature key, numeric settings, draw and exchange costs,
 * tasks by id, drop list, probability strings, and the ids and positions already got.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class LimitActivityBaseData
{
	public FEATURE_TIME_KEY FeatureTimeKey;
    public int EventTypeId = 0;
    public int SpecialValue = 0;
    public int TotalValue = 0;
    public int ExchangeHeroOrSkinTaskId = 0;
	public int CriteBaseValue = 0;
	
	public CommonItem DrawNeedItem;
	
	public CommonItem ExchangeNeedItem;
	public Dictionary<int, CommonEventTask> TaskList = new Dictionary<int, CommonEventTask>();
	
	public List<DropBaseVo> DropBaseArr = new List<DropBaseVo>();
	public List<string> ProbabilityArr = new List<string>();
	
	public List<int> GotIdList = new List<int>();
	public List<int> GotPosList = new List<int>();
}
