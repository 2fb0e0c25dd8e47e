using UnityEngine;
using SGF;
using System;

/// <summary>
/// Scratch checks for time logic. test logs a time span plus 36 hours as total
/// hours:minutes:seconds. isBattleOpen is true all weekend, and on weekdays during hours 12–13 and
/// 18–20.
/// </summary>
public class TimeTest : MonoBehaviour
{
	public TimeTest()
	{
	}

	public void test()
	{
		TimeSpan timespan = Proxy.timeProxy.getTimeSpan(1522741263) + new TimeSpan(36,0,0);
		Debug.LogError(string.Format("{0:00}:{1:00}:{2:00}",timespan.Hours+timespan.Days*24,timespan.Minutes,timespan.Seconds));
	}

	private bool isBattleOpen(DateTime now)
	{
		if(now.DayOfWeek == DayOfWeek.Saturday || now.DayOfWeek == DayOfWeek.Sunday)
			return true;
		
		if(now.Hour>=12 && now.Hour <14 || now.Hour >= 18 && now.Hour < 21)
			return true;
		
		return false;
	}
}
