/*
 * Builds the rows of the gift exchange list. GeneralGiftItemVo reads a task's config once when it
 * is constructed: it takes the first two gift entries, the cost and whether the task can currently
 * be taken. GeneralGiftItem binds a row to its widgets and, on a buy click, checks the limit and
 * cost again before sending the take request. The buy button's visibility is the value captured
 * when the row was built, so a refresh needs new row objects.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 全军覆没送礼物的item
/// </summary>
public class GeneralGiftItemVo
{
	/// <summary>
	/// 名字
	/// </summary>
	public string labName;
	
	/// <summary>
	/// 按钮购买
	/// </summary>
	public bool btnBuy;
	
	/// <summary>
	/// 准备赠送的奖励
	/// </summary>
	public RewardItemVo rewardItemVo;
	
	/// <summary>
	/// 赠送的礼物
	/// </summary>
	public RewardItemVo giftRewardItemVo;
	
	/// <summary>
	/// 消耗的东西
	/// </summary>
	public BaseCostItemVo baseCostItemVo;
	
	/// <summary>
	/// 任务key
	/// </summary>
	public int taskId;

	/// <summary>
	/// 构造函数
	/// </summary>
	/// <param name="taskId">任务key</param>
	public GeneralGiftItemVo(int taskId)
	{
		this.taskId = taskId;
		EventTaskBaseVo event_Info = BaseData.EventTaskBaseMap[taskId];
		float giftId = float.Parse (event_Info.GiftId);
		IList<GiftBaseVo> giftList = BaseData.GiftBaseMap [(int)(giftId)];
		// The gift list must hold at least two entries. Entry 0 becomes the gift shown and entry 1
		// the reward to be given.
		GiftBaseVo giftVo1 = giftList[0];
		GiftBaseVo giftVo2 = giftList[1];
		this.labName = event_Info.dsc;
		
		rewardItemVo = new RewardItemVo(giftVo2.ItemType,giftVo2.ItemId,giftVo2.ItemNum);
		giftRewardItemVo = new RewardItemVo(giftVo1.ItemType, giftVo1.ItemId, giftVo1.ItemNum);

		// canTake is read once here and later decides whether the buy button is shown.
		btnBuy =  Proxy.generalProxy.canTake(taskId);
		// The cost object keeps the task's money type, id and amount with a fixed text colour.
		baseCostItemVo= new BaseCostItemVo(event_Info.MonType,event_Info.MonId,event_Info.MonNum,Utils.hexToColor("#027005"));
	}

}

/// <summary>
/// 赠送礼物item
/// </summary>
public class GeneralGiftItem : BaseItemRender
{

	/// <summary>
	/// 名字
	/// </summary>
	public UILabel labName;
	
	/// <summary>
	/// 按钮购买
	/// </summary>
	public GameObject btnBuy;
	
	/// <summary>
	/// 准备赠送的奖励
	/// </summary>
	public RewardItem rewardItem;
	
	/// <summary>
	/// 赠送的礼物
	/// </summary>
	public RewardItem giftRewardItem;
	
	/// <summary>
	/// 消耗的东西
	/// </summary>
	public BaseCostItem baseCostItem;
	
	/// <summary>
	/// 是否已经初始化
	/// </summary>
	private bool isInit= false;

	/// <summary>
	/// 基础数据
	/// </summary>
	private GeneralGiftItemVo generalGiftItemVo;

	/// <summary>
	/// 初始化
	/// </summary>
	private void init()
	{
		// Guards against double wiring, because both Awake and updateData call init.
		if (isInit) return ;
		isInit = true;
		Utils.addUIItemComponent(this, new string[]{"baseCostItem"}, "btnBuy");
		Utils.addUIItemComponent(this,new string[]{"rewardItem","giftRewardItem"},string.Empty);
		Utils.setUiItemWithSameName(this, new[] {"btnBuy","labName"}, string.Empty);
		UIEventListener.Get (btnBuy).onClick = onClickBuy;
	}
	
	/// <summary>
	/// 点击购买按钮
	/// </summary>
	/// <param name="go">触发对象</param>
	private void onClickBuy(GameObject go)
	{
	    // The live proxy state is checked again, since the row's captured btnBuy flag can be out
	    // of date.
	    if(!Proxy.generalProxy.canTake(generalGiftItemVo.taskId))
	    {
	        Proxy.textTipProxy.addText("今日已无法兑换！");
	        return ;
	    }

	    BaseCostItemVo baseCostItemVo = generalGiftItemVo.baseCostItemVo;
	    // The amount is read from the task config again, while type and id come from the row's
	    // cost object.
	    if(!Proxy.userProxy.costItemEnough(baseCostItemVo.itemType, baseCostItemVo.itemId, BaseData.EventTaskBaseMap[generalGiftItemVo.taskId].MonNum, true))
	    {
	        return ;
	    }
		
	    EventTaskTakeRqst req = new EventTaskTakeRqst(FEATURE_TIME_KEY.LVBU_FESTIVAL, generalGiftItemVo.taskId, 0);
	    req.send();
	}
	
	// Use this for initialization
	private void Awake ()
	{
		init();
	}

	/// <summary>
	/// 传递数据
	/// </summary>
	public override void updateData(object data)
	{
		base.updateData (data);
		init ();
		generalGiftItemVo = data as GeneralGiftItemVo;
		// Data of any other type, or null, hides the row instead of binding it.
		if (generalGiftItemVo == null) 
		{
			gameObject.SetActive(false);
			return ;
		}
		gameObject.SetActive (true);
		
		baseCostItem.updateData(generalGiftItemVo.baseCostItemVo);
		rewardItem.updateData (generalGiftItemVo.rewardItemVo);
		giftRewardItem.updateData(generalGiftItemVo.giftRewardItemVo);
		// The buy button is hidden when the task could not be taken at the time the row was built.
		btnBuy.SetActive(generalGiftItemVo.btnBuy);
		labName.text= generalGiftItemVo.labName;
	}
}
