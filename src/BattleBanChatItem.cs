/*
 * Renders one ban/pick chat bubble from a BattleBanChatItemVo. It switches the UIState to the
 * item's state, places the icon and labels at the positions for the bubble's side, and rotates the
 * background. It hides itself for other data.
 */
using System;
using UnityEngine;

public class BattleBanChatItem : BaseHeroItem
{
    /* 自动生成代码，请勿修改 start */
    public UISprite bg;
    public UILabel labInfo;
    public UILabel labTip;
    public UILabel labName;
    /* 自动生成代码，请勿修改 end */

    private UIState uiState;

    protected override void initItem()
    {
        base.initItem();
        uiState = GetComponent<UIState>();
        this.setUiItemWithSameName(new String[] { "labTip", "labName", "bg", "labInfo" }, "");


    }

    override public void updateData(System.Object data)
    {
        base.updateData(data);
        init();
        BattleBanChatItemVo vo = data as BattleBanChatItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);

        // The state name comes from the enum's ToString, so UIState needs states whose names match
        // the enum values, such as hero and chat.
        uiState.ChangeToState(vo.currentState.ToString());
        icon.transform.localPosition = vo.iconPosition;
        labName.transform.localPosition = vo.namePosition;
        labTip.transform.localPosition = vo.tipPosition;
        labInfo.transform.localPosition = vo.infoPosition;
        bg.transform.localEulerAngles = vo.bgRotation;

        labTip.text = vo.labTip;
        labTip.color = vo.tipColor;
        labName.text = vo.labName;
        bg.spriteName = vo.bg;
        labInfo.text = vo.labInfo;
    }
}
