/**
 * 战前准备界面英雄选择面板-英雄条目
 */

using protocol;
using UnityEngine;

/// <summary>
/// A hero cell in the selection grid. Clicking an owned skin stores it as
/// battlePrepareProxy.selectedSkinId and redraws the user grid and the hero panel.
/// </summary>
public class BattlePrepareHeroItem : BaseHeroItem
{
    /**限免标志*/
    public GameObject freelimit;    /**选择时会出现的标志*/
    public GameObject selected;    /**未拥有时会出现的Bg*/
    public GameObject gray;    /**体验标志*/
    public GameObject experience;    /**战前准备界面英雄选择面板-英雄条目*/
    public BattlePrepareHeroItemVo battlePrepareHeroItemVo;    /**初始化*/
    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "freelimit", "selected", "gray", "experience" }, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }    /**点击条目*/
    void onClickItem(GameObject go)
    {
        // Unowned skins only show a tip and never become selected.
        if (battlePrepareHeroItemVo.gray)
        {
            Proxy.textTipProxy.addText("还未拥有该英雄！");
            return;
        }
        // Clicking the skin that is already selected does nothing and triggers no redraw.
        if (battlePrepareHeroItemVo.skinId == Proxy.battlePrepareProxy.selectedSkinId)
        {
            return;
        }
        Proxy.battlePrepareProxy.selectedSkinId = battlePrepareHeroItemVo.skinId;
        if (View.battlePrepareView != null)
        {
            // The hero panel redraw builds new item data, whose constructor compares each skin
            // with the new selectedSkinId, so the selection mark moves to this cell.
            View.battlePrepareView.redrawUserGrid();
            View.battlePrepareView.battlePrepareHeroPanel.redraw();
        }
    }    /**更新数据*/
    public override void updateData(System.Object data)
    {
        base.updateData(data);
        init();
        battlePrepareHeroItemVo = data as BattlePrepareHeroItemVo;
        // Null data, or data of another type, hides the cell.
        if (battlePrepareHeroItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        selected.SetActive(battlePrepareHeroItemVo.selected);
        gray.SetActive(battlePrepareHeroItemVo.gray);
    }
}
