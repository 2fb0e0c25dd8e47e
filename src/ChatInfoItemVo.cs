/*
 * Works out the layout for one chat row from a ChatInfo. A message whose uid differs from the
 * current user's goes on the left with the other-side bubble sprite; the user's own messages go on
 * the right. Only the name's x position depends on which VIP badges are shown.
 */
using UnityEngine;
using protocol;

public class ChatInfoItemVo : BaseUserItemVo 
{
    public string bg;
    public string labContent;

    public Vector3 iconPosition;
    public Vector3 bgPosition;
    public Vector3 contentPosition;
    public Vector3 vipPosition;
    public Vector3 blueVipPosition;

    public UIWidget.Pivot contentPivot;
    public UIWidget.Pivot namePivot;

    public Color nameColor;
    public Color contentColor;

    /// <summary>
    /// The base constructor runs first, so showVip, showBlueVip and showBlueVipYear already hold
    /// its values when the name position is chosen below.
    /// </summary>
    public ChatInfoItemVo(ChatInfo chatInfo)
        : base(chatInfo)
    {
        labContent = chatInfo.text;
        
        float newNameX = 0f;
        // A uid that equals the current user's counts as the user's own message and goes to the
        // right branch.
        if (!chatInfo.uid.Equals(Model.userVo.uid)) 
        {
            //左侧的聊天
            contentPivot = UIWidget.Pivot.TopLeft;
            namePivot = UIWidget.Pivot.Left;
            bg = "private_other";
            iconPosition = new Vector3(-219f, -3f, 0f);
            bgPosition = new Vector3(-5f, 5f, 0f);

            //名字靠左边的坐标
            newNameX = showVip ? -140f : (showBlueVip ? (showBlueVipYear ? -134 : -152) : -176f);
            contentPosition = new Vector3(-173f, -4f, 0f);

            nameColor = Utils.hexToColor("0564ad");
            contentColor = Utils.hexToColor("e7f6ff");

            vipPosition = new Vector3(-160f, 19f, 0f);
            blueVipPosition = new Vector3(-170.5f, 20f, 0f);
        }
        else
        {
            //右侧的聊天
            contentPivot = UIWidget.Pivot.TopRight;
            namePivot = UIWidget.Pivot.Right;
            bg = "private_my";
            iconPosition = new Vector3(177f, -3f, 0f);
            bgPosition = new Vector3(-37f, 5f, 0f);

            //名字靠右边的坐标
            newNameX = showVip ? 90f :(showBlueVip? (showBlueVipYear ?90f: 90f):130) ;
            contentPosition = new Vector3(130f, -4f, 0f);


            nameColor = Utils.hexToColor("436fa0");
            contentColor = Utils.hexToColor("296100");

            vipPosition = new  Vector3(112f, 19f, 0f); 
            blueVipPosition = new Vector3(104f, 20f, 0f);
        }
        // Only the x value differs between the two sides; y is 18 for both.
        namePosition = new Vector3(newNameX, 18f, 0f);
    }
}
