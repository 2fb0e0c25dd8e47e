/*
 * Precomputes layout and style for one chat line, so the render only has to apply stored values.
 * Messages from others are left-aligned. The player's own messages are right-aligned, with the
 * icon and bubble mirrored by a 180° Y rotation. The chat info type then adds the name or
 * team-apply button; for system messages it instead removes the bubble and centers the text. Text
 * color comes from the bubble id, or is black when there is no bubble.
 */
using System;
using protocol;
using UnityEngine;

public class IndexSceneChatInfoItemVo : BaseUserItemVo
{
    public string labContent;
    public string uid;
    public Color textColor;
    public bool showName;

    public CHAT_INFO_TYPE chatInfoType;

    public UIWidget.Pivot contentPivot;
    public UIWidget.Pivot namePivot;
    public Vector3 iconPosition;
    public Vector3 bubblePosition;
    public Vector3 bubbleEffectPosition;

    public Vector3 contentPosition;
    public Vector3 teamApplyPosition;
    public Vector3 bubbleRotation;
    public Vector3 iconRotation;
    public Vector3 vipPosition;
    public Vector3 blueVipPosition;
    public Vector3 emojiPosition;

    public ChatInfo chatInfo;
    public bool isMyself;
    public bool showTeamApply;
    public bool bShowBubble;

    public IndexSceneChatInfoItemVo(ChatInfo chatInfo) : base(chatInfo)
    {
        this.chatInfo = chatInfo;
        uid = chatInfo.uid;

        chatInfoType = chatInfo.infoType;

        var fix = 0.0f;

        bShowBubble = true;
        // The sender's uid is compared with the logged-in user's uid. chatInfo.uid must not be
        // null, because Equals is called on it.
        if (!uid.Equals(Model.userVo.uid))
        {
            contentPivot = UIWidget.Pivot.TopLeft;
            contentPosition = new Vector3(-115 + 0, 4, 0);
            teamApplyPosition = new Vector3(-32, -5, 0);

            namePivot = UIWidget.Pivot.TopLeft;

            // For others, the name's x offset depends on the badge flags set by the base class. A
            // blue VIP without the yearly flag gives -111, and no badge gives -129.5. Own messages
            // always use 99.
            if (showVip)
                fix = -99;
            else
            {
                fix = (showBlueVip ? (showBlueVipYear ? -90 : -111) : -129.5f);
            }

            iconPosition = new Vector3(-165.5f, 11, 0);
            iconRotation = new Vector3(0, 0, 0);
            bubblePosition = new Vector3(-137.5f, 16, 0);
            bubbleEffectPosition = new Vector3(-137.5f, 16, 0);
            bubbleRotation = new Vector3(0, 0, 0);
            vipPosition = new Vector3(-116, 26, 0);
            blueVipPosition = new Vector3(-121, 28, 0);
            emojiPosition = new Vector3(-86, -30, 0);
        }
        else
        {
            //myself
            isMyself = true;
            contentPivot = UIWidget.Pivot.TopRight;
            contentPosition = new Vector3(98.0f + 0, 4, 0);
            teamApplyPosition = new Vector3(13.0f, -5, 0);
            namePivot = UIWidget.Pivot.TopRight;
            fix = 99;
            iconPosition = new Vector3(149, 11, 0);
            iconRotation = new Vector3(0, 180, 0);
            bubblePosition = new Vector3(120, 16, 0);
            bubbleEffectPosition = new Vector3(120, 16, 0);
            bubbleRotation = new Vector3(0, 180, 0);
            vipPosition = new Vector3(-5.3f, 26, 0);
            blueVipPosition = showBlueVipYear ? new Vector3(12.28f, 28, 0): new Vector3(33.3f,28,0);
            emojiPosition = new Vector3(67, -31, 0);
        }
        // namePosition is a base-class field. Only its x value changes with side and badges.
        namePosition = new Vector3(fix, 34, 0);
        switch (chatInfoType)
        {
            case CHAT_INFO_TYPE.NORMAL_:
                showName = true;
                break;
            case CHAT_INFO_TYPE.TEAM_APPLY:
                showName = true;
                showTeamApply = true;
                break;
            case CHAT_INFO_TYPE.SYSTEM:
                // System messages also set bubbleId to 0. Together with bShowBubble being false,
                // this makes textColor black below.
                bShowBubble = false;
                bubbleId = 0;
                contentPivot = UIWidget.Pivot.Top;
                contentPosition = new Vector3(0, 6, 0);
                break;
            default:
                break;
        }
        labName = string.Format("【{0}】:", chatInfo.name);
        labContent = chatInfo.text;
        // Bubble messages take their color from getChatColor for their bubbleId, so bubbleId must
        // be final before this line.
        textColor = !bShowBubble ? new Color(0, 0, 0) : Proxy.indexSceneProxy.getChatColor(bubbleId);
    }
}
