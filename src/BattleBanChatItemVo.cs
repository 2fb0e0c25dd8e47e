/*
 * Data for one ban/pick chat bubble: either a hero card asking to use or ban a skin, or a plain
 * text message. Both constructors set isLeft before calling initTransform, which derives every
 * position from it.
 */
using System;
using protocol;
using UnityEngine;

public class BattleBanChatItemVo : BaseHeroItemVo
{
	public String labTip;

	public String labInfo;

	public String bg;

	public String labName;

    public BattleBanChatItemState currentState;

	public Color tipColor;

	public Boolean isLeft;

	public Vector3 iconPosition;
	public Vector3 namePosition;
	public Vector3 tipPosition;
	public Vector3 infoPosition;
	public Vector3 bgRotation;

	public BattleBanChatItemVo(int skinId, Boolean isWant, Boolean isLeft) : base(skinId)
    {
		this.isLeft = isLeft;
        currentState = BattleBanChatItemState.hero;
		labName = Proxy.userProxy.getItemName(ITEM_TYPE.SKIN, skinId);
		labTip = isWant ? "我想用TA!" : "请禁用TA！";
		// Want and ban cards differ in tip text, tip colour and background sprite, giving
		// "chat_want" or "chat_forbidden".
		tipColor = Utils.hexToColor(isWant ? "50d8ff" : "ff5151");
		bg = String.Format("chat_{0}", isWant ? "want" : "forbidden");
		labInfo = String.Empty;
		initTransform();
	}

	/// <summary>
	/// Text messages pass 1 to the base as the skin id and leave the name and tip empty.
	/// </summary>
	public BattleBanChatItemVo(String strInfo, Boolean isLeft) : base(1)
    {
		this.isLeft = isLeft;
        currentState = BattleBanChatItemState.chat;
		labInfo = strInfo;
		labName = String.Empty;
		labTip = String.Empty;
		tipColor = Color.black;
		bg = "chat_want";
		initTransform();
    }

	/// <summary>
	/// Right-side bubbles mirror the layout: for example, the icon moves from x 4 to -93 and the
	/// background turns 180 degrees.
	/// </summary>
	private void initTransform()
	{
		iconPosition = new Vector3(isLeft ? 4 : -93, 0);
		namePosition = new Vector3(isLeft ? 37 : -223, -13);
		tipPosition = new Vector3(isLeft ? 72 : -178, 14.5f);
		infoPosition = new Vector3(isLeft ? -33 : -225, -2);
		bgRotation = new Vector3(0, 0, isLeft ? 0 : 180);
	}
}
