/*
 * Turns the various protocol user records (chat, team, friend, brief and final info) into a flat
 * view model that BaseUserItem reads. Every constructor funnels into the four-argument init, which
 * fills the name, avatar, head box and VIP. Wider overloads then add blue-VIP data and chat-bubble
 * data, in that order. Avatar, head-box and bubble ids are mapped to sprite names, animation name
 * prefixes and flags through fixed id tables. Head boxes not in the table get no animation, and
 * frame ids that are unknown or not bubbles fall back to bubble 200.
 */
using System;
using UnityEngine;
using protocol;

public class BaseUserItemVo
{
	public string labName;
	public string icon;
	public string bgIcon;
	public string bgEffect;
	public string strVip;
	public string strBlueVip;
	public string bubble;
	public string bubbleEffect;
    public string labBubbleName;
    public string bubbleDecoEffect;
    public string bubbleDeco;
	public bool bAddEffect;
    public bool bBubbleDecoAddEffect;

	public bool showPIcon;
	public bool showBgEffect;
	public bool showVip;
	public bool showBlueVip;
	public bool showBlueVipYear;
	public bool showBubbleEffect;
    public bool bShowBubbleDecoEffect;
    public Int64 headImage;
	public int headBoxId;
	public int bubbleId;
	public int supportNum;

	public Vector3 namePosition;
	public Color bubbleNameColor;
    public Vector2 bubbleDecoEffectPos;
    public Vector2 bubbleDecoEffectChatPos;


    public BaseUserItemVo()
	{
		
	}

	/// <summary>
	/// Chat records carry a chatBoxId, so this path also fills the bubble fields.
	/// </summary>
	public BaseUserItemVo(ChatInfo chatInfo)
	{
		init(chatInfo.name, chatInfo.headImage, chatInfo.headBoxId, chatInfo.vipLevel
            , chatInfo.blueVipType, chatInfo.blueVipLevel, chatInfo.isBlueYearVip
            ,chatInfo.chatBoxId );
	}

    public BaseUserItemVo(TeamUser teamUser)
    {
        init(teamUser.name, teamUser.headImage, teamUser.headBoxId, teamUser.vipLevel);
    }

	/// <summary>
	/// Final info has no head box or VIP, so both are passed as 0: the frame lookup falls back to
	/// icon 6 and the VIP widget stays hidden.
	/// </summary>
	public BaseUserItemVo(FinalUserInfo finalUserInfo)
	{
		init(finalUserInfo.name, finalUserInfo.headImage,0,0);
	}

	public BaseUserItemVo(CommonUserBrief commonUserBrief)
	{
		init(commonUserBrief.name, commonUserBrief.headImage, commonUserBrief.headBoxId, 0);
	}

	public BaseUserItemVo(CommonFriend commonFriend)
	{
		init(commonFriend.name, commonFriend.headImage, commonFriend.headBoxId, commonFriend.vipLevel,commonFriend.blueVipType,commonFriend.blueVipLevel,commonFriend.isBlueYearVip);
    }

    public BaseUserItemVo(CommonUser commonUser)
    {
        init(commonUser.name, commonUser.headImage, commonUser.headBoxId,commonUser.vipLevel,
            commonUser.blueVipType,commonUser.blueVipLevel,commonUser.isBlueYearVip,
            commonUser.chatBoxId);
    }

    public BaseUserItemVo(FriendInfoVo friendInfo)
    {
        init(friendInfo.name, friendInfo.headImage, friendInfo.headBoxId, friendInfo.vipLevel,
            friendInfo.blueVipType, friendInfo.blueVipLevel, friendInfo.isBlueYearVip);
    }

	public BaseUserItemVo(string name, Int64 headImage, int headBoxId, int vipLevel
		, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
	{
		init(name, headImage, headBoxId, vipLevel, blueVipType, blueVipLevel, isBlueYearVip);
	}

    /// <summary>
    /// Reaches initBubble without the blue-VIP step.
    /// </summary>
    public BaseUserItemVo(string name, Int64 headImage, int headBoxId, int vipLevel,int bubbleId)
    {
        init(name, headImage, headBoxId, vipLevel);
        initBubble(bubbleId);
    }
	public BaseUserItemVo(string name, Int64 headImage, int headBoxId, int vipLevel)
	{
		init(name, headImage, headBoxId, vipLevel);
	}

	/// <summary>
	/// Bubble setup runs last, after initHeadBox, so its reset of bAddEffect overrides any value
	/// the head box wrote; overloads without a bubble keep the head box's value.
	/// </summary>
	protected void init(string name,Int64 headImage, int headBoxId,int vipLevel
		,BLUE_VIP_TYPE blueVipType,int blueVipLevel,bool isBlueYearVip,int bubbleId)
	{
        init(name, headImage, headBoxId, vipLevel,
            blueVipType, blueVipLevel, isBlueYearVip);
		initBubble(bubbleId);
	}

	protected void init(string name, Int64 headImage, int headBoxId, int vipLevel,
		BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
	{
        init(name, headImage, headBoxId, vipLevel);
        initBlueVip(blueVipType,blueVipLevel,isBlueYearVip);
	}
	protected void init(string name,Int64 headImage, int headBoxId,int vipLevel)
	{
		labName = name;
		initHeadImage(headImage);
		initHeadBox(headBoxId);
		initVip(vipLevel);
	}

	/// <summary>
	/// Routes by range: -1 gives the fixed unknow1 sprite, below 1000 a SKIN item icon, below 10000
	/// a HEAD_IMAGE item icon, and anything else, e.g. 12345, sets showPIcon with an empty sprite
	/// name so the item shows a texture instead. Values below -1 also land in the SKIN branch.
	/// </summary>
	private void initHeadImage(Int64 headImage)
	{
		this.headImage = headImage;
		if (headImage == -1)
		{
			showPIcon = false;
			icon = "unknow1";
		}
		else if (headImage < 1000)
		{//形象 男 女 
			showPIcon = false;
			icon = Proxy.userProxy.getItemIcon(ITEM_TYPE.SKIN,(int)headImage, false);
		}else if(headImage < 10000)
		{//头像
			showPIcon = false;
			icon = Proxy.userProxy.getItemIcon(ITEM_TYPE.HEAD_IMAGE,(int)headImage, false);
        }
        else
        {//P图
            showPIcon = true;
            icon = string.Empty;
        }
	}

	private void initBubble(int bubbleId)
	{
		this.bubbleId = bubbleId;
        // Ids missing from PictureFrameBaseMap, or whose entry has a BaseType other than 2, are
        // replaced by 200; e.g. an unknown 999 is stored as 200.
        PictureFrameBaseVo pictureFrameBaseVo = BaseData.PictureFrameBaseMap.ContainsKey(bubbleId) ? BaseData.PictureFrameBaseMap[bubbleId] : null;
        if (pictureFrameBaseVo == null || pictureFrameBaseVo.BaseType != 2)
            this.bubbleId = 200;

		// Sprite and name lookups use the corrected id, so they match the stored bubbleId.
		bubble = Proxy.userProxy.getItemIcon(ITEM_TYPE.CHAT_BOX_ID, this.bubbleId, true);
		labBubbleName = Proxy.userProxy.getItemName(ITEM_TYPE.CHAT_BOX_ID, this.bubbleId);
		// The effect fields are reset before the id table below, so an id with no entry, such as
		// the fallback 200, shows no bubble animation.
		bAddEffect = false;
		showBubbleEffect = false;
		bubbleEffect = string.Empty;

		if (this.bubbleId == 205)
		{
			showBubbleEffect = true;
			bubbleEffect = "bubble1/aa_";
		}
		else if (this.bubbleId == 208)
		{
			showBubbleEffect = true;
			bubbleEffect = "bubble2/bb_";
		}
        else if (this.bubbleId == 209)
		{
			showBubbleEffect = true;
			bubbleEffect = "bubble3/duihuakuang2_";
			bAddEffect = true;
		}
        else if (this.bubbleId == 210)
        {
			showBubbleEffect = true;
			bubbleEffect = "bubble4/tx_ADD_";
			bAddEffect = true;
		}
        else if (this.bubbleId == 211)
		{
			showBubbleEffect = true;
			bubbleEffect = "bubble5/yy_add_";
		}
        else if (this.bubbleId == 212)
		{
			showBubbleEffect = true;
			bubbleEffect = "bubble6/tx_ADD_";
			bAddEffect = true;
		}
        else if (this.bubbleId == 213)
		{
			showBubbleEffect = true;
			bubbleEffect = "bubble7/TX_add_";
			bAddEffect = true;
		}
        else if (this.bubbleId == 214)
		{
			showBubbleEffect = true;
			bubbleEffect = "bubble8/tx_add_";
			bAddEffect = false;
        }
        else if (this.bubbleId == 215)
        {
            showBubbleEffect = true;
            bubbleEffect = "bubble9/01-ADD_";
            bAddEffect = true;

            // Bubble 215 is the only id that fills the decoration layer: its frame sprite,
            // animation prefix, additive flag, the offset BaseUserItem applies and a separate chat
            // offset.
            bShowBubbleDecoEffect = true;
            bubbleDeco = "bubble9/deco/01-01-ADD_00000";
            bubbleDecoEffect = "bubble9/deco/01-ADD_";
            bBubbleDecoAddEffect = true;
            bubbleDecoEffectPos = new Vector2(67, 17);
            bubbleDecoEffectChatPos = new Vector2(282, -3);
        }
        else if (this.bubbleId == 216)
        {
            showBubbleEffect = true;
            bubbleEffect = "bubble216/dwj_add_";
            bAddEffect = true;
        }
        else if (this.bubbleId == 217)
        {
            showBubbleEffect = true;
            bubbleEffect = "bubble217/txz5_add_";
        }

        // The name color comes from the final id, so fallback bubbles get the color for 200.
        bubbleNameColor = Proxy.indexSceneProxy.getChatColor(this.bubbleId);
	}


	private void initHeadBox(int headBoxId)
	{
		this.headBoxId = headBoxId;
        // Id 0 borrows icon 6 for the frame sprite while headBoxId keeps 0; ids 15, 18, 19, 22 and
        // 26 through 35 add an animation prefix, and some of them also write bAddEffect.
        bgIcon = Proxy.userProxy.getItemIcon(ITEM_TYPE.HEAD_BOX_ID, headBoxId == 0 ? 6 : headBoxId, false);
		if(headBoxId == 26)
        {
			showBgEffect = true;
            bgEffect = "7/g_";
		}
		else if(headBoxId == 27)
		{
			showBgEffect = true;
			bgEffect = "8/wanshengjietouxiangkuang_ADD_";
			bAddEffect = true;
		}
		else if(headBoxId == 28)
		{
			showBgEffect = true;
			bgEffect = "9/tx_add_";
			bAddEffect = true;
		}
		else if(headBoxId == 29)
		{
			showBgEffect = true;
			bgEffect = "10/tx_ADD_";
			bAddEffect = true;
		}
		else if (headBoxId == 15)
		{
			showBgEffect = true;
			bgEffect = "3/c_";
        }
        else if (headBoxId == 18)
        {
            showBgEffect = true;
			bgEffect = "4/d_";
        }
        else if (headBoxId == 19)
        {
            showBgEffect = true;
			bgEffect = "5/e_";
        }
        else if (headBoxId == 22)
        {
            showBgEffect = true;
            bgEffect = "6/f_";
        }
        else if (headBoxId == 30)
        {
            showBgEffect = true;
            bgEffect = "11/tx_add_";
            bAddEffect = true;
        }
        else if (headBoxId == 31)
        {
            showBgEffect = true;
            bgEffect = "12/txk_add_";
            bAddEffect = true;
        }
        else if (headBoxId == 32)
        {
            showBgEffect = true;
            bgEffect = "13/tx_add_";
            bAddEffect = false;
        }
        else if (headBoxId == 33)
        {
            showBgEffect = true;
            bgEffect = "14/";
        }
        else if (headBoxId == 34)
        {
            showBgEffect = true;
            bgEffect = "34/dwj_add_";
            bAddEffect = true;
        }
        else if (headBoxId == 35)
        {
            showBgEffect = true;
            bgEffect = "35/txz5_add_";
            bAddEffect = true;
        }
        else
		{
			// Any other id, including 0, clears the animation so the item hides bgEffect.
			showBgEffect = false;
			bgEffect = string.Empty;
		}
	}
	private void initVip(int vipLevel)
	{
		// The label text is the raw level: level 0 gives "0" but showVip false, so the VIP widget
		// is hidden while its text is still set.
		this.strVip = "" + vipLevel;
		showVip = vipLevel > 0;
	}

	private void initBlueVip(BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
	{
    }
}
