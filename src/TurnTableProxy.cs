/*
 * Handles the server messages for the hero lottery wheel. Info and refresh both replace the item
 * list and set the view's countdown to the refresh time plus four hours. Info opens the view,
 * while refresh applies the rewards and redraws it. A draw maps reward ids to one-based wheel
 * positions, disables the buttons and starts the wheel animation.
 */
using UnityEngine;
using System.Collections.Generic;
using SGF;
using protocol;

public class TurnTableProxy : UIProxy<TurnTableView>
{
	public int selected;
	public List<CommonHeroLuckItem> heroLuckList;
	public List<int> getHeroLuckList;
	public List<int> HeroLuckIndex;
	public long timeRefrseh;

	public List<Vector2> list = new List<Vector2>(); 
	public TurnTableProxy ()
	{
	}

	protected override void init ()
	{
		base.init ();
		MsgManager.Instance.addEventListener(MSG.HeroLuckInfo,onHeroLuckInfo);
		MsgManager.Instance.addEventListener(MSG.HeroLuckDraw,onHeroLuckDraw);
		MsgManager.Instance.addEventListener(MSG.HeroLuckRefresh,onHeroLuckRefresh);
	}
	

	void onHeroLuckRefresh(GameEventArgs e)
	{
		Message message = e.data as Message;
		HeroLuckRefreshResponse refreshResponse = message.response.heroLuckRefreshResponse;
		heroLuckList = new List<CommonHeroLuckItem>(refreshResponse.heroLuck.itemList);
		timeRefrseh = refreshResponse.heroLuck.refreshUnix;
		// 4*60*60 is 14400 seconds, so a refreshUnix of 1000 gives a countdown target of 15400.
		Proxy.turnTableProxy.view.countdown = timeRefrseh + 4 * 60 * 60;
		Model.userVo.update(refreshResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(refreshResponse.commonUpdate);

		Proxy.turnTableProxy.view.redraw();

	}
	

	void onHeroLuckDraw(GameEventArgs e)
	{

		Message message = e.data as Message;
		HeroLuckDrawResponse drawResponse = message.response.heroLuckDrawResponse;
		getHeroLuckList = new List<int>(drawResponse.heroLuckRewardIdList);
		Model.userVo.update(drawResponse.commonUpdate);
		Proxy.rewardTipProxy.updateReward(drawResponse.commonUpdate);
		// Positions are looked up in heroLuckList as set by the last info or refresh message.
		HeroLuckIndex = getTheIndex(heroLuckList,getHeroLuckList);
		view.setButtonActive(false);
		Proxy.turnTableProxy.view.StartLuckTurnTable(HeroLuckIndex);

	}
	

	void onHeroLuckInfo(GameEventArgs e)
	{
		Message message = e.data as Message;
		HeroLuckInfoResponse infoResponse = message.response.heroLuckInfoResponse;		
		heroLuckList = new List<CommonHeroLuckItem>(infoResponse.heroLuck.itemList);
		timeRefrseh = infoResponse.heroLuck.refreshUnix;
		Proxy.turnTableProxy.view.countdown = timeRefrseh + 4 * 60 * 60;
		Proxy.turnTableProxy.show();
	}

	public List<int> getTheIndex(List<CommonHeroLuckItem> main,List<int> other)
	{
		List<int> cpIndex = new List<int>();
		for(int j = 0; j < other.Count;j++)
		{
			// FindIndex gives -1 for an id that is not in the list, which becomes position 0. For
			// example, reward ids [7] against items with ids [5,7] give [2].
			cpIndex.Add(main.FindIndex(delegate(CommonHeroLuckItem x) {return x.id==other[j];}) + 1);
		}
		return cpIndex;
		
	}

	

}
