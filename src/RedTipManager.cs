/*
 * Keeps a static table of red tip objects keyed by a prefix plus an enum name, such as notice_
 * followed by a NOTICE_KEY name. initSet creates a CommonRedTip for the chosen NOTICE_KEY and
 * FEATURE_TIME_KEY values, init calls init on every tip in the table, and the setView overloads
 * attach a GameObject to the tip stored under the matching key.
 */
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 红点管理器
/// </summary>
public class RedTipManager
{
    public static Dictionary<string, BaseRedTip> allRedTips = new Dictionary<string, BaseRedTip>();
    public static string notice_ = "notice_";
    public static string feature_ = "feature_";

    /// <summary>
    /// 在预制体上挂载脚本执行此方法，注册各种红点
    /// </summary>
    public static void initSet()
    {
        foreach (NOTICE_KEY noticeKey in Enum.GetValues(typeof(NOTICE_KEY)))
        {
            // Three notice keys are left out and get no CommonRedTip.
            if (noticeKey != NOTICE_KEY.LUCK_RECHARGE && noticeKey != NOTICE_KEY.ARMY_INFO && noticeKey != NOTICE_KEY.NOTICE_REVEL_ENCORE)
            {
                new CommonRedTip().initSet(noticeKey);
            }
        }

        foreach (FEATURE_TIME_KEY featureTimeKey in Enum.GetValues(typeof(FEATURE_TIME_KEY)))
        {
            // Only feature keys whose numeric value is 23 or more are set up, and HOURLY_ACTIVITY
            // is skipped even then.
            if ((int)featureTimeKey >= 23 && featureTimeKey != FEATURE_TIME_KEY.HOURLY_ACTIVITY)
            {
                new CommonRedTip().initSet(featureTimeKey);
            }
        }
    }

    /// <summary>
    /// 执行banding，会兼容banding前setView的情况
    /// </summary>
    public static void init()
    {
        foreach (BaseRedTip redTip in allRedTips.Values)
        {
            redTip.init();
        }
    }
    /// <summary>
    /// 设置公告红点界面
    /// </summary>
    /// <param name="noticeKey"></param>
    /// <param name="view"></param>
    public static void setView(NOTICE_KEY noticeKey, GameObject view)
    {
        // Concatenating the enum uses its name, which gives the same form that RedTipVo.isNotice
        // parses back. A key not in the table is ignored without error.
        string redKey = notice_ + noticeKey;
        if (allRedTips.ContainsKey(redKey))
        {
            allRedTips[redKey].view = view;
        }
    }
    /// <summary>
    /// 设置功能红点界面
    /// </summary>
    /// <param name="featureTimeKey"></param>
    /// <param name="view"></param>
    public static void setView(FEATURE_TIME_KEY featureTimeKey, GameObject view)
    {
        string redKey = feature_ + featureTimeKey;
        if (allRedTips.ContainsKey(redKey))
        {
            allRedTips[redKey].view = view;
        }
    }
}
