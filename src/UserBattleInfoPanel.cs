/*
 * Fills the battle statistics view from the user proxy's battle response: the direction chart, a
 * grid of named counters, and the recent fight count with its win rate. Each redraw step reads the
 * response on its own and does nothing when it is null. dataGrid is bound to dataList once in
 * init, so later redraws refill that list in place.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UserBattleInfoPanel : MonoBehaviour
{
	public UILabel labRecent;
	public UILabel labWinrate;
	public UISprite bgRecent;
	public UISlider winrateSlider;
	public DataGroup recentGrid;
	public DataGroup dataGrid;
	public DataGroup tabGrid;
	public UserBattleDirection userBattleDirection;
	public ScrollViewReset recentItems;
	public GameObject noRecent;
	public GameObject btnUp;
	public GameObject btnDown;

	public List<UserBattleTabItemVo> tabList = new List<UserBattleTabItemVo>();
	public List<BaseAttrItemVo> dataList = new List<BaseAttrItemVo>();
	public List<UserBattleRecentItemVo> recentList = new List<UserBattleRecentItemVo>();

	/// <summary>
	/// These are the labels for the counter grid. Position i names the value at position i of the
	/// list built in redrawDataGrid, so both must keep the same order and length.
	/// </summary>
	private string[] dataNames = new string[]{ "全场MVP", "败方MVP", "逆天超神", "不灭王者", "最高连斩", "三杀次数", "四杀次数", "五杀次数" };
	private bool isInit;
	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent (this, new string[]{ "userBattleDirection" }, "direction");
		Utils.setUiItemWithSameName (this, new string[]{ "winrateSlider", "labWinrate" }, "data/winrate");
		Utils.setUiItemWithSameName (this, new string[]{ "labRecent" }, "data/recent" );
		Utils.setUiItemWithSameName (this, new string[]{ "dataGrid" }, "data");
		dataGrid.init (dataList, typeof(BaseAttrItem));
	}

	private void Awake ()
	{
		init ();
	}

	public void show ()
	{
		init ();
		gameObject.SetActive (true);
		redraw ();
	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}

	public void redraw ()
	{
		redrawDirection ();
		redrawDataGrid ();
		redrawRecentInfo ();
	}

	public void redrawDirection ()
	{
		UserInfoBattleResponse vo = Proxy.userProxy.getUserInfoBattleResponse ();
		if (vo == null) {
			return;
		}
		// The four values map, in this order, to the right, down, left and up arms of the chart.
		userBattleDirection.show (new int[]{ vo.zhiyuan, vo.shengcun, vo.tuijin, vo.shuchu });
	}

	private void redrawDataGrid ()
	{
		UserInfoBattleResponse vo = Proxy.userProxy.getUserInfoBattleResponse ();
		if (vo == null) {
			return;
		}
		dataList.Clear ();
		List<int> list = new List<int> ();
		list.Add (vo.mvpNum);
		list.Add (vo.loseMvpNum);
		list.Add (vo.legendaryNum);
		list.Add (vo.noDeadNum);
		list.Add (vo.maxMultiKillNum);
		list.Add (vo.tripleKillNum);
		list.Add (vo.quadraKillNum);
		list.Add (vo.pentaKillNum);
		for (int i = 0; i < dataNames.Length; i ++) {
			dataList.Add (new BaseAttrItemVo (dataNames [i], list [i], "ffffff", "fff900"));
		}
		dataGrid.flushData ();
	}

	private void redrawRecentInfo ()
	{
		UserInfoBattleResponse vo = Proxy.userProxy.getUserInfoBattleResponse ();
		if (vo == null) {
			return;
		}
		int winNum = vo.recentlyWinNum;
		int sumRecent = vo.recentlyFightNum;
		// This guards the division, so no recent fights gives 0. For example, 7 wins out of 10
		// fights gives 0.7, which is shown as 70.0% and set on the slider.
		float winrate = sumRecent == 0 ? 0 : (float)winNum / (float)sumRecent;
		labRecent.text = vo.recentlyFightNum.ToString();
		labWinrate.text = string.Format ("{0:0.0}%", winrate * 100f);
		winrateSlider.value = winrate;
	}
}
