/*
 * Display model for one result row. Sprite, visibility, value text and colour are all derived
 * once, at construction, from a label, a mode and a signed value; later field changes do not
 * recompute them.
 */
using System;

using UnityEngine;

public class BattleRewardTypeItemVo
{
    public string labValue;
    public string state;
    public string labName;
    public bool stateShow;
    public Color valueColor;

    public bool rankProtect;

    public BattleRewardModelState currentState;

    public int value;

    public BattleRewardTypeItemVo(string labName, BattleRewardModelState currentState, int value)
    {
        this.labName = labName;
        this.currentState = currentState;
        this.value = value;
        init();
    }

    /// <summary>
    /// Builds the rank-protect row: empty name, normal mode, value -1 and rankProtect set, which
    /// gives the down sprite and the text "-1".
    /// </summary>
    public BattleRewardTypeItemVo()
    {
        this.labName = string.Empty;
        this.currentState = BattleRewardModelState.normal;
        this.value = -1;
        rankProtect = true;
        init();
    }

    /// <summary>
    /// In normal mode the sign is always shown: 5 gives "+5", 0 gives "+0" and -3 gives "-3". In
    /// rank mode only the magnitude is shown, so -3 gives "3", and the direction is carried by the
    /// sprite (reward_down).
    /// </summary>
    void init()
    {
        // 设置状态
        state = value > 0 ? "reward_up" : (value == 0 ? "reward_noraml" : "reward_down");
        // 设置是否显示状态
        stateShow = currentState == BattleRewardModelState.rank;
        // 设置数值
        labValue = (currentState == BattleRewardModelState.normal) ? (value >= 0 ? string.Format("+{0}", value) : value.ToString()) : Math.Abs(value).ToString();
        // 设置颜色
        string colorStr = currentState == BattleRewardModelState.normal ? "f0ff00" : (value >= 0 ? "6ffd47" : "f54646");
        // All normal-mode rows share one colour. Rank rows use one colour for zero or above and
        // another for negatives, e.g. 0 gets the non-negative colour.
        valueColor = Utils.hexToColor(colorStr);
    }
}
