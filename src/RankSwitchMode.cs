/*
 * Week/year toggle for ranking lists. Each button records the chosen period in Proxy.rankProxy,
 * swaps which of WeekMode and YearMode is visible, and requests the list again with 1 and 10 as
 * its last arguments. Army rankings use armyRankType (0 week, 1 year) and ArmyRankListRqst; all
 * other types use WeekRankType and RankListRqst with rankListRankSubType. show reapplies the
 * visibility from that stored state.
 */
using UnityEngine;
using protocol;

public class RankSwitchMode : MonoBehaviour
{
    public GameObject WeekMode;

    public GameObject YearMode;

    public GameObject btnWeek;

    public GameObject btnYear;

    private bool isInit;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "WeekMode", "YearMode" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "btnWeek" }, "WeekMode");
        Utils.setUiItemWithSameName(this, new string[] { "btnYear" }, "YearMode");
        UIEventListener.Get(btnWeek).onClick = onClickWeek;
        UIEventListener.Get(btnYear).onClick = onClickYear;
    }

    /// <summary>
    /// Choosing year hides YearMode and shows WeekMode, so the visible object is always the one for
    /// the other period.
    /// </summary>
    private void onClickYear(GameObject go)
    {
        Proxy.rankProxy.scrollInt = 10;
        Proxy.rankProxy.isResetPosition = true;
        if (Proxy.rankProxy.rankType == RANK_TYPE.ARMY)
        {
            Proxy.rankProxy.armyRankType = 1;
            YearMode.SetActive(false);
            WeekMode.SetActive(true);
            new ArmyRankListRqst(Proxy.rankProxy.armyRankType, 1, Proxy.rankProxy.scrollInt).send();
        }
        else
        {
            Proxy.rankProxy.WeekRankType = false;
            YearMode.SetActive(false);
            WeekMode.SetActive(true);
            new RankListRqst(Proxy.rankProxy.rankType,Proxy.rankProxy.rankListRankSubType, 1, Proxy.rankProxy.scrollInt, false).send();
        }
    }

    /// <summary>
    /// Mirror of onClickYear: sets armyRankType 0 or WeekRankType true and leaves YearMode visible.
    /// </summary>
    private void onClickWeek(GameObject go)
    {
        Proxy.rankProxy.scrollInt = 10;
        Proxy.rankProxy.isResetPosition = true;
        if (Proxy.rankProxy.rankType == RANK_TYPE.ARMY)
        {
            Proxy.rankProxy.armyRankType = 0;
            YearMode.SetActive(true);
            WeekMode.SetActive(false);
            new ArmyRankListRqst(Proxy.rankProxy.armyRankType, 1, Proxy.rankProxy.scrollInt).send();
        }
        else
        {
            Proxy.rankProxy.WeekRankType = true;
            YearMode.SetActive(true);
            WeekMode.SetActive(false);
            new RankListRqst(Proxy.rankProxy.rankType,Proxy.rankProxy.rankListRankSubType, 1, Proxy.rankProxy.scrollInt, true).send();
        }
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        // Same rule as the clicks: a stored week choice (army 0, or true for other types) shows
        // YearMode.
        if (Proxy.rankProxy.rankType == RANK_TYPE.ARMY)
        {
            YearMode.SetActive(Proxy.rankProxy.armyRankType == 0);
            WeekMode.SetActive(!(Proxy.rankProxy.armyRankType == 0));
        }
        else
        {
            YearMode.SetActive(Proxy.rankProxy.WeekRankType);
            WeekMode.SetActive(!Proxy.rankProxy.WeekRankType);
        }
        gameObject.SetActive(true);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
}
