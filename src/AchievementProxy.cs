/*
 * Holds the server's achievement list plus two fields shared with AchievementItem and
 * AchievementView. type is the type just claimed, and mType lists the types already given a
 * visible row in the current redraw. It listens for the list and claim responses and re-shows the
 * view after each, which rebuilds the rows from commonAchievementList.
 */
using System.Collections.Generic;
using protocol;

/// <summary>
/// Achievement proxy. AchievementProxy
/// </summary>
public class AchievementProxy : UIProxy<AchievementView>
{
    public int type;
    //记录下 像这一个新手成就拿过了，就不用再判断他有没有完成这类成就
    public List<int> mType = new List<int>();
    //存放公共成就列表
    public List<CommonAchievement> commonAchievementList = new List<CommonAchievement>();

    protected override void init()
	{
		base.init();
		MsgManager.Instance.addEventListener(MSG.AchievementList, onAchievementListGet);
		MsgManager.Instance.addEventListener(MSG.AchievementReward, onAchievementRewardGet);
	}
    /// <summary>
    /// 成就奖励予以发送 收到响应的回调：数据更新，飘金币，弹回成就视页面
    /// </summary>
    /// <param name="e"></param>
    private void onAchievementRewardGet(GameEventArgs e)
    {
        // Applies the reward to the user model and shows the reward popup only when items were
        // added. It then re-shows the view so the claimed row disappears.
        AchievementRewardResponse response = (e.data as Message).response.achievementRewardResponse;
        Model.userVo.update(response.commonUpdate);
        if (response.commonUpdate!=null && response.commonUpdate.addItemList!=null && response.commonUpdate.addItemList.Count>0)
        {
            Proxy.rewardTipProxy.updateReward(response.commonUpdate);
            Proxy.rewardTipProxy.show();
        }

        Proxy.achievementProxy.view.show();
    }

    private void onAchievementListGet(GameEventArgs e)
    {
        AchievementListResponse response = (e.data as Message).response.achievementListResponse;
        
        if (commonAchievementList.Count>0)
        {
            commonAchievementList.Clear();
            commonAchievementList = response.list;
        }
        else
        {
            commonAchievementList = response.list;
        }

        
        Proxy.achievementProxy.view.show();
    }

}
