/*
 * Row in the revenge list showing an army's name, icon, daily revenge count and a selected
 * highlight. A click forwards the army id to the prepare view's army panel. The panel stores the
 * selection and rebuilds the list, so the highlight moves to this row.
 */
using UnityEngine;
using protocol;

public class BattlePrepareArmyItem : BaseItemRender
{
    public UILabel labName;
    public UILabel numText;
    public UILabel armyIconText;//军队图标上的文字
    public UISprite armyIcon;//军队图标
    public UISprite bgSelected;

    public BattlePrepareArmyItemVo vo;

    private bool isInit;

    public BattlePrepareArmyItem()
    {
    }

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        {
            "labName",
            "numText",
            "armyIconText",
            "armyIcon",
            "bgSelected",
        }, string.Empty);
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(onClick);
    }

    private void onClick(GameObject go)
    {
        // The click does nothing when the prepare view is not open.
        if (View.battlePrepareView != null)
        {
            View.battlePrepareView.battlePrepareArmyPanel.selectArmyId(vo.armyId);
        }
    }
     

    public override void updateData(object data)
    {
        init();
        base.updateData(data);

        // Data that is not a BattlePrepareArmyItemVo hides the row, and vo then stays null.
        vo = data as BattlePrepareArmyItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        labName.text = vo.name;
        // Shows used over total: usedNum 1 and totalNum 3 display as 1/3.
        numText.text = string.Format("当日复仇次数：{0}/{1}", vo.usedNum, vo.totalNum);
        armyIconText.text = vo.iconName;
        // iconNum picks the sprite, so 2 gives army_icon2.
        armyIcon.spriteName = string.Format("army_icon{0}", vo.iconNum);
        bgSelected.gameObject.SetActive(vo.selected);
    }
}
