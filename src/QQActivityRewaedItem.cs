/*
 * Renders one reward row of an activity list. updateData takes an ActivityRewardItemVo, builds a
 * colored progress title, and picks one of three states: a claimed sprite, an unreached sprite or
 * a claim button. It then refreshes the reward icon grid. A click on the claim button stores the
 * row's actId and subId on Proxy.luckyActivityProxy and sends an ActionConditionAwardRqst, so the
 * reply can be matched to this row. init binds the children and wires the grid once, and it runs
 * before vo is read on every update.
 */
using UnityEngine;  
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class QQActivityRewaedItem :BaseItemRender 
{
	public UISprite getSprite;
	public UILabel titleLabel;
	public GameObject btnGet;
	public ActivityRewardItemVo vo;
	public DataGroup rwardGroup;
	public List<MailRewardItemVo> mailRewarfList = new List<MailRewardItemVo> ();
	
	/// <summary>
	/// Guards init so that event binding and grid setup happen once per instance, even though
	/// updateData calls init every time.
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
		// redrawMailRewardGrid clears and refills this same list object before calling flushData,
		// rather than assigning a new list.
		rwardGroup.init (mailRewarfList, typeof(MailRewardItem));
	}
	
	
	
	
	private void onAchievementReward(GameObject go)
	{
		
		Proxy.luckyActivityProxy.selectedSubId = vo.subId;
		Proxy.luckyActivityProxy.selectedId = vo.actId;
		
		new ActionConditionAwardRqst (vo.actId,vo.subId).send ();
	}
	
	public override void updateData (object data)
	{
		
		base.updateData (data);
		init ();
	
		vo = data as ActivityRewardItemVo;

		// Data that is null or of another type hides the row and returns before the grid redraw,
		// so mailRewarfList keeps the previous row's rewards.
		if (vo == null) {
			
			this.gameObject.SetActive (false);
			return;
			
		} else {
			
			this.gameObject.SetActive (true);
			
			titleLabel.text = switchCondition ( vo.conditionType,vo.conNum,vo.conNum2,vo.curConNum);
			// Both indicators start hidden and the first matching branch shows one. Claimed
			// (curTakeNum at or above takeLimit) wins over not-yet-reached.
			btnGet.SetActive (false);
			
			getSprite.gameObject.SetActive (false);
		
			if(vo.curTakeNum>=vo.takeLimit)
			{
				getSprite.gameObject.SetActive (true);
				getSprite.spriteName = "get";
			}else if(vo.curConNum<vo.conNum)
			{
				getSprite.gameObject.SetActive (true);
				getSprite.spriteName = "unget";
				
			}else if(vo.curConNum>=vo.conNum)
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
			// Each CommonItem becomes a MailRewardItemVo that carries its own ItemNum as the
			// count.
			this.mailRewarfList.Add(new MailRewardItemVo((CommonItem)vo.commonItems[i], vo.commonItems[i].ItemNum));
			
		}
		
		this.rwardGroup.flushData ();
		
	}


	public string switchCondition(int condition,int ConNum,int ConNum2,int CurConNum)
	{
		string Lancolor = "";
		// Green when progress has reached the target, red otherwise. For example, ConNum 7 and
		// CurConNum 3 give ff0404 and the progress text 3/7, because slot {1} is the current count
		// and slot {0} is the target.
		if(CurConNum >= ConNum)
		{
			Lancolor = "00b221";
		}else
		{
			Lancolor = "ff0404";
		}


		switch(condition)
		{

		case 1:
		{
			return string.Format ("[be5b00]连续登陆[-][{2}]{1}/{0}[-][be5b00]天[-]",ConNum,CurConNum,Lancolor);
			
		}
			
		case 2:
		{
			return string.Format ("[be5b00]与好友进行[-][{2}]{1}/{0}[-][be5b00]次战斗[-]", ConNum,CurConNum,Lancolor);
			
		}
		case 3:
		{
			return string.Format ("[be5b00]与[-][{2}]{1}/{0}[-][be5b00]名好友进行战斗",ConNum,CurConNum,Lancolor);
			
		}
		case 4:
		{
			return string.Format ("[be5b00]与军队成员进行[-][{2}]{1}/{0}[-][be5b00]次战斗", ConNum,CurConNum,Lancolor);
			
		}
		case 5:
		{
			return string.Format ("[be5b00]与[-][{2}]{1}/{0}[-][be5b00]名军队成员进行战斗",ConNum,CurConNum,Lancolor);
			
		}
		case 6:
		{
			return string.Format ("[be5b00]累计充值[-][{2}]{1}/{0}[-][be5b00]人民币",ConNum,CurConNum,Lancolor);
			
		}
		case 7:
		{
			return string.Format ("[be5b00]累计消耗[-][{2}]{1}/{0}[-][be5b00]钻石",ConNum,CurConNum,Lancolor);
			
		}


		case 8:
		{
			// Cases 8 and 9 use ConNum2 as a key into BaseData.OpenBaseMap or BaseData.HeroBaseMap
			// and put that entry's Name into slot {3}.
			return string.Format ("[be5b00]累计参加{3}[-][{2}]{1}/{0}[-][be5b00]场",ConNum,CurConNum,Lancolor,BaseData.OpenBaseMap[ConNum2].Name);
			
		}
			
		case 9:
		{
			return string.Format ("[be5b00]累计使用{3}[-][{2}]{1}/{0}[-][be5b00]场",ConNum,CurConNum,Lancolor,BaseData.HeroBaseMap[ConNum2].Name);
		}
			
		case 10:
		{
			return string.Format ("[be5b00]累计参与卡牌抽奖[-][{2}]{1}/{0}[-][be5b00]次",ConNum,CurConNum,Lancolor);
			
		}
			
		case 11:
		{
			return string.Format ("[be5b00]累计参与英雄转盘[-][{2}]{1}/{0}[-][be5b00]次",ConNum,CurConNum,Lancolor);
			
		}
		default:
		{
			// An unknown condition type gives an empty title instead of throwing.
			return string.Empty;
			
		}
			
			
		}
	
	}
	
}
