/*
 * Wraps one army chat row so that a single grid render can draw any message kind. ArmyChatItemVo
 * either holds a time stamp or, from a ChatInfo, builds the one sub-vo that matches its infoType.
 * ArmyChatItem.updateData hides all five child items and shows the one the vo selects.
 */
using UnityEngine;
using System;
using protocol;
/// <summary>
/// 军队聊天item的数据类
/// </summary>
public class ArmyChatItemVo
{
	public CHAT_INFO_TYPE infoType;
	public long time;
	public ArmyChatInfoItemVo armyChatInfoItemVo;
	public LuckyBagItemVo luckyBagItemVo;
	public ArmyTipItemVo armyTipItemVo;
    public ArmyChatGoodItemVo armyChatGoodItemVo;
	public ArmyTimeTipItemVo armyTimeTipItemVo;
	
	
	/// <summary>
	/// Text messages and team invitations share ArmyChatInfoItemVo. Types outside the four handled
	/// here leave every sub-vo null and time at 0.
	/// </summary>
	public ArmyChatItemVo(ChatInfo chatInfo)
	{
		infoType = chatInfo.infoType;   
		
		if (infoType == CHAT_INFO_TYPE.TEXT || infoType == CHAT_INFO_TYPE.TEAM_APPLY)
		{
			armyChatInfoItemVo = new ArmyChatInfoItemVo(chatInfo);
		}
		else if (infoType == CHAT_INFO_TYPE.RED_BAG)
		{
			luckyBagItemVo = new LuckyBagItemVo(chatInfo);	
		}
		else if (infoType == CHAT_INFO_TYPE.ARMY_SYSTEM) 
		{
			armyTipItemVo = new ArmyTipItemVo(chatInfo);
		}
		else if (infoType == CHAT_INFO_TYPE.ARMY_REQUEST)
		{
			armyChatGoodItemVo = new ArmyChatGoodItemVo(chatInfo);
		}
	}
	
	/// <summary>
	/// Time-stamp rows carry only time and armyTimeTipItemVo; infoType keeps its default.
	/// </summary>
	public ArmyChatItemVo(long time)  
	{
		this.time = time;
		armyTimeTipItemVo = new ArmyTimeTipItemVo(time);
	}
}
/// <summary>
/// 军队聊天item的类
/// </summary>
public class ArmyChatItem : BaseItemRender
{
	private bool isInit = false;
	
	
	private ArmyChatItemVo vo;
	
	public ArmyChatInfoItem armyChatInfoItem;
	public LuckyBagItem luckyBagItem;
	public ArmyTipItem armyTip;
    public ArmyChatGoodItem armyChatGoodItem;	
	public ArmyTimeTipItem armyTimeTip;
	
	protected void init()
	{
		if (isInit)
			return;
		
		isInit = true;
		
		initItem();
	}
	
	protected virtual void initItem()
	{
		Utils.addUIItemComponent(this, new string[] {
			"armyChatInfoItem",
			"luckyBagItem",
			"armyTip",
            "armyChatGoodItem",
			"armyTimeTip",
		});

	
	}
	
	void Awake()
	{
		init();
	}	
	
	public override void updateData(System.Object data)
	{
		base.updateData(data);
		init();
		vo = data as ArmyChatItemVo;
		
		if (vo == null)
		{
			gameObject.SetActive(false);
			return;
		}
		
		gameObject.SetActive(true);
		
		// Every child is hidden first because a render is reused for different rows; a child left
		// visible from an earlier row would overlap the new one.
		armyChatInfoItem.hide();
		luckyBagItem.hide();
		armyTip.hide();
        armyChatGoodItem.hide();
		armyTimeTip.hide();
		
		// A positive time takes priority over infoType. Chat rows built from a ChatInfo keep time
		// 0 and go to the infoType branches.
		if (vo.time > 0)//此行用意仅是区分显示规则 如果新的item是时间戳 则不会再进行下面if语句
		{
			armyTimeTip.show(vo.armyTimeTipItemVo);
		}
		else if (vo.infoType == CHAT_INFO_TYPE.TEXT || vo.infoType == CHAT_INFO_TYPE.TEAM_APPLY)
		{
			armyChatInfoItem.show(vo.armyChatInfoItemVo);

		}
		else if (vo.infoType == CHAT_INFO_TYPE.RED_BAG)
		{
			luckyBagItem.show(vo.luckyBagItemVo);
		}
		else if (vo.infoType == CHAT_INFO_TYPE.ARMY_SYSTEM)
		{
			armyTip.show(vo.armyTipItemVo);
		}
        else if (vo.infoType == CHAT_INFO_TYPE.ARMY_REQUEST)
		{
			armyChatGoodItem.show(vo.armyChatGoodItemVo);		
		}
	}
}
/// <summary>
/// 军队聊天item的数据类
/// </summary>
public class ArmyChatTipItemVo
{
	
}
/// <summary>
/// 军队聊天item的类
/// </summary>
public class ArmyChatTipItem : BaseItemRender
{
	
}
