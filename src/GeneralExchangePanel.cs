/*
 * Runs the exchange panel for event task 4003: it shows the reward's hero model, the price and the
 * player's current money. init is guarded by isInit, so Awake and show can both call it in either
 * order and the wiring happens once. An exchange click first asks the general proxy whether task
 * 4003 can still be taken, then checks the configured cost, and only then sends EventTaskTakeRqst
 * under the LVBU_FESTIVAL key.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 全军覆没兑换面板
/// </summary>
public class GeneralExchangePanel : MonoBehaviour
{
	public GameObject btnExchange;
	
	public GameObject btnClose;
	
	public HeroModelItem heroModelItem;
	
	public UserMoneyItem userMoneyItem;
	
	public BaseCostItem baseCostItem;
	
	private bool isInit=false;

	/// <summary>
	/// 初始化
	/// </summary>
	private void init()
	{
		if (isInit) return ;
        isInit = true;
		Utils.addUIItemComponent(this, new[] {"baseCostItem"}, "btnExchange");
		Utils.addUIItemComponent(this,new[]{"userMoneyItem","heroModelItem"},string.Empty);
		Utils.setUiItemWithSameName(this, new[] {"btnClose","btnExchange"}, string.Empty);

        UIEventListener.Get (btnClose).onClick=onClickClose;
		UIEventListener.Get (btnExchange).onClick=onClickExchange;
	}

	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	/// <param name="go">触发对象</param>
	private void onClickClose(GameObject go)
	{
		hide();
	}

	/// <summary>
	/// 点击兑换按钮
	/// </summary>
	/// <param name="go">触发对象</param>
	private void onClickExchange(GameObject go)
	{
	    // This check comes first so a player who cannot take the task gets the daily-limit message
	    // rather than a cost message.
	    if(!Proxy.generalProxy.canTake(4003))
	    {
            Proxy.textTipProxy.addText("今日已无法兑换！");
            return;
	    }

		EventTaskBaseVo event_Info = BaseData.EventTaskBaseMap[4003];
	    // Uses the money type, id and amount from task 4003's config.
	    if(!Proxy.userProxy.costItemEnough(event_Info.MonType, event_Info.MonId, event_Info.MonNum, true))
	    {
	        return;
	    }
		
	    EventTaskTakeRqst req = new EventTaskTakeRqst(FEATURE_TIME_KEY.LVBU_FESTIVAL, 4003, 0);
	    req.send();
	}

	// Use this for initialization
	private void Awake ()
	{
		init();
	}

	/// <summary>
	/// 显示
	/// </summary>
	public void show()
	{
		init ();
		gameObject.SetActive (true);
		redraw ();
	}

	/// <summary>
	/// 隐藏
	/// </summary>
	public void hide()
	{
		gameObject.SetActive (false);
	}
        
    /// <summary>
    /// 重绘
    /// </summary>
    public void redraw() 
	{

		EventTaskBaseVo info = BaseData.EventTaskBaseMap[4003];
		
		//绘制兑换内容信息
		float giftId = float.Parse(info.GiftId);
		// GiftId is text parsed as float and truncated, so "12" becomes 12.0 and then 12.
		IList<GiftBaseVo> giftList = BaseData.GiftBaseMap[(int)(giftId)];
        // Only the first gift entry is shown as the hero model.
        GiftBaseVo giftVo= giftList[0];
        heroModelItem.show(new HeroModelItemVo(giftVo.ItemId, 35), null);

		//绘制消耗
		baseCostItem.updateData(new BaseCostItemVo(info.MonType,info.MonId,info.MonNum,Utils.hexToColor("#027005")));
		userMoneyItem.updateData (new UserMoneyItemVo(info.MonType,info.MonId));

	}
}
