/*
 * Builds the display data for a friend entry: an online-state label, a label color, an icon sprite
 * name and a do-not-disturb flag. Both constructors pass their own fields into the same pair of
 * helpers. initFriend derives the label, color and icon from the online status, and initDND
 * decides whether the marker shows. The label and color texts for each status are fixed in the two
 * switch statements.
 */
using UnityEngine;
using System;
using protocol;

public class BaseFriendItemVo : BaseUserItemVo
{
    public string onlineState;
    public string labOnlineState;
    public Color onlineStateColor;
    public bool friendDND;


    public BaseFriendItemVo(CommonFriend commonFriend) : base(commonFriend)
    {
        initFriend(commonFriend.onlineStatus, commonFriend.loginUnix, commonFriend.isDND);
        initDND(commonFriend.isDND, commonFriend.onlineStatus);
    }

    public BaseFriendItemVo(FriendInfoVo friendInfo) : base(friendInfo)
    {
        initFriend(friendInfo.onlineState, friendInfo.timeSpan, friendInfo.isDND);
        initDND(friendInfo.isDND, friendInfo.onlineState);
    }
   
    /// <summary>
    /// An offline friend never shows the do-not-disturb marker, whatever the stored flag says. In
    /// every other status the flag is copied as given.
    /// </summary>
    private void initDND(bool commonFriendIsDnd, ONLINE_STATUS commonFriendOnlineStatus) {
        if (commonFriendOnlineStatus == ONLINE_STATUS.OFFLINE) {
            friendDND = false;
        } else {
            friendDND = commonFriendIsDnd;
        }
    }

    /// <summary>
    /// The DND flag affects only the ONLINE case of the label and the color. The icon depends on
    /// the status alone.
    /// </summary>
    protected void initFriend(ONLINE_STATUS onlineStatus, long loginUnix, bool commonFriendIsDnd) {
        labOnlineState = getOnlinestateDesc(onlineStatus, loginUnix, commonFriendIsDnd);
        onlineStateColor = getOnlinestateColor(onlineStatus, commonFriendIsDnd);
        onlineState = getOnlinestateIcon(onlineStatus);
    }

    public string getOnlinestateIcon(ONLINE_STATUS onlineStatus)
    {
        // The sprite name is the enum's integer value appended to a fixed prefix, so each status
        // needs a sprite named that way in the atlas.
        return string.Format("onlinestate_{0}", (int)onlineStatus);
    }

    public string getOnlinestateDesc(ONLINE_STATUS onlineStatus, long loginUnix, bool commonFriendIsDnd)
    {
        // A status with no case below leaves the label as an empty string.
        string labOnlineState = string.Empty;
        switch (onlineStatus)
        {
            case ONLINE_STATUS.ONLINE:
                if (commonFriendIsDnd) {
                    //如果对方是不希望打扰的状态，就显示为忙碌
                    labOnlineState = "忙碌";
                } else {
                    labOnlineState = "在线";
                }
                break;
            case ONLINE_STATUS.BATTLEING:
                labOnlineState = "游戏中";
                break;
            case ONLINE_STATUS.TEAMING:
                labOnlineState = "组队中";
                break;
            case ONLINE_STATUS.OFFLINE:
                // The span is negated before every test, so a login in the past is expected to
                // give a negative span. The branches then choose days, hours, minutes or seconds
                // from the magnitude.
                TimeSpan timeSpan = Proxy.timeProxy.getTimeSpan(loginUnix);
                // Example: last login 3 days 5 hours ago gives TotalDays of about -3.2, so -Days
                // yields 3 days. Twenty days ago is held at 15.
                if (-timeSpan.TotalDays >= 1)
                {
                    if (-timeSpan.TotalDays >= 15) {
                        //如果时间时间大于15天，那么就都显示为15天前，怕给玩家疑问
                        labOnlineState = string.Format("{0}天前", 15);
                    } else {
                        labOnlineState = string.Format("{0}天前", -timeSpan.Days);
                    }
                }
                else
                {
                    // Example: 5 hours 20 minutes ago gives TotalHours of about -5.3, so the label
                    // uses -Hours, which is 5.
                    if (-timeSpan.TotalHours > 1)
                    {
                        labOnlineState = string.Format("{0}小时前", -timeSpan.Hours);
                    }
                    else
                    {
                        // Example: 30 seconds ago gives -Seconds + 1, which is 31. Anything from
                        // just over one minute up to one hour uses the minutes component.
                        if (-timeSpan.TotalMinutes <= 1)
                        {
                            labOnlineState = string.Format("{0}秒前", -timeSpan.Seconds + 1);
                        }
                        else
                        {
                            labOnlineState = string.Format("{0}分钟前", -timeSpan.Minutes);
                        }
                    }
                }
                break;
        }
        return labOnlineState;
    }

    public Color getOnlinestateColor(ONLINE_STATUS onlineStatus, bool commonFriendIsDnd)
    {
        // A status with no case leaves colorHex empty, and that empty string is still passed to
        // hexToColor.
        string colorHex = string.Empty;
        switch (onlineStatus)
        {
            case ONLINE_STATUS.ONLINE:
                if (commonFriendIsDnd) {
                    //如果对方是不希望打扰的状态，就显示为忙碌，文字颜色也不一样
                    colorHex = "FF7E2BFF";
                } else {
                    colorHex = "00ff0c";
                }
                break;
            case ONLINE_STATUS.BATTLEING:
                colorHex = "0cf4fd";
                break;
            case ONLINE_STATUS.TEAMING:
                colorHex = "f6ff04";
                break;
            case ONLINE_STATUS.OFFLINE:
                colorHex = "cacaca";
                break;
        }
        return Utils.hexToColor(colorHex);
    }
}
