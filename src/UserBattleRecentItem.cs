/*
 * Renders one recent-battle cell from its vo by copying the prepared sprite names, score text and
 * colours onto the widgets, and opens that battle's record when clicked.
 */
using UnityEngine;
using protocol;

public class UserBattleRecentItem : BaseHeroItem
{
	public UISprite mvp;
	public UISprite bg;
	public UISprite win;
	public UILabel labTime;
	public UILabel labScore;

	private UserBattleRecentItemVo userBattleRecentItemVo;
	protected override void initItem ()
	{
		base.initItem ();
		Utils.setUiItemWithSameName (this, new string[]{ "win", "labScore", "mvp","labTime", "bg" }, string.Empty);
		// The click handler reads the vo stored by the latest updateData.
		UIEventListener.Get (gameObject).onClick = onClickItem;
	}

	/// <summary>
	/// Stores the record id on the proxy and asks for the record. It then loads what
	/// getBattleRecord returns into Model for this user, switches the battle data view to record
	/// mode, marks it as opened from the recent list and shows it.
	/// </summary>
	private void onClickItem (GameObject go)
	{
		Proxy.userProxy.selectedRecordId = userBattleRecentItemVo.id;
		Proxy.userProxy.rqstRecordInfo ();
		Model.battleRecordVo.updateRecord (Proxy.userProxy.getBattleRecord (), Proxy.userProxy.uid);
		Proxy.battleDataProxy.currentViewState = BattleDataViewState.record;
		Proxy.battleDataProxy.bFromRecent = true;
		Proxy.battleDataProxy.show ();
	}

	public override void updateData (object data)
	{
		base.updateData (data);
		init ();
		userBattleRecentItemVo = data as UserBattleRecentItemVo;
		if (userBattleRecentItemVo == null) {
			gameObject.SetActive (false);
			return;
		}
		gameObject.SetActive (true);
		win.spriteName = userBattleRecentItemVo.win;
		labScore.text = userBattleRecentItemVo.labScore;
		labScore.color = Utils.hexToColor(userBattleRecentItemVo.color);
		labScore.effectColor = Utils.hexToColor(userBattleRecentItemVo.outlineColor);
		bg.spriteName = userBattleRecentItemVo.bg;
		mvp.spriteName = userBattleRecentItemVo.strMvp;
		mvp.gameObject.SetActive (userBattleRecentItemVo.mvp);
		labTime.text = userBattleRecentItemVo.labTime;
		labTime.color = Utils.hexToColor(userBattleRecentItemVo.color);
		labTime.effectColor = Utils.hexToColor(userBattleRecentItemVo.outlineColor);
	}
}
