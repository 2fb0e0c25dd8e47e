/*
 * Entry panel for hero battle events. show scans Model.heroPkVo.commonHeroBattleList for an entry
 * whose date span covers the current time. For a match it activates, stores the index here and in
 * heroPkTipProxy, and sends an info request for that entry; otherwise it hides. redraw formats the
 * schedule from the DateTime fields set during the scan, and the challenge limit and battle type
 * from heroPkTipProxy.response, so that response must be loaded first.
 */
using protocol;
using System;
using UnityEngine;

public class HeroPkPanel : MonoBehaviour
{
    public GameObject btnShow;
    public UITable contentLine1;
    public UITable contentLine2;
    public UILabel content;
    public UILabel content1;
    public UILabel content3;
    public UILabel content5;


    public bool isInit = false;
    public int index = -1;

    DateTime dt1, dt2,dt5,dt6;

    void init()
    {
        if (isInit) return;

        Utils.setUiItemWithSameName(this, new string[] { 
                        "btnShow",
		                "contentLine1",
                        "contentLine2"
                    }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[] { 
                        "content",
		                "content1"
                    }, "contentLine1");

        Utils.setUiItemWithSameName(this, new string[] { 
                        "content3",
		                "content5"
                    }, "contentLine2");

        UIEventListener.Get(btnShow).onClick = onClick;
    }

    void FindTheHeroBattleId()
    {
        index = -1;
        for (int i = 0; i < Model.heroPkVo.commonHeroBattleList.Count; ++i)
        {
            System.Globalization.DateTimeFormatInfo dtFormat = new System.Globalization.DateTimeFormatInfo();
            // StartTime and EndTime must supply the year, month and day parts and Start and End
            // the hour, minute and second parts, joined by '|'. Otherwise ParseExact throws
            // FormatException.
            dtFormat.ShortDatePattern = "yyyy|MM|dd|HH|mm|ss";

            dt1 = DateTime.ParseExact(Model.heroPkVo.commonHeroBattleList[i].StartTime + "|" + Model.heroPkVo.commonHeroBattleList[i].Start, dtFormat.ShortDatePattern, dtFormat);
            dt2 = DateTime.ParseExact(Model.heroPkVo.commonHeroBattleList[i].EndTime + "|" + Model.heroPkVo.commonHeroBattleList[i].End, dtFormat.ShortDatePattern, dtFormat);

            // dt5 and dt6 cover whole days, from 00:00:00 of the start date to 23:59:59 of the end
            // date, so the daily hours in Start and End do not affect the match.
            dt5 = DateTime.ParseExact(Model.heroPkVo.commonHeroBattleList[i].StartTime + "|" + "00|00|00", dtFormat.ShortDatePattern, dtFormat);
            dt6 = DateTime.ParseExact(Model.heroPkVo.commonHeroBattleList[i].EndTime + "|" + "23|59|59", dtFormat.ShortDatePattern, dtFormat);

            DateTime now = Proxy.timeProxy.getNowDateTime();

            // The loop does not stop at a match, so when several entries cover now the last one
            // wins.
            if ((DateTime.Compare(now, dt5) >= 0 && DateTime.Compare(now, dt6) <= 0))
            {
                Debug.Log("1111   "+ i);
                // index is reset before the loop, so only a match from this show()
                // takes effect.
                index = i;

                Proxy.heroPkTipProxy.index = i;
            }

        }

        if (index >= 0)
        {
            gameObject.SetActive(true);

            // The info request uses the matched entry's Id.
            HeroBattleInfoRqst rqst = new HeroBattleInfoRqst(Model.heroPkVo.commonHeroBattleList[index].Id);
            rqst.send();
        }
        else
            hide();
    }

    void onClick(GameObject go)
    {
        Proxy.heroPkTipProxy.show();

    }


    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        FindTheHeroBattleId();

    }
    public void redraw()
    {
        redrawContent1();
        redrawContent2();
    }

    private void redrawContent1()
    {
        // Shows the date span from dt1 and dt2 plus the daily time window from their hours and
        // minutes, with minutes padded to two digits.
        content.text = string.Format("{0}月{1}号至{2}月{3}号({4}:{5:00}-{6}:{7:00})", dt1.Month, dt1.Day, dt2.Month, dt2.Day, dt1.Hour, dt1.Minute, dt2.Hour, dt2.Minute);
        content1.text = string.Format("每日{0}场", Proxy.heroPkTipProxy.response.todayChallengeNumLimit);
        contentLine1.Reposition();
    }

    private void redrawContent2()
    {
        // Looks up the hero name through the matched entry's HeroId, so index must be 0 or more
        // here.
        content3.text = string.Format("[{0}]", BaseData.HeroBaseMap[Model.heroPkVo.commonHeroBattleList[index].HeroId].Name);
        // The battle type is cast to int to key OpenBaseMap.
        content5.text = string.Format("{0}", BaseData.OpenBaseMap[(int)Proxy.heroPkTipProxy.response.todayBattleType].Name);

        contentLine2.Reposition();
    }


    public void hide()
    {
        gameObject.SetActive(false);
    }
}
