/*
 * Handles the two server replies behind the award panel. onLimitActionList stores the tab and
 * condition lists in Model.luckyActivityVo, selects tab 1, sets BlueSwitch from qqBlue and opens
 * the view. onActionConditionAward applies a claim reply: it updates the user, shows the reward
 * tip, marks the condition whose Id equals selectedSubId as TAKE, recomputes the selected tab's
 * red point and redraws. qqBlue is read when the list reply arrives, and it decides both
 * BlueSwitch and the view layout.
 */
using System;
using UnityEngine;
using protocol;

public class QQBlueProxy:UIProxy<QQBlueView>
{
	public int selectedId; //当前选中的活动
	public int selectedSubId; //当前选中的活动
	
	public QQBlue qqBlue;


	
	//是不是在蓝钻服务器
	public bool BlueSwitch;
	
	protected override void init ()
	{
		base.init ();
		MsgManager.Instance.addEventListener (MSG.ClientJsonGetQQAward, onLimitActionList);
		MsgManager.Instance.addEventListener (MSG.QQAwardReceive, onActionConditionAward);
	}
	
	
	private void onActionConditionAward(GameEventArgs e)
	{
		var response = (e.data as Message).response.qqAwardReceiveResponse;
		Model.userVo.update (response.commonUpdate);
		
		Proxy.rewardTipProxy.updateReward(response.commonUpdate);
		Proxy.rewardTipProxy.show ();

		
		Model.luckyActivityVo.commonQQAwardConditions.Find ((CommonQQAwardCondition x) => {
			
			return x.Id == selectedSubId;
		}).takeType =EXCLUSIVE_AWARD_TAKE_TYPE.TAKE;
		
		ResetRedTip ();
		
		Proxy.qqBlueProxy.view.redrawActivityRewardInfo ();
		
	}




	private void ResetRedTip()
	{
		
		Model.luckyActivityVo.commonQQAwardTabs.Find ((CommonExclusiveAwardTab x) => {
			
			return (int)x.Type == selectedId;
		}).redPoint = false;
		
		foreach (var item in Model.luckyActivityVo.commonQQAwardConditions) {
			
			if(( int )item.Type == selectedId)
				
			{//当前页面
				//当前页面的标签可以领取
				if(  item.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.CAN_TAKE)
				{
					Model.luckyActivityVo.commonQQAwardTabs.Find ((CommonExclusiveAwardTab x) => {
						
						return (int)x.Type == selectedId;
					}).redPoint = true;
					
				}
			}
		}
		
	}
	
	
	
	
	public void redrawTheQQActivityView()
	{
		Proxy.qqBlueProxy.view.redrawActivityRewardInfo ();
	}
	
	
	
	
	private void onLimitActionList(GameEventArgs e)
	{
		var response = (e.data as Message).response.clientJsonGetQQAwardResponse;
		Model.luckyActivityVo.update (response.tabList);
		Model.luckyActivityVo.update (response.conditionList);
		
		// The model is updated before this check, so an empty reply still replaces the stored
		// lists, even though the view is not opened.
		if (response.tabList.Count <= 0 && response.conditionList.Count <= 0) {
			
			Proxy.textTipProxy.addText ("没有活动信息");
			return;
		}
		
		// Tab 1 is always selected first, so the reward grid starts with the conditions whose Type
		// casts to 1.
		selectedId = 1;
		
		if(qqBlue == QQBlue.QQBlueVip)
		{
			BlueSwitch = true;
			
		}else
		{
			BlueSwitch = false;
			
		}
		
		Proxy.qqBlueProxy.view.show (qqBlue);
	}
}
