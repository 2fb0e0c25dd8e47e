/*
 * Keeps the lucky tree state from server replies: today's use count, growth value, sign and award
 * flags, the player's own rank and the rank list. It redraws SpringTreeView when it is open. The
 * info reply stores state and opens the view. Sign-in and use-water replies update growth, redraw,
 * then restart the ranking from the first page through resetRank. Rank replies replace or extend
 * the list depending on the rankProxy flag set by resetRank or by the view's paging.
 */
using System.Collections.Generic;
using protocol;

public class SpringTreeProxy : UIProxy<SpringTreeView>
{
	/// <summary>
	/// Set from the reply's todayUseTimes; the view compares it with the daily water limit.
	/// </summary>
	public int remainNum;
	public int treeDrgree;
	//签到状态
	public int signState;
	//领奖状态
	public int awardState;

	public CommonLuckTreeRank myRank = new CommonLuckTreeRank();
	public List<CommonLuckTreeRank> rankList = new List<CommonLuckTreeRank>();

	public SpringTreeProxy()
    {
		init();
		MsgManager.Instance.addEventListener(MSG.LuckTreeInfo, onLuckTreeInfo);
		MsgManager.Instance.addEventListener(MSG.LuckTreeRank, onLuckTreeRank);
		MsgManager.Instance.addEventListener(MSG.LuckTreeUseWater, onLuckTreeUseWater);
		MsgManager.Instance.addEventListener(MSG.LuckTreeSignIn, onLuckTreeSignIn);
		MsgManager.Instance.addEventListener(MSG.LuckTreeGetAward, onLuckTreeGetAward);
		Model.eventManager.addEventListener(BaseEvent.ExchangeFinish, onExchange);
    }
	
	void onExchange(GameEventArgs e)
	{
		if (view != null && view.gameObject.activeInHierarchy)
        {
			view.redraw();
		}
	}
	
	void onLuckTreeGetAward(GameEventArgs e)
	{
		LuckTreeGetAwardResponse response = (e.data as Message).response.luckTreeGetAwardResponse;
		//更新数据
		Model.userVo.update(response.commonUpdate);
		Proxy.rewardTipProxy.updateReward(response.commonUpdate);
        Proxy.rewardTipProxy.show();
	}
	
	void onLuckTreeSignIn(GameEventArgs e)
	{
		LuckTreeSignInResponse response = (e.data as Message).response.luckTreeSignInResponse;
		treeDrgree = response.treeDegree;
		if (view != null && view.gameObject.activeInHierarchy)
        {
			view.redraw();
		}
		// Growth changed, so the ranking is requested again from the top.
		resetRank();
	}
	
	void onLuckTreeUseWater(GameEventArgs e)
	{
		LuckTreeUseWaterResponse response = (e.data as Message).response.luckTreeUseWaterResponse;
		treeDrgree = response.treeDegree;
		Model.userVo.update(response.commonUpdate);
		if (view != null && view.gameObject.activeInHierarchy)
        {
			view.redraw();
		}
		resetRank();
	}
	
	public void resetRank()
	{
		Proxy.rankProxy.isResetPosition = true;
		// The first page asks for rows 1 to 20; scrollInt then marks the last requested row.
		Proxy.rankProxy.scrollInt = 20;
		new LuckTreeRankRqst(1, Proxy.rankProxy.scrollInt).send();
	}

	void onLuckTreeRank(GameEventArgs e)
	{
		LuckTreeRankResponse response = (e.data as Message).response.luckTreeRankResponse;
		// Both the own rank and a first page are deep-copied from the reply before storing.
		myRank = Utils.DeepCopyWithBinarySerialize(response.myRank);
		if (Proxy.rankProxy.isResetPosition)
		{
			rankList = Utils.DeepCopyWithBinarySerialize(response.List);
		}
		else
		{
			// Later pages are appended in reply order after the rows already held.
			foreach (CommonLuckTreeRank c in response.List) 
			{
				rankList.Add(c);
			}
		}
		if (view != null && view.gameObject.activeInHierarchy)
		{
			// The view rebuilds the list and the own-rank row from the fields set above.
			view.redtawTheRank();
		}
	}

	void onLuckTreeInfo(GameEventArgs e)
	{
		LuckTreeInfoResponse response = (e.data as Message).response.luckTreeInfoResponse;
		remainNum = response.todayUseTimes;
		treeDrgree = response.treeDegree;
		signState = response.signState;
		awardState = response.awardState;

		//打开树的界面
		Proxy.springTreeProxy.show();
	}
}
