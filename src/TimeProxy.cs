/*
 * Converts between DateTime and second-based timestamps measured from a fixed tick offset. It
 * estimates the server's current time by adding the local clock's movement since Model.clientTime
 * to Model.serverTime. The remaining-time formatters and getNextWeekDayTimeUnix build on that
 * estimate. isHoliday compares a formatted date against BaseData.HolidayBaseMap.
 */
using UnityEngine;
using System;

public partial class TimestampFromTo
{
    public long TimeFrom;            //活动开始时间
    public long TimeTo;                //活动结束时间
    public int Day;                //第几天
}

public class TimeProxy
{
    public TimeProxy( )
    {
    }

    public void init()
    {
    }

    //判断是否是节日,true为是，false为不是
    public bool isHoliday(DateTime dateTime)
    {
        // Entries match only if their Date text has the same yyyy/M/d form, with no zero padding.
        // The "/" in this format is replaced by the current culture's date separator.
        string resultStr = dateTime.ToString("yyyy/M/d");
        var enumValue = BaseData.HolidayBaseMap.Values.GetEnumerator();
        while (enumValue.MoveNext())
        {
            if (enumValue.Current.Date.Equals(resultStr))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Time类 时间转化
    /// </summary>
    public long getTimestamp(DateTime time)
    {
        // Ticks are 100-nanosecond units, so dividing by 10,000,000 gives seconds. Integer
        // division drops any fraction of a second.
        long stampTime = (time.Ticks - 621356256000000000) / 10000000;
        return stampTime;
    }
    public DateTime getDateTime(long timestamp)
    {
        // This inverts getTimestamp, apart from the dropped fraction of a second; the resulting
        // DateTime has Kind Unspecified.
        long ticks = timestamp * 10000000 + 621356256000000000;
        System.DateTime dt = new System.DateTime(ticks);
        return dt;
    }

    /// <summary>
    /// 获取当前Unix
    /// </summary>
    public long getTimestampNow()
    {
        // Example: with serverTime 1000, clientTime 900 and a current local reading of 930, the
        // result is 1030.
        return Model.serverTime + (getTimestamp(System.DateTime.Now) - Model.clientTime);
    }

    /// <summary>
    /// 获取当前时间
    /// </summary>
    public DateTime getNowDateTime()
    {
        return getDateTime(getTimestampNow());
    }

    /// <summary>
    /// 获取timestamp与服务器时间之差
    /// </summary>
    public long getSpan(long timestamp)
    {
        return timestamp - getTimestampNow();
    }
    /// <summary>
    /// 获取timestamp与服务器时间之差
    /// </summary>
    public TimeSpan getTimeSpan(long timestamp)
    {
         return getDateTime(timestamp)-getNowDateTime();
    }

    /// <summary>
    /// 获取剩余时间（时分秒）
    /// </summary>
    public string getTimeRemain( long remainTime)
    {
        string time = string.Empty;

        if (remainTime > 0)
        {
            // Comparisons are strict and zero or negative input yields an empty string. For
            // example, 90000 gives 1天1时, exactly 86400 gives 24时0分, and 60 gives 60秒.
            if (remainTime > 86400)
            {
                time = string.Format("{0:}天{1:}时", Mathf.Floor(remainTime / 86400f), Mathf.Floor((remainTime % 86400) / 3600f));
            }
            else if (remainTime > 3600)
            {
                time = string.Format("{0:}时{1:}分", Mathf.Floor(remainTime / 3600f), Mathf.Floor((remainTime % 3600) / 60f));
            }
            else if (remainTime > 60)
            {
                time = string.Format("{0:}分{1:}秒", Mathf.Floor(remainTime / 60f), Mathf.Floor(remainTime % 60));
            }
            else
            {
                time = string.Format("{0:}秒", remainTime);
            }
        }
        return time;
    }

    /// <summary>
    /// 获取剩余时间（格式化：00天00:00:00）
    /// </summary>
    public string getTimeRemainType2(long remainTime)
    {
        string time = string.Empty;

        if (remainTime > 0)
        {
            // The day prefix appears only when nonzero. For example, 90061 gives 1天01:01:01 and
            // 3661 gives 01:01:01.
            float day = Mathf.Floor(remainTime / 86400f);
            remainTime -= (long)(day * 86400f);
            float h = Mathf.Floor(remainTime / 3600f);
            remainTime -= (long)(h * 3600f);
            float m = Mathf.Floor(remainTime / 60f);
            float s = remainTime - m * 60;
            if (day > 0)
                time = day + "天";
            time += string.Format("{0:00}:{1:00}:{2:00}", h, m, s);
        }
        return time;
    }

    /// <summary>
    /// 获取剩余时间（格式化：00:00）
    /// </summary>
    public string getTimeRemainType3(long remainTime)
    {
        string time = string.Empty;

        if (remainTime > 0)
        {
            float day = Mathf.Floor(remainTime / 86400f);
            remainTime -= (long)(day * 86400f);
            float h = Mathf.Floor(remainTime / 3600f);
            remainTime -= (long)(h * 3600f);
            float m = Mathf.Floor(remainTime / 60f);
            float s = remainTime - m * 60;
            // Days and hours are removed first and only minutes and seconds are shown, so 3661
            // gives 01:01.
            time += string.Format("{0:00}:{1:00}", m, s);
        }
        return time;
    }
    /// <summary>
    /// 获取下一个周几时间
    /// </summary>
    public long getNextWeekDayTimeUnix(int weekDay, int hour = 0, int min = 0, int sec = 0)
    {
        DateTime nowDateTime = getNowDateTime();
        long nextTimeTamp;
        nextTimeTamp = getTimestampNow();
        // weekDay uses DayOfWeek numbering, 0 for Sunday. Each branch advances to the next
        // midnight, then adds leftDay whole days and the target time of day. For example, Friday
        // 10:00 with Monday as the target gives leftDay 2, plus 50400 seconds to reach midnight.
        if ((int)nowDateTime.DayOfWeek > weekDay)
        {
            // 算出剩余还少天
            int leftDay = 6 - (int)nowDateTime.DayOfWeek + weekDay;
            nextTimeTamp += (leftDay * 24 * 60 * 60)  + (hour*60*60) + (min*60) + sec;
            nextTimeTamp += 86400 - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second);
        }
        else if ((int)nowDateTime.DayOfWeek == weekDay)
        {
            // A target time equal to the current time counts as passed, so the result falls one
            // full week later.
            if ((nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second) >= (hour*3600+min*60+sec)) {
                int leftDay = 6 - (int)nowDateTime.DayOfWeek + weekDay;
                nextTimeTamp += (leftDay * 24 * 60 * 60) + (hour * 60 * 60) + (min * 60) + sec;
                nextTimeTamp += 86400 - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second);
            }
            else {
                nextTimeTamp += (hour * 3600 + min * 60 + sec) - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second);
            }
        }
        else
        {
            int leftDay = weekDay - (int)nowDateTime.DayOfWeek-1;
            nextTimeTamp += leftDay * 24*60*60 + (hour * 60 * 60) + (min * 60) + sec;
            nextTimeTamp += 86400 - (nowDateTime.Hour * 3600 + nowDateTime.Minute * 60 + nowDateTime.Second);
        }
        return nextTimeTamp;
    }
}
