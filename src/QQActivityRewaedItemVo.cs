/*
 * Copies a CommonActionCondition into a flat object for a reward list item. The copy holds the
 * ids, the condition thresholds, the cost, the take limit, the current progress and take count,
 * the tip text and the reward items.
 */
using System.Collections.Generic;
using protocol;

public class QQActivityRewaedItemVo
{
    public int actId;
    public int conditionId;
    public int subId;
    public int conditionType;
    public int conNum;
    public int conNum2;
    public int costId;
    public int costNum;
    public int takeLimit;
    public int curConNum;
    public int curTakeNum;
    public string tips;
    public List<CommonItem> commonItems = new List<CommonItem>();

    public QQActivityRewaedItemVo(CommonActionCondition commonActionCondition)
    {
        this.actId = commonActionCondition.actId;
        this.conditionId = commonActionCondition.conditionId;
        this.subId = commonActionCondition.subId;
        this.conditionType = commonActionCondition.conditionType;
        this.conNum = commonActionCondition.conNum;
        this.conNum2 = commonActionCondition.conNum2;
        this.costId = commonActionCondition.costId;
        this.costNum = commonActionCondition.costNum;
        this.takeLimit = commonActionCondition.takeLimit;
        this.curConNum = commonActionCondition.curConNum;
        this.curTakeNum = commonActionCondition.curTakeNum;
        this.tips = commonActionCondition.tips;
        // The item list is assigned by reference, not copied, so it replaces the empty list from
        // the field initializer. Later changes to the source list show up here, and a null source
        // list leaves commonItems null.
        this.commonItems = commonActionCondition.list;
    }
}
