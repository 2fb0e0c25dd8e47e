/*
 * Scrolls chip-fusion announcements one at a time. The panel requests the notice log on show and
 * then every 24 Timing events, and stores the list handed back through showLogs. It pushes one
 * entry into hornGrid at most every 6 Timing events, cycling through the list. Each entry is a
 * ChipMixShopItem that deactivates itself when its position tween finishes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using protocol;

public class ChipMixShopItemVo
{
	public string labContent;
	
	public ChipMixShopItemVo(CommonChipFuseNoticeLog log)
	{
        // dropId must be a key of BaseData.DropBaseMap; the item type and id from that entry give
        // the item name inserted after the player's name.
        labContent = string.Format("[fcff00]{0}[-]合成了[fcff00]{1}[-]", 
			log.name,
			Proxy.userProxy.getItemName((ITEM_TYPE)BaseData.DropBaseMap[log.dropId].ItemType, BaseData.DropBaseMap[log.dropId].ItemId));
	}
}
public class ChipMixShopItem : BaseItemRender
{
	public UILabel labContent;
	public TweenPosition tweenPosition;
	private bool isInit = false;
	
	private void init()
	{
		if(isInit) return;
		isInit = true;
		tweenPosition = GetComponent<TweenPosition>();
        Utils.setUiItemWithSameName(this,new string[]{"labContent"},string.Empty);
        EventDelegate.Add(tweenPosition.onFinished, onFinish);
	}
	
	private void onFinish()
	{
		gameObject.SetActive(false);
	}
	
	public override void updateData (object data)
	{
		base.updateData (data);
		init();
		ChipMixShopItemVo vo = data as ChipMixShopItemVo;
		if(vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		else
		{
			gameObject.SetActive(true);
		}
		
		labContent.text = vo.labContent;
		
	}
}
public class ChipMixShopHornPanel : MonoBehaviour
{
	public DataDynamic hornGrid;
	
	private bool isInit = false;
	private int currentTime = 0;
	/// <summary>
	/// Starting at the threshold of 6 lets the first log received be shown at once instead of after
	/// six ticks.
	/// </summary>
	private int currentLogTime = 6;
	private int showIndex = 0;
	private List<CommonChipFuseNoticeLog> list;
	
	
	private void init()
	{
		if(isInit)
		{
			return;
		}
		isInit = true;
		
        Utils.setUiItemWithSameName(this,new string[]{"hornGrid"},"info");
		
		hornGrid.init(typeof(ChipMixShopItem));
	}
	
	
	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.Timing,onTiming);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing,onTiming);
	}
	
	private void onTiming(GameEventArgs e)
	{
		delayRqstLog();
		delayShowLog();
	}
	

	private void delayRqstLog(){
		currentTime++;
		if(currentTime >= 24){
			currentTime = 0;
			new BaseRqst(MSG.ChipFuseNoticeLog).send();
		}
	}

	private void delayShowLog(bool bAddTime = true){
		if(bAddTime) currentLogTime ++;
		if(currentLogTime >= 6){
			tryShowLog();
		}
	}

	private void tryShowLog() {
		if(list != null){
			// Wraps to the first entry after the last one, and also when a newer, shorter list
			// arrives; for example, with 3 logs the entries shown are 0, 1, 2, 0.
			if(list.Count <= showIndex){
				showIndex = 0;
			}
			if(list.Count >= 1){
				CommonChipFuseNoticeLog log = list[showIndex];
				showIndex ++; 
				hornGrid.addData(new ChipMixShopItemVo(log));
				currentLogTime = 0;
			}
		}
	}
	

	public void show()
	{
		init();
		gameObject.SetActive(true);
		hornGrid.clearAll();
		currentTime = 0;
		currentLogTime = 6;
		new BaseRqst(MSG.ChipFuseNoticeLog).send();
	}


	public void showLogs(List<CommonChipFuseNoticeLog> list)
	{
		this.list = list;
		// Passing false adds no tick, so logs appear immediately only if six ticks have already
		// passed since the last shown entry.
		delayShowLog(false);
	}

	public void hide()
	{
		gameObject.SetActive(false);
	}
}
