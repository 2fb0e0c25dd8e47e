/*
 * Turns one schedule entry into a day label and a time label for a row in a battle tile's lock
 * grid. An entry has a day part and a time part separated by '#', and each part is a comma list.
 * Day keywords map to fixed words, and numbers map to weekday names through the DayOfWeek values
 * 0–6. The row render only copies the two strings onto its labels.
 */
using System;
using protocol;
using UnityEngine;


public class IndexSceneBattleTimeItemVo
{
    public string labTime;
    public string labDay;

    public IndexSceneBattleTimeItemVo(string strOpenTime)
    {
        // The entry must contain '#'. Without it, arr[1] throws IndexOutOfRangeException.
        var arr = strOpenTime.Split('#');
        var strDate = arr[0];
        var strTime = arr[1];
        var day = string.Empty;

        var arrDate = strDate.Split(',');
        for (int i = 0; i < arrDate.Length; i++)
        {
            // The "周" prefix is added only when the first day is a number. "1,3,5" gives "周一、三、五",
            // while "weekend,5" gives "周末、五".
            if (i != 0)
                day += "、";
            var strDataStr = arrDate[i];
            switch (strDataStr)
            {
                case "weekday":
                    day += "工作日";
                    break;
                case "weekend":
                    day += "周末";
                    break;
                case "holiday":
                    day += "节假日";
                    break;
                case "everyday":
                    day += "每天";
                    break;
                default:
                    if (i == 0)
                        day += "周";
                    day += getDayDesc(strDataStr);
                    break;
            }
        }

        // "all" appends "全天" to the day text and leaves labTime null. Otherwise each
        // comma-separated time goes on its own line, so "10:00-12:00,20:00-22:00" gives two lines.
        if (strTime.Equals("all"))
        {
            day += "全天";
        }
        else
        {
            var time = string.Empty;
            var arrTime = strTime.Split(',');
            for (int i = 0; i < arrTime.Length; i++)
            {
                if (i != 0)
                    time += "\n";
                var strDataStr = arrTime[i];
                time += strDataStr;
            }
            labTime = time;
        }
        // The suffix is added in both cases, so an all-day entry reads, for example, "每天全天开启：".
        labDay = day + "开启：";
    }

    private string getDayDesc(string day)
    {
        var des = string.Empty;
        // int.Parse throws on an unknown non-numeric keyword. A number outside 0–6 adds nothing to
        // the text.
        switch (int.Parse(day))
        {
            case (int)DayOfWeek.Sunday:
                des = "日";
                break;
            case (int)DayOfWeek.Monday:
                des = "一";
                break;
            case (int)DayOfWeek.Tuesday:
                des = "二";
                break;
            case (int)DayOfWeek.Wednesday:
                des = "三";
                break;
            case (int)DayOfWeek.Thursday:
                des = "四";
                break;
            case (int)DayOfWeek.Friday:
                des = "五";
                break;
            case (int)DayOfWeek.Saturday:
                des = "六";
                break;
            default:
                break;
        }
        return des;
    }
}

public class IndexSceneBattleTimeItem : BaseItemRender
{
    public UILabel labTime;
    public UILabel labDay;

    private bool isInit;

    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labDay", "labTime", }, string.Empty);
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        var vo = data as IndexSceneBattleTimeItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        labDay.text = vo.labDay;
        labTime.text = vo.labTime;
    }
}
