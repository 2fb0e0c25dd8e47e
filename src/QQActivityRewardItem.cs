/*
 * Shows one claimable reward built from a CommonQQAwardCondition. QQActivityRewardItemVo wraps the
 * condition and copies its single item into a commonItems list, which the renderer turns into
 * MailRewardItemVo entries for its grid. updateData picks the title from the condition's Type and
 * Proxy.qqBlueProxy.qqBlue, then uses takeType to show a claimed sprite, an unavailable sprite or
 * the claim button. Clicking the button records the condition Id on Proxy.qqBlueProxy and sends a
 * QQAwardReceiveRqst together with BlueSwitch.
 */
using UnityEngine;  
using System;
using UnityEngine;
using System.Collections.Generic;
using protocol;


public class QQActivityRewardItemVo
{
	//=========================领取宝箱==============
	public CommonQQAwardCondition commonQqAwardCondition;
	public List<CommonItem> commonItems = new List<CommonItem> ();
	/// <summary>
	/// The constructor adds exactly one entry, built from the condition's ItemId, ItemType and
	/// ItemNum, so commonItems holds a single reward after construction.
	/// </summary>
	public QQActivityRewardItemVo(CommonQQAwardCondition commonActionCondition)
	{
		
		this.commonQqAwardCondition = commonActionCondition;
		

		var aCommonItem = new CommonItem();

		aCommonItem.ItemId = commonActionCondition.ItemId;
		aCommonItem.ItemType = commonActionCondition.ItemType;
		aCommonItem.ItemNum = commonActionCondition.ItemNum;

		this.commonItems.Add (aCommonItem);
	}

}




public class QQActivityRewardItem:BaseItemRender 
{
	public UISprite getSprite;
	public UILabel titleLabel;
	public GameObject btnGet;
	public  QQActivityRewardItemVo vo;
	public DataGroup rwardGroup;
	public List<MailRewardItemVo> mailRewarfList = new List<MailRewardItemVo> ();
	
	/// <summary>
	/// Set on the first updateData so that binding and grid setup run only once.
	/// </summary>
	private bool isInit = false;
	
	protected virtual void init()
	{
		if( isInit )
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName( this,new string[]{"getSprite","rwardGroup","titleLabel","btnGet",},string.Empty);
		
		UIEventListener.Get (btnGet).onClick = onAchievementReward;
		rwardGroup.init (mailRewarfList, typeof(MailRewardItem));
	}
	
	
	
	
	private void onAchievementReward(GameObject go)
	{

		// selectedSubId is set before sending. The proxy's reply handler uses it to find the
		// condition to mark TAKE. BlueSwitch is true only when the proxy saw QQBlueVip.
		Proxy.qqBlueProxy.selectedSubId = vo.commonQqAwardCondition.Id;
		//发送领取
		new QQAwardReceiveRqst (Proxy.qqBlueProxy.selectedSubId,Proxy.qqBlueProxy.BlueSwitch).send ();
		
	}
	
	public override void updateData (object data)
	{
		
		base.updateData (data);

		init ();

		vo = data as QQActivityRewardItemVo;
		
		// Data that is not a QQActivityRewardItemVo hides the row and skips the grid redraw.
		if (vo == null) {
			
			this.gameObject.SetActive (false);
			return;
			
		} else {
			
			this.gameObject.SetActive (true);
			
			titleLabel.text = switchCondition ( vo.commonQqAwardCondition.Lv);
			btnGet.SetActive (false);
			
			getSprite.gameObject.SetActive (false);
			
			// TAKE shows the get sprite, CANNOT_TAKE shows the unget sprite and CAN_TAKE shows
			// only the button. Any other takeType leaves both the sprite and the button hidden.
			if(vo.commonQqAwardCondition.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.TAKE)
			{
				getSprite.gameObject.SetActive (true);
				getSprite.spriteName = "get";
			}else if(vo.commonQqAwardCondition.takeType ==EXCLUSIVE_AWARD_TAKE_TYPE.CANNOT_TAKE)
			{
				getSprite.gameObject.SetActive (true);
				getSprite.spriteName = "unget";
				
			}else if(vo.commonQqAwardCondition.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.CAN_TAKE)
			{
				btnGet.SetActive(true);
			}
			
			
			
		}
		
		
		redrawMailRewardGrid ();
	}
	
	
	
	
	
	private void redrawMailRewardGrid()
	{
		
		this.mailRewarfList.Clear ();
		for(int i=0;i<this.vo.commonItems.Count;i++)
		{
			// The item's ItemNum is passed as the count alongside the item itself.
			this.mailRewarfList.Add(new MailRewardItemVo((CommonItem)vo.commonItems[i], vo.commonItems[i].ItemNum));
			
		}
		
		this.rwardGroup.flushData ();
		
	}
//============================

	public string switchCondition(int a)
	{


			// The title depends only on vo, not on the argument. In QQBlueVip, non-level rows use
			// Id as the switchLabel key. In QQGameCenter they use fixed keys: 6 for daily and 5
			// for everything else. Any other qqBlue value gives an empty title.
			if(Proxy.qqBlueProxy.qqBlue == QQBlue.QQBlueVip)//蓝钻服务器
			{
				if(vo.commonQqAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.None)
				{
					return string.Empty;
					
				}else if(vo.commonQqAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.LEVEL)//更多等级
				{
					// A LEVEL row with Lv 30 is titled LV30.
					return string.Format ("LV{0}", vo.commonQqAwardCondition.Lv);
				}else if(vo.commonQqAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.DAILY)//每日礼包
				{
					return switchLabel( vo.commonQqAwardCondition.Id);
				}
				else
				{
					return switchLabel( vo.commonQqAwardCondition.Id);
				}
				
				
				
				
				
			}else if(Proxy.qqBlueProxy.qqBlue == QQBlue.QQGameCenter)//大厅
			{
				if(vo.commonQqAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.None)
				{
					return string.Empty;
					
				}else if(vo.commonQqAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.LEVEL)//更多等级
				{
					return string.Format ("LV{0}", vo.commonQqAwardCondition.Lv);
				}else if(vo.commonQqAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.DAILY)//每日礼包
				{
					return switchLabel( 6);
				}
				else//新手礼包
				{
					return switchLabel( 5);
				}

			}else
			{
				 return string.Empty;
			}
				
			

	}


	/// <summary>
	/// Keys 1 to 6 each map to a fixed label string. switchCondition passes keys 5 and 6 for
	/// QQGameCenter, but passes the condition Id for QQBlueVip, so an Id outside 1 to 6 gives an
	/// empty title.
	/// </summary>
	public  string switchLabel(int a)
	{
		switch(a)
		{
		
		case 1:
		{
			return "蓝钻贵族可领";
		} 
			
		case 2:
		{
			// string.Format with no arguments returns the text unchanged.
			return string.Format ("蓝钻贵族礼包     (蓝钻升级后，可以获得更好的礼包奖励哦！)");
		}
		case 3:
		{
			return "蓝钻豪华版额外领取";
			
		}
		case 4:
		{
			return "年费蓝钻额外领取";
			
		}
		case 5:
		{
			return "新手可领";
			
		}
		case 6:
		{
			return "每日礼包";
			
		}
			
		default:
		{
			return string.Empty;
			
		}
			
		}
		
	}
	
}
