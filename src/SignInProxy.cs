/*
 * Holds the sign-in state shared by the sign-in view and its item renderers: today's day number,
 * the running sign-in total, and the daily and cumulative reward lists. init subscribes to the
 * SignList, SignReward and SignTotalReward messages. The list message replaces the stored lists
 * and redraws. Both reward messages apply the returned update to the user model, show the reward
 * tip when items were added, and redraw.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class SignInProxy : UIProxy<SignInView>
{
    // 日期（检测今天有没有领取过）
    public int DayCount;

    // 该变量正确定义了周几（怎么有礼包的设定目前还没有理清楚，所以领取的日期不一定是连续的，那么该变量也就不一定准确）
    public int allDays;

    // 每日的奖励
    public List<CommonDayReward> commonDayRewardList = new List<CommonDayReward>();

    // 七天奖励
    public List<CommonTotalDayReward> commonTotalDayRewardList = new List<CommonTotalDayReward>();

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(protocol.MSG.SignList, onSignInListGet);
        MsgManager.Instance.addEventListener(protocol.MSG.SignReward, onSignInRewardGet);
        MsgManager.Instance.addEventListener(protocol.MSG.SignTotalReward, onSignInTotalRewardGet);
        // DayCount is read from PlayerPrefs under the key DayCount and defaults to 0 when nothing
        // is stored. setDayCount writes it back under the same key.
        DayCount = PlayerPrefs.GetInt("DayCount", 0);
    }

    private void onSignInTotalRewardGet(GameEventArgs e)
    {
        var data = (e.data as Message).response.signTotalRewardResponse;
        Model.userVo.update(data.commonUpdate);
        if (data.commonUpdate != null && data.commonUpdate.addItemList != null &&
            data.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(data.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
        View.signInView.redraw();
    }

    private void onSignInRewardGet(GameEventArgs e)
    {
        var data = (e.data as Message).response.signRewardResponse;
        Model.userVo.update(data.commonUpdate);
        if (data.commonUpdate != null && data.commonUpdate.addItemList != null &&
            data.commonUpdate.addItemList.Count > 0)
        {
            Proxy.rewardTipProxy.updateReward(data.commonUpdate);
            Proxy.rewardTipProxy.show();
        }
        View.signInView.redraw();
    }

    private void onSignInListGet(GameEventArgs e)
    {
        // Clear empties the previous list objects before the fields are pointed at the lists from
        // the response.
        commonDayRewardList.Clear();
        commonTotalDayRewardList.Clear();
        var data = (e.data as Message).response.signListResponse;
        allDays = data.allDays;
        commonDayRewardList = data.signRewardList;
        commonTotalDayRewardList = data.signTotalRewardList;
        View.signInView.rewardScroll.ResetPosition();
        View.signInView.redraw();
    }

    // 更新日期
    public void setDayCount(int i)
    {
        PlayerPrefs.SetInt("DayCount", i);
        this.DayCount = i;
    }
}
