using Xunit;

/// <summary>
/// The daily tasks from the main city's "daily" button: the tasks listed with their progress, and a finished one claimed.
/// </summary>
[Collection("MainCity")]
public class DailyTests
{
    const string Camera = "Main/UIRoot(Clone)/Camera/";
    readonly MainCity city;

    public DailyTests(MainCity city)
    {
        this.city = city;
        city.Home();
    }

    [Fact]
    public void AFinishedDailyTaskIsListedAndItsClaimShowsTheReward()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/activityBtnGrid/daily");
        Assert.True(city.RunUntil(() => Proxy.taskDailyTipProxy.commonTaskDailyList.Count > 0, 30000));
        string task = Camera + "TaskDailyTipView/taskDailyItems/taskDailyGrid/item/";
        Assert.Equal("每日登录", city.Find(task + "titleLabel").GetComponent<UILabel>().text);
        Assert.Equal("进度1/1", city.Find(task + "progressName").GetComponent<UILabel>().text);

        city.Click(task + "btnGet");
        UILabel reward = city.Find(Camera + "RewardTipView/rewardGrid/item/baseRewardItem/labName").GetComponent<UILabel>();
        Assert.True(city.RunUntil(() => reward.gameObject.activeInHierarchy && reward.text != "", 30000));
        Assert.Equal("金币", reward.text);
        Assert.Empty(city.Errors);
        city.Home();
    }
}
