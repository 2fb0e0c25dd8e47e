/*
 * Holds the level text, the experience text and the bar fraction that UserItem shows.
 */
using UnityEngine;
using protocol;

public class UserItemVo :BaseUserItemVo
{

	public string labLevel;
	public string labExp;
	public float expPercent;
	public UserItemVo ()
	{
	}
	public UserItemVo(CommonUser commonUser):base(commonUser)
	{
	}

	protected void initUser(int currentExp,int maxExp,int level)
	{
		// A maxExp of -1 gives a full bar and the max-level text; otherwise 30 of 120 gives 0.25
		// and "30/120".
		this.expPercent = maxExp == -1 ? 1: (float)currentExp / maxExp;
		this.labExp = maxExp == -1 ?"已达最高级":string.Format ("{0}/{1}", currentExp, maxExp);
		this.labLevel = level.ToString ();
	}
}
