/*
 * Flattens a CommonLimitAction protocol record, or a hand-given id, name, tag and red-dot flag,
 * into the fields that ActivityInfoItem draws.
 */
using protocol;

public class ActivityInfoItemVo {
	public int actId;
	public int sort;
	public int conditionId;
	public int tag;
	public long starUnix;
	public long endUnix;
	public string name;
	public string desc;
	public bool redPoint;

	public ActivityInfoItemVo(CommonLimitAction commonLimitAction) {
		this.actId = commonLimitAction.actId;
        this.starUnix = commonLimitAction.startUnix;
        this.endUnix = commonLimitAction.endUnix;
        this.sort = commonLimitAction.sort;
        this.conditionId = commonLimitAction.conditionId;
        this.name = commonLimitAction.name;
        this.desc = commonLimitAction.desc;
        this.tag = commonLimitAction.tag;
		this.redPoint = commonLimitAction.redPoint;
	}

	/// <summary>
	/// Leaves sort, conditionId, desc and both timestamps at their defaults (0 or null), so rows
	/// built this way carry no date range.
	/// </summary>
	public ActivityInfoItemVo(int actId, string name, int tag, bool redPoint) {
		this.actId = actId;
		this.name = name;
		this.tag = tag;
		this.redPoint = redPoint;
	}
}
