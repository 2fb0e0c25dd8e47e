/*
 * Holds the lottery state for the turntable view and turns server lottery messages into view
 * updates. An info message stores the fill value and an id-sorted copy of all lottery items, then
 * opens the module. resetHeroLuckList later filters that copy by the selected tab for the view to
 * lay out. A reward message records the drawn ids: one id starts the view's card flip, while
 * several go straight to the slow reward tip. The view reads and writes these public fields
 * directly.
 */
using System.Collections.Generic;
using protocol;

public class TurnTableTwoProxy : UIProxy<TurnTableTwoView>
{


	/// <summary>
	/// Subset of heroLuckListCopy for selectedTab, rebuilt by resetHeroLuckList and then replaced
	/// by a shuffled list from the view.
	/// </summary>
	public List<CommonHeroLotteryItem> heroLuckList = new List<CommonHeroLotteryItem>();
	public List<CommonHeroLotteryItem> heroLuckListCopy = new List<CommonHeroLotteryItem>();
	/// <summary>
	/// Item ids from the latest reward response; for a single draw, the view finds the landing cell
	/// by matching the first id.
	/// </summary>
	public List<int> getHeroLuckList = new List<int>();

    public LOTTERY_TYPE selectedTab = LOTTERY_TYPE.DRAW_SKIN;

    public int fealValue = 0;
   
    public List<string> probabilityArr;

    /// <summary>
    /// Id of an item in the current tab flagged IsSpecial == 1. If several match, the last one
    /// wins. If none match, it keeps its previous value.
    /// </summary>
    public int nSpecialId = 0;
	        
    // 初始化
    public TurnTableTwoProxy() : base()
    {
        init();
        MsgManager.Instance.addEventListener(MSG.HeroLotteryInfo, onHeroLotterInfo);
        MsgManager.Instance.addEventListener(MSG.HeroLotteryReward, onHeroReward);
        MsgManager.Instance.addEventListener(MSG.HeroExclusiveExchange, onHeroExclusiveExchange);
        
        probabilityArr = Utils.getExclusiveLotteryProbabilityStrArr();
    }

    private void onHeroReward(GameEventArgs e)
    {
        HeroLotteryRewardResponse resp = (e.data as  Message).response.heroLotteryRewardResponse;
        fealValue = resp.value;
        Model.userVo.update(resp.commonUpdate);

        getHeroLuckList.Clear();
        getHeroLuckList.AddRange(resp.idList);

        // A single draw shows its result through the card flip and the spinning highlight, so the
        // tip is only filled here; the view shows it when the spin stops.
        if (resp.idList.Count == 1)
        { 
            Proxy.rewardTipProxy.updateReward(resp.commonUpdate);

            if (null != view && view.gameObject.activeInHierarchy)
            {
                view.PlayCellOverTurn();
            }

          
        }
        else
        {

            Proxy.slowRewardTipProxy.updateReward(resp.commonUpdate);
            Proxy.slowRewardTipProxy.show();

            if (null != view && view.gameObject.activeInHierarchy)
            {
                view.redrawCenter();
            }
        
        }

        
    
    }

   
    
	private void onHeroLotterInfo(GameEventArgs e)
    {
        HeroLotteryInfoResponse resp = (e.data as Message).response.heroLotteryInfoResponse;

        fealValue = resp.value;
        // Copied and sorted by id, so filtering by tab starts from a fixed order before the view
        // shuffles the result.
        heroLuckListCopy = new List<CommonHeroLotteryItem>(resp.heroLotteryList);
        heroLuckListCopy.Sort((x,  y) => 
        {
            return x.id.CompareTo(y.id);
        });
		selectedTab = LOTTERY_TYPE.DRAW_HERO;
        Proxy.turnTableTwoProxy.show();
            

       
    }

    private void onHeroExclusiveExchange(GameEventArgs e)
    {
        HeroExclusiveExchangeResponse resp = (e.data as Message).response.heroExclusiveExchangeResponse;
        Model.userVo.update(resp.commonUpdate);
        // 弹获取物品tip
        Proxy.rewardTipProxy.updateReward(resp.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (null != view && view.turnTableShopPanel.gameObject.activeInHierarchy)
        { 
            view.turnTableShopPanel.redraw();
        }

        
    }

    
    /// <summary>
    ///  重新整理列表
    /// </summary>
    public void resetHeroLuckList()
    { 
        
        heroLuckList.Clear();

        foreach (var heroLucky in heroLuckListCopy)
        {
            if (heroLucky.lotteryType == selectedTab)
            { 
                heroLuckList.Add(heroLucky);
				if (BaseData.HeroLotteryBaseMap.ContainsKey(heroLucky.id) && (BaseData.HeroLotteryBaseMap[heroLucky.id].IsSpecial == 1))
				{
                    nSpecialId = heroLucky.id;
				}
            }
        }
    }
}
