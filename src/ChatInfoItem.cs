/*
 * Draws one chat message row from a ChatInfoItemVo. Data that is null or of another type hides the
 * row. Otherwise every pivot, position, color and sprite is copied from the vo, and the bubble
 * height follows the content label.
 */
using UnityEngine;

public class ChatInfoItem : BaseUserItem
{
    public UISprite bg;
    public UILabel labContent;

    #region 逻辑代码
    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "labContent", "bg" });
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        ChatInfoItemVo vo = data as ChatInfoItemVo;
        if (vo == null)
        {
            // Hiding rather than throwing lets the row be reused for empty data.
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        labContent.pivot = vo.contentPivot;
        labName.pivot = vo.namePivot;

        labContent.text = vo.labContent;
        bg.spriteName = vo.bg;

        // The icon and blue VIP positions are applied to their parent transforms, so anything
        // grouped under those parents moves with them.
        icon.transform.parent.localPosition = vo.iconPosition;
        bg.transform.localPosition = vo.bgPosition;

        labName.transform.localPosition = vo.namePosition;
        labContent.transform.localPosition = vo.contentPosition;

        labName.color = vo.nameColor;
        labContent.color = vo.contentColor;

        // The bubble is 14 units taller than the content label, so a label 40 high gives a bubble
        // 54 high.
        bg.height = labContent.height + 14;

        vip.transform.localPosition = vo.vipPosition;
        blueVip.transform.parent.localPosition = vo.blueVipPosition;
    }
    #endregion

}
