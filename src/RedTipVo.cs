/*
 * Holds the server's red tip state: a list of CommonNotice entries and a map from FEATURE_TIME_KEY
 * to a flag. update merges a NoticeGetResponse into both, and the isNotice overloads report
 * whether a key is lit, with the string overload turning a RedTipManager key back into an enum.
 */
using System;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 红标vo
/// </summary>
public class RedTipVo
{
    public List<CommonNotice> commonNoticeList = new List<CommonNotice>();
    public Dictionary<FEATURE_TIME_KEY, bool> feature2State = new Dictionary<FEATURE_TIME_KEY, bool>();

    /// <summary>
    /// 更新进入游戏初始化红标服务器数据
    /// </summary>
    public void update(NoticeGetResponse response)
    {
        //更新公告数据
        if (response.commonNoticeList != null) 
        {
            foreach (CommonNotice updateNotice in response.commonNoticeList)
            {
                // A notice already known by noticeKey only has its state overwritten; a new one is
                // stored as the response's own object. Entries that are absent from the response
                // keep their old state.
                CommonNotice commonNotice = commonNoticeList.Find(a => a.noticeKey == updateNotice.noticeKey);
                if (commonNotice != null)
                {
                    commonNotice.state = updateNotice.state;
                }
                else 
                {
                    commonNoticeList.Add(updateNotice);
                }
            }            
        }

        //更新活动功能数据
        if (response.eventActionNoticeMap != null) 
        {
            foreach (NoticeGetResponse.EventActionNoticeMapEntry entry in response.eventActionNoticeMap)
            {
                // The integer key is cast without a range check, so a value with no named member
                // is still stored.
                FEATURE_TIME_KEY featrueType = (FEATURE_TIME_KEY)entry.key;
                bool state = entry.value;
                if (feature2State.ContainsKey(featrueType))
                {
                    feature2State[featrueType] = state;
                }
                else
                {
                    feature2State.Add(featrueType, state);
                }
            }           
        }
    }

    /// <summary>
    /// 判断公告是否含有红标
    /// </summary>
    /// <param name="redKey"></param>
    public bool isNotice(string redKey) 
    {
        // The notice_ prefix is tested first, and with Contains rather than only at the start. For
        // example, feature_X fails this test, becomes X after Replace and is parsed as a
        // FEATURE_TIME_KEY; Enum.Parse throws if the remaining text names no member.
        if (redKey.Contains(RedTipManager.notice_))
        {
            NOTICE_KEY noticeKey = (NOTICE_KEY)Enum.Parse(typeof(NOTICE_KEY), redKey.Replace(RedTipManager.notice_,string.Empty));
            return isNotice(noticeKey);
        }
        else if (redKey.Contains(RedTipManager.feature_))
        {
            FEATURE_TIME_KEY featureTimeKey = (FEATURE_TIME_KEY)Enum.Parse(typeof(FEATURE_TIME_KEY), redKey.Replace(RedTipManager.feature_, string.Empty));
            // ASTROLOGY_ACTIVITY reads as off once Proxy.luckV2Proxy.BHadEnterView is true,
            // whatever the server flag says.
            if (featureTimeKey == FEATURE_TIME_KEY.ASTROLOGY_ACTIVITY && Proxy.luckV2Proxy.BHadEnterView)
            {
                return false;
            }
            return isNotice(featureTimeKey);
        }
        else
        {
            return false;
        }
    }
    public bool isNotice(NOTICE_KEY noticeKey)
    {
        CommonNotice commonNotice = commonNoticeList.Find(a => a.noticeKey == noticeKey);

        if (noticeKey == NOTICE_KEY.ASTROLOGY)
        {
            UnityEngine.Debug.Log("isNotice" + commonNotice);
        }

        // An unknown key counts as having no red tip, the same as in the feature overload.
        if (commonNotice == null)
        {
            return false;
        }
        else 
        {
            return commonNotice.state;
        }
    }
    public bool isNotice(FEATURE_TIME_KEY featureTimeKey)
    {
        if (feature2State.ContainsKey(featureTimeKey))
        {
            return feature2State[featureTimeKey];
        }
        else
        {
            return false;
        }
    }
}
