/*
 * Renders one chat message row in the lobby chat list from an IndexSceneChatInfoItemVo, placing
 * the avatar, name, text or animated emoji, bubble and VIP marks at the positions carried in that
 * value object. Clicking the avatar stores the sender's uid and chat info on Proxy.chatProxy and
 * opens the tip panel, whose items act on that stored selection. Clicking the row background
 * closes the panel. Clicking the team-apply label copies the message's team data into the team and
 * battle proxies and sends a join request. Content of the form "emoji|set|frame" is drawn as an
 * animated sprite instead of text.
 */
using UnityEngine;

public class IndexSceneChatInfoItem : BaseUserItem 
{
    public UISprite bg;
	public UILabel labContent;	
	public UILabel labTeamApply;
	public UISprite Img_emojiBg;
    public UISprite Img_emoji;

	/// <summary>
	/// Set on every updateData call and read by the click handlers, so each handler acts on the
	/// message currently shown.
	/// </summary>
	public IndexSceneChatInfoItemVo indexSceneChatInfoItemVo;
	public BaseVip vipOnly;

	/// <summary>
	/// Binds the child widgets by name before wiring the three click handlers, because the handlers
	/// are attached to those widgets' GameObjects.
	/// </summary>
	protected override void initItem()
	{
		base.initItem();
		Utils.setUiItemWithSameName(this, new string[]{ "labContent", "bg", "labTeamApply","Img_emojiBg" ,"Img_emoji"}, string.Empty);
		
		Utils.addUIItemComponent(this, new string[]{"vipOnly"}, string.Empty);

		UIEventListener.Get(icon.transform.parent.gameObject).onClick = onClickIconItem;
		UIEventListener.Get(bg.gameObject).onClick = onClickBg;
		UIEventListener.Get(labTeamApply.gameObject).onClick = onClickTeamApply;
	}
	
	private void onClickIconItem(GameObject go)
	{
		// Only ordinary and team-apply messages offer the action menu; a click on any other info
		// type is ignored.
		if ((indexSceneChatInfoItemVo.chatInfoType != protocol.CHAT_INFO_TYPE.COMMON)
		 && (indexSceneChatInfoItemVo.chatInfoType != protocol.CHAT_INFO_TYPE.TEAM_APPLY))
		{
			return;
		}
		
		// A click on one's own message shows a tip and does not open the menu.
		if (indexSceneChatInfoItemVo.uid.Equals(Model.userVo.uid))
		{
			Proxy.textTipProxy.addText("不能对自己进行操作！");
			return;
		}

		// The tip items read selectedUid and selectedChatInfo when an entry is clicked, so both
		// must be set before the panel opens.
		Proxy.chatProxy.selectedUid = indexSceneChatInfoItemVo.uid;
		Proxy.chatProxy.selectedChatInfo = indexSceneChatInfoItemVo.chatInfo;
		// The panel is first placed at the avatar's world position and then shifted by this offset
		// in its local space.
		View.indexSceneView.indexSceneChatTipPanel.show(icon.transform.position, new Vector3(72, 90, 0));
	}

	private void onClickBg(GameObject go)
	{
		View.indexSceneView.indexSceneChatTipPanel.hide();
	}

	private void onClickTeamApply(GameObject go)
	{
		// The team proxy is filled first, and the battle proxy and battle type are then taken from
		// it, so all three hold the same team before the join request is sent.
		var teamApply = indexSceneChatInfoItemVo.chatInfo.teamApply;

		Proxy.teamTipProxy.teamId = teamApply.teamId;
		Proxy.teamTipProxy.battleType = teamApply.battleType;

		Proxy.teamTipProxy.teamType = teamApply.teamType;
		Proxy.teamTipProxy.isBanPick = teamApply.isBanPick;

		Proxy.battlePrepareProxy.teamId = Proxy.teamTipProxy.teamId;
		Model.battleVo.setTheBattleType(Proxy.teamTipProxy.battleType, Proxy.teamTipProxy.teamType, Proxy.teamTipProxy.isBanPick);
		
		// 发送组队请求
		new TeamJoinRqst(teamApply.teamId,
		                 Constant.Version,
		                 teamApply.battleType, 
		                 teamApply.teamType, 
		                 teamApply.isBanPick).send();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();

		// A null or non-matching data object hides the row and returns early, so the layout code
		// below always has a value object to read.
		indexSceneChatInfoItemVo = data as IndexSceneChatInfoItemVo;

        if (indexSceneChatInfoItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        // The emoji background is hidden on every update; Unity's implicit null check skips this
        // step when that widget was not bound.
        if (Img_emojiBg)
        {
            Img_emojiBg.gameObject.SetActive(false);
        }

		// 头像
		icon.transform.parent.localPosition = indexSceneChatInfoItemVo.iconPosition;
		icon.transform.parent.localEulerAngles = indexSceneChatInfoItemVo.iconRotation;
		// The avatar frame uses the same showName flag as the name label, so the two appear and
		// hide together.
		icon.transform.parent.gameObject.SetActive(indexSceneChatInfoItemVo.showName);
		
		// 名字
		labName.pivot = indexSceneChatInfoItemVo.namePivot;
		labName.gameObject.SetActive(indexSceneChatInfoItemVo.showName);
		labName.transform.localPosition = indexSceneChatInfoItemVo.namePosition;
		
		// 内容
		labContent.pivot = indexSceneChatInfoItemVo.contentPivot;
		labContent.text = indexSceneChatInfoItemVo.labContent;
		labContent.color = indexSceneChatInfoItemVo.textColor;
		labContent.transform.localPosition = indexSceneChatInfoItemVo.contentPosition;
		
		labTeamApply.gameObject.SetActive(indexSceneChatInfoItemVo.showTeamApply);
		labTeamApply.transform.localPosition = indexSceneChatInfoItemVo.teamApplyPosition;

		// 气泡
        bg.height = labContent.height + 44;
		
		// v字图标
		vip.transform.localPosition = indexSceneChatInfoItemVo.vipPosition;
		blueVip.transform.parent.localPosition = indexSceneChatInfoItemVo.blueVipPosition;
		// For one's own messages the separate VIP icons are hidden and vipOnly draws the VIP data
		// next to the name label instead.
		if (indexSceneChatInfoItemVo.isMyself)
		{
			vip.SetActive(false);
			blueVip.transform.parent.gameObject.SetActive(false);

			vipOnly.updateData(new BaseVipVo(
				indexSceneChatInfoItemVo.chatInfo.vipLevel,
				indexSceneChatInfoItemVo.chatInfo.blueVipType,
				indexSceneChatInfoItemVo.chatInfo.blueVipLevel,
				indexSceneChatInfoItemVo.chatInfo.isBlueYearVip,
				labName,
				2
				));
		}
		else
		{
			vip.SetActive(indexSceneChatInfoItemVo.showVip);
			blueVip.transform.parent.gameObject.SetActive(indexSceneChatInfoItemVo.showBlueVip);
			vipOnly.gameObject.SetActive(false);
		}
        #region 新表情
        //表情解析如果包含
        var emojiDataList =indexSceneChatInfoItemVo.labContent.Split('|');
        if(emojiDataList[0] == "emoji" && emojiDataList.Length > 2)
        {

            labContent.gameObject.SetActive(false);
            bubble.gameObject.SetActive(false);
            // For "emoji|2|5" the first frame is smile2_5_001 and the animation prefix is
            // smile2_5_.
            Img_emoji.spriteName = string.Format("smile{0}_{1}_001",emojiDataList[1],emojiDataList[2]);
            Img_emoji.gameObject.GetComponent<UISpriteAnimation>().namePrefix = string.Format("smile{0}_{1}_", emojiDataList[1], emojiDataList[2]);
            Img_emoji.transform.localPosition = indexSceneChatInfoItemVo.emojiPosition;
            // The second part must parse as an integer, since int.Parse throws otherwise. Set 2 is
            // drawn at 100, set 1 at 60 and any other set at 80.
            if (int.Parse(emojiDataList[1]) == 2)
            {
                Img_emoji.width = 100;
                Img_emoji.height = 100;
            }
            else if (int.Parse(emojiDataList[1]) == 1)
            {
                Img_emoji.width = 60;
                Img_emoji.height = 60;
            }
            else
            {
                Img_emoji.width = 80;
                Img_emoji.height = 80;
            }
            // Hiding the bubble and its effect here makes the sizing blocks below skip both for
            // emoji messages.
            Img_emoji.gameObject.SetActive(true);
            bubbleEffect.gameObject.SetActive(false);
        }
        else 
        {

            labContent.gameObject.SetActive(true);
            bubble.gameObject.SetActive(true);
            // After this line the bubble is visible only when bShowBubble is set.
            bubble.gameObject.SetActive(indexSceneChatInfoItemVo.bShowBubble);
            if (Img_emoji)
            {
                Img_emoji.gameObject.SetActive(false);
            }
        }
        #endregion

        // activeInHierarchy is true only for a bubble left on above, because the row itself was
        // activated earlier.
        if (bubble.gameObject.activeInHierarchy)
        {
            // The bubble height rounds the text height up to a multiple of 50: a label 72 high
            // gives 100.
            bubble.height = Mathf.CeilToInt((float)labContent.height / 50) * 50;
			bubble.transform.localPosition = indexSceneChatInfoItemVo.bubblePosition;
			bubble.transform.localEulerAngles = indexSceneChatInfoItemVo.bubbleRotation;
        }

		if (bubbleEffect.gameObject.activeInHierarchy) {
			bubbleEffect.GetComponent<UISprite> ().height = Mathf.CeilToInt((float)labContent.height / 50) * 50;
			bubbleEffect.transform.localPosition = indexSceneChatInfoItemVo.bubbleEffectPosition;
			bubbleEffect.transform.localEulerAngles = indexSceneChatInfoItemVo.bubbleRotation;
		}
        //处理大厅聊天界面聊天效果的位置
        if (bubbleDecoEffect != null && bubbleDecoEffect.gameObject.activeInHierarchy)
        {
            bubbleDecoEffect.transform.localPosition = indexSceneChatInfoItemVo.bubbleDecoEffectChatPos;
        }

	}
}
