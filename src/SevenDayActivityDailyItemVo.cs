/*
 * Holds one day entry's id for the seven-day activity.
 */
using UnityEngine;

public class SevenDayActivityDailyItemVo
{
    public int Id;
    public SevenDayActivityDailyItemVo(int Id)
    {
        this.Id = Id;
    }
}
