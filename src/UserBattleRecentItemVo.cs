/*
 * Turns one battle record into values ready to draw. Win or lose picks paired sprite names and
 * text colours, the score reads kills/deaths/assists, and the battle time becomes a relative
 * label.
 */
using UnityEngine;
using protocol;
using System;

public class UserBattleRecentItemVo : BaseHeroItemVo
{
	public string win;
	public string labTime;
	public string labScore;
	public string bg;
	public string strMvp;
	public string color;
	public string outlineColor;
	public bool mvp;
	public int id;

	public UserBattleRecentItemVo (CommonBattleRecord commonBattleRecord) : base (commonBattleRecord.equipSkinId)
	{
		id = commonBattleRecord.id;
		mvp = commonBattleRecord.isMvp;
		strMvp = commonBattleRecord.isWin ? "score_tb_mvp" : "score_tb_mvp2";
		labScore = string.Format ("{0}/{1}/{2}", commonBattleRecord.killNum, commonBattleRecord.deadNum, commonBattleRecord.assistNum);
		win = commonBattleRecord.isWin ? "battle_text_win" : "battle_text_lose";
		labTime = getTimeSpanDesc (commonBattleRecord.battleUnix);
		bg = commonBattleRecord.isWin ? "battle_win" : "battle_lose";
		color = commonBattleRecord.isWin ? "ffff6c" : "dee9ff";
		outlineColor = commonBattleRecord.isWin ? "c53e14" : "3f3b70";
	}

	private string getTimeSpanDesc (long timestamp)
	{
		// Only the largest nonzero unit is used: a span of 1 day 5 hours yields the day form
		// alone. A span with no positive part, such as one under a second, gives an empty label.
		TimeSpan timeSpan = -Proxy.timeProxy.getTimeSpan (timestamp);
		if (timeSpan.Days > 0) {
			return string.Format("{0}天前", timeSpan.Days);
		}
		if (timeSpan.Hours > 0) {
			return string.Format ("{0}小时前", timeSpan.Hours);
		}
		if (timeSpan.Minutes > 0){
			return string.Format ("{0}分前", timeSpan.Minutes);
		}
		if (timeSpan.Seconds > 0) {
			return string.Format ("{0}秒前", timeSpan.Seconds);
		}
		return string.Empty;
	}
}
