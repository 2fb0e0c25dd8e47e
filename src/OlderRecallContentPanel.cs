/*
 * Shows the time window and rule text for the older-recall feature. redraw reads the OLD_INVITE
 * feature times and converts them through timeProxy. It prints the month and day of the start and
 * end, then picks the rule text by the proxy's selected tab.
 */
using UnityEngine;

public class OlderRecallContentPanel : MonoBehaviour  {

    public UILabel timeText;
    public UILabel contentText;

    /// <summary>
    /// Has no guard flag and runs once per Awake.
    /// </summary>
    void init()
    {
        Utils.setUiItemWithSameName(this, new string[] { "timeText", "contentText" }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        gameObject.SetActive(true);
        redraw();
    }

    public void redraw()
    {
        protocol.CommonFeatureTime feature = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.OLD_INVITE);
        System.DateTime beginTime = Proxy.timeProxy.getDateTime(feature.beginTime);
        System.DateTime endTime = Proxy.timeProxy.getDateTime(feature.endTime);

        // Only month and day are printed, so neither year is shown.
        timeText.text = string.Format("{0}月{1}日至{2}月{3}日", beginTime.Month, beginTime.Day, endTime.Month, endTime.Day);
        contentText.text = titleContent();
    }

    private string titleContent()
    {
        string content = string.Empty;
        // Each of the four tabs has its own fixed text; a tab value outside these leaves the label
        // empty.
        switch(Proxy.olderRecallProxy.selectedTab)
        {
            case OlderRecallEnum.recallWelfare:
                content = string.Format("对2018年12月1日开始未登陆过的20级且铂金V以上的玩家进行召回，当对方成功使用您的邀请码后，您即可享受丰富召回奖励");
                break;
            case OlderRecallEnum.recallRebate:
                content = string.Format("已经成功召回（对方需成功使用您的邀请码进行绑定）的好友进行充值时，您即可获得充值返利红包一个");
                break;
            case OlderRecallEnum.comeBackWelfare:
                content = string.Format("当您满足以下条件时即可使用好友邀请码领取一份回归大礼包：20级且铂金V，且最后一次登陆在2018年12月1日之前");
                break;
            case OlderRecallEnum.comeBackQuest:
                content = string.Format("当您成功使用好友邀请码进行绑定之后，便可完成如下回归任务并领取丰富奖励");
                break;
        }

        return content;
    }
}
