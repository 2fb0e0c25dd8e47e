/*
 * Builds and draws one ordinary army chat line or team invitation. ArmyChatInfoItemVo picks a
 * layout by whether the message's uid equals the player's own. Other people's lines are
 * left-aligned with the private_other background, and the player's own are right-aligned with
 * private_my, each with fixed positions and colours. ArmyChatInfoItem.show applies those values to
 * the widgets, sizes the bubble to the text and sets the VIP display. Its team-apply label sends a
 * join request for the team carried in the message.
 */
using UnityEngine;
using System;
using protocol;
/// <summary>
/// 军队聊天item的数据类
/// </summary>
public class ArmyChatInfoItemVo : ChatInfoItemVo
{
	public bool isMyself;
	public bool showTeamApply;
	public ChatInfo chatInfo;
	
	public Vector3 teamApplyPosition;
	
	/// <summary>
	/// The base constructor runs first, so showVip, showBlueVip and showBlueVipYear, used for
	/// namePosition below, are already set.
	/// </summary>
	public ArmyChatInfoItemVo(ChatInfo chatInfo) : base(chatInfo)
	{
		this.chatInfo = chatInfo;
		labContent = chatInfo.text;	
		if (!chatInfo.uid.Equals(Model.userVo.uid))	//如果聊天内容的uid 和 玩家自己的uid不相同时
		{ 
			// 说是军队的左边
			//军队中名字的靠左对齐 ，聊天内容是从左上起
			contentPivot = UIWidget.Pivot.TopLeft;
			namePivot = UIWidget.Pivot.Left;

			bg = "private_other";
			iconPosition = new Vector3(-212, -3, 0);
			bgPosition = new Vector3(8, 5, 0);

			teamApplyPosition = new Vector3(-73.9f, -16.9f, 0);

			// The name position for others depends on which VIP badge sits before it: ordinary VIP
			// first, then blue VIP with or without the yearly mark, else the plain position.
			namePosition = showVip ? new Vector3(-141, 18, 0) : showBlueVip ? (showBlueVipYear ? new Vector3(-136,18,0) : new Vector3(-158, 18, 0)) : new Vector3(-167, 18, 0);
			contentPosition = new Vector3(-162, -4, 0);
			nameColor = Utils.hexToColor("0564ad");
			contentColor = Utils.hexToColor("e7f6ff");
			vipPosition = new Vector3(-161, 26, 0);
			blueVipPosition = new Vector3(-169.6f, 28f, 0);
		}
		else
		{
			isMyself = true;
			//军队中是自己的右边
			//军队中名字的靠右对齐 ，聊天内容是从右上起
			contentPivot = UIWidget.Pivot.TopRight;
			namePivot = UIWidget.Pivot.Right;

			bg = "private_my";
			iconPosition = new Vector3(451, -3, 0);
			bgPosition = new Vector3(228, 5, 0);
			teamApplyPosition = new Vector3(310.2f, -16.9f, 0);
			namePosition = new Vector3(405, 18, 0);
			contentPosition = new Vector3(58.5f, -4, 0);
			nameColor = Utils.hexToColor("436fa0");
			contentColor = Utils.hexToColor("296100");
			vipPosition = new Vector3(308.19f, 26, 0);
			blueVipPosition = new Vector3(335.36f, 21f, 0);
		}
		
		// Only TEAM_APPLY messages show the join label; every other type leaves showTeamApply
		// false.
		switch (chatInfo.infoType)
		{
			case CHAT_INFO_TYPE.TEAM_APPLY:
				showTeamApply = true;				
				break;
		}
	}
}
/// <summary>
/// 军队聊天item的组件
/// </summary>
public class ArmyChatInfoItem : MonoBehaviour
{
	public UISprite icon;
	public UISprite bg;
	public UISprite bgIcon;
	public UISprite blueVip;										//蓝钻的组件
	public UISpriteAnimation bgEffect;
	public UITexture pIcon;
	public UILabel labName;
	public UILabel labContent;
	public UILabel labVip;
	public UILabel labTeamApply;                                    // 点击数组时的文字
	public GameObject vip;                                          // 组件是否存在

	private bool isInit = false;
	private ArmyChatInfoItemVo vo;
	
	/// <summary>
	/// 组件初始化
	/// </summary>
	protected void init()
	{
		if (isInit)
			return;
		
		isInit = true;
		initItem();
	}
	
	protected virtual void initItem()
	{
		Utils.setUiItemWithSameName(this, new string[] {
			"bgIcon",
			"icon",
			"pIcon",
			"bgEffect",
		}, "icon");
		
		Utils.setUiItemWithSameName(this, new string[] {
			"labName",
			"vip",
			"labTeamApply",
		});
		
		Utils.setUiItemWithSameName(this, new string[] {
			"labContent",
			"bg",
		});
		
		Utils.setUiItemWithSameName(this, new string[] {
			"labVip",
		}, "vip");
		Utils.setUiItemWithSameName(this, new string[] {
			"blueVip",
			"blueVipYear",
		}, "blueVip");

		Utils.addUIItemComponent(this, new string[] {
			"vipOnly",
		});
		
		UIEventListener.Get(labTeamApply.gameObject).onClick = onClickTeamApply;
	}
    /// <summary>
    /// 点击加入数组的作用
    /// </summary>
    private void onClickTeamApply(GameObject go)
    {
        // Stores the invitation's team id, battle type, team type and ban-pick flag on
        // teamTipProxy and the team id on battlePrepareProxy. It then sets the battle type on
        // Model.battleVo before sending TeamJoinRqst with the client version.
        ChatTeamApply chatTeamApply = vo.chatInfo.teamApply;
        Proxy.teamTipProxy.teamId = chatTeamApply.teamId;
        Proxy.teamTipProxy.battleType = chatTeamApply.battleType;
        Proxy.teamTipProxy.teamType = chatTeamApply.teamType;
        Proxy.teamTipProxy.isBanPick = chatTeamApply.isBanPick;

        Proxy.battlePrepareProxy.teamId = Proxy.teamTipProxy.teamId;

        Model.battleVo.setTheBattleType(Proxy.teamTipProxy.battleType, Proxy.teamTipProxy.teamType, Proxy.teamTipProxy.isBanPick);

		new TeamJoinRqst(chatTeamApply.teamId, Constant.Version, chatTeamApply.battleType, chatTeamApply.teamType, chatTeamApply.isBanPick).send();
    }
	
	void Awake()
	{
		init();
	}
	
	public void show(ArmyChatInfoItemVo vo)
	{
		gameObject.SetActive(true);
		this.vo = vo;
		labName.pivot = vo.namePivot;
		labContent.text = vo.labContent;
		bg.spriteName = vo.bg;
		icon.transform.parent.localPosition = vo.iconPosition;
		bg.transform.localPosition = vo.bgPosition;
		labName.transform.localPosition = vo.namePosition;
		labContent.transform.localPosition = vo.contentPosition;
		labName.color = vo.nameColor;
		labContent.color = vo.contentColor;
		// The bubble height follows the content label, so labContent.text must be set first; a
		// label 40 units tall gives a background of 54.
		bg.height = labContent.height + 14;
		labName.text = vo.labName;
		bgIcon.spriteName = vo.bgIcon;
		bgEffect.gameObject.SetActive(vo.showBgEffect);
		bgEffect.namePrefix = vo.bgEffect;
		
		//使得vip和名字分离
		vip.transform.localPosition = vo.vipPosition;
        blueVip.transform.parent.localPosition = vo.blueVipPosition;

		pIcon.gameObject.SetActive(vo.showPIcon);
		icon.gameObject.SetActive(!vo.showPIcon);
		icon.spriteName = vo.icon;
		// 点击 加入的组件是否显示 false
		labTeamApply.gameObject.SetActive(vo.showTeamApply);
		labTeamApply.transform.localPosition = vo.teamApplyPosition;
		
		// pIcon and icon are shown exclusively of each other, and a texture is loaded only when
		// pIcon is the one shown.
		if (vo.showPIcon)
			View.ui.setTexture(pIcon, vo.headImage);
		
		if (vip != null)
		{
			vip.SetActive(vo.showVip);
			labVip.text = vo.strVip;
		}
        if (blueVip != null)
        {
            blueVip.gameObject.SetActive(vo.showBlueVip);
            blueVip.spriteName = vo.strBlueVip;
			blueVipYear.SetActive(vo.showBlueVipYear);
        }

        // For the player's own line, the separate vip and blue VIP widgets are hidden and vipOnly
        // draws the badges next to labName from the chat info's VIP fields. For others, vipOnly is
        // hidden and the separate widgets follow the vo flags.
        if (vo.isMyself)//自己
        {
            labTeamApply.text = string.Format("[0096FF]全军突击，10等1，[-][FFFFFF]快速加入[-]");
            vip.SetActive(false);
            blueVip.transform.parent.gameObject.SetActive(false);


            vipOnly.updateData(new BaseVipVo(vo.chatInfo.vipLevel, vo.chatInfo.blueVipType, vo.chatInfo.blueVipLevel, vo.chatInfo.isBlueYearVip, labName,2));
        }
        else //不是自己；
        {
            labTeamApply.text = string.Format("[FFFFFF]全军突击，10等1，[-][00ff06]快速加入[-]");
            vip.SetActive(vo.showVip);
            blueVip.transform.parent.gameObject.SetActive(vo.showBlueVip);
            vipOnly.gameObject.SetActive(false);
            
        }
		

	}

    /// <summary>
    /// Filled in initItem along with the other widgets.
    /// </summary>
    public BaseVip vipOnly;	
	public GameObject blueVipYear;								    //蓝钻的类型
	
	public void hide()
	{
		gameObject.SetActive(false);
	}
}
