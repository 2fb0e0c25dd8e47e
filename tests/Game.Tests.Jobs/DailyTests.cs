/*
 * Drives the shared main-city fixture through the daily-task screen and the events hub. One test
 * clicks the daily button, waits for the server's task list, checks the first row and claims it.
 * The other builds a limit-action list reply by hand and dispatches it straight to the message
 * manager. Each test clears the shared error log first and calls Home last, so the next test in
 * the collection starts from the main city.
 */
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
        // The fixture is shared across the collection, so an earlier test may have left screens
        // open; Home closes them before this test runs.
        city.Home();
    }

    [Fact]
    public void AFinishedDailyTaskIsListedAndItsClaimShowsTheReward()
    {
        city.Errors.Clear();
        city.Click(Camera + "IndexSceneView/activityBtnGrid/daily");
        // RunUntil returns false once 30000 frames pass, so the assert fails if the daily list
        // never arrives.
        Assert.True(city.RunUntil(() => Proxy.taskDailyTipProxy.commonTaskDailyList.Count > 0, 30000));
        string task = Camera + "TaskDailyTipView/taskDailyItems/taskDailyGrid/item/";
        Assert.Equal("每日登录", city.Find(task + "titleLabel").GetComponent<UILabel>().text);
        Assert.Equal("进度1/1", city.Find(task + "progressName").GetComponent<UILabel>().text);

        city.Click(task + "btnGet");
        UILabel reward = city.Find(Camera + "RewardTipView/rewardGrid/item/baseRewardItem/labName").GetComponent<UILabel>();
        // The reward label can be active before its text is set, so the wait needs both checks.
        Assert.True(city.RunUntil(() => reward.gameObject.activeInHierarchy && reward.text != "", 30000));
        Assert.Equal("金币", reward.text);
        Assert.Empty(city.Errors);
        city.Home();
    }

    [Fact]
    public void TheEventsHubOpensOnAListOfConditionsWithoutALimitedAction()
    {
        city.Errors.Clear();
        protocol.LimitActionListResponse list = new protocol.LimitActionListResponse { selectedId = 1 };
        list.actionConditionList.Add(new protocol.CommonActionCondition { actId = 1, conditionId = 1, subId = 1, conditionType = 1, conNum = 1, curConNum = 1, takeLimit = 1, tips = "登录1天" });
        protocol.Message reply = new protocol.Message { type = protocol.MSG.LimitActionList, response = new protocol.Response { limitActionListResponse = list } };
        // The message type's name is the event key. A listener on that key must handle the reply
        // for the hub to open, with no network involved.
        MsgManager.Instance.dispatchEvent(new GameEventArgs(protocol.MSG.LimitActionList.ToString(), reply));
        // The logged errors become the failure message, so a timeout shows what went wrong.
        Assert.True(city.RunUntil(() => Proxy.luckyActivityProxy.view.gameObject.activeInHierarchy, 300), string.Join("\n", city.Errors));
        Assert.Empty(city.Errors);
        city.Home();
    }
}
