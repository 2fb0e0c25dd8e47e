/*
 * One chat line in the prepare screen chat lists, showing a BattlePrepareChatInfoItemVo's
 * preformatted text.
 */
using UnityEngine;

public class BattlePrepareChatInfoItem : BaseItemRender
{
    public UILabel labContent;

    private bool isInit;

    public BattlePrepareChatInfoItem()
    {
    }

    private void init()
    {
        // Guard so that Awake and updateData can both call init while the label is bound once.
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "labContent",
        }, string.Empty);
    }

    private void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();
        var vo = data as BattlePrepareChatInfoItemVo;

        // Any other data hides the line.
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
        labContent.text = vo.labContent;
    }
}
