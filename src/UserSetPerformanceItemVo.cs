/*
 * Builds the display state of one performance option from its config and the player's data: locked
 * means no owned bubble was found, experience means not owned but trial cards are held, and
 * selected compares the config Id with the proxy's selected performance.
 */
using protocol;
using System;

/**
 * 表现设置选项数据类
 */
public class UserSetPerformanceItemVo
{
    public string                      labExperience;
    public string                      labName;
    public string                      bg;
    public bool                        weared;
    public bool                        experience;
    public bool                        selected;
    public bool                        locked;
    public int                         id;
    public CommonBattleBubble          commonBattleBubble;
    public FightShowToolBaseVo         fightShowToolBaseVo;

    public UserSetPerformanceItemVo(FightShowToolBaseVo fightShowToolBaseVo)
    {
        this.fightShowToolBaseVo = fightShowToolBaseVo;
        id = fightShowToolBaseVo.Id;
        commonBattleBubble = Proxy.userProxy.getCommonBattleBubble(fightShowToolBaseVo.Type, fightShowToolBaseVo.BubbleId);
        labName = fightShowToolBaseVo.Name;
        weared = Model.battleVo.isBattleBubbleWear(fightShowToolBaseVo.Type, fightShowToolBaseVo.BubbleId);
        bg = string.Format("set_type{0}", fightShowToolBaseVo.Icon);
        experience = commonBattleBubble == null && Model.userVo.getItemValue(ITEM_TYPE.BATTLE_BUBBLE, fightShowToolBaseVo.Id) > 0;
        labExperience = getExperience();
        selected = fightShowToolBaseVo.Id == Proxy.userProxy.selectedPerformance;
        locked = commonBattleBubble == null;
    }

    /// <summary>
    /// Returns the remaining trial time only for an owned bubble not yet bought, else an empty
    /// string; the day part is dropped when zero, so 1 day 2 h 5 min gives 体验剩余1天2时5分 and 3 h 0 min
    /// gives 体验剩余3时0分.
    /// </summary>
    public string getExperience()
    {
        var timeCost = commonBattleBubble != null ? Proxy.timeProxy.getTimeSpan(commonBattleBubble.expireTime) : TimeSpan.Zero;
        return commonBattleBubble != null && !commonBattleBubble.isBuy ?
        string.Format("体验剩余{0}{1}时{2}分",
        timeCost.Days > 0 ? string.Format("{0}天", timeCost.Days) : string.Empty, timeCost.Hours, timeCost.Minutes) : string.Empty;
    }
}
