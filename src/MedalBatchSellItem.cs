/*
 * Level filter entries for batch selling. Each data object records a level, its sprite and label
 * text, and whether the level is in the medal proxy's shared selectedMedalLevel list. Clicking an
 * entry toggles its level in that shared list and asks the batch sell panel to redraw, which
 * rebuilds every entry and the total price.
 */
using UnityEngine;
using System.Collections.Generic;

///勋章批量出售item
public class MedalBatchSellItemVo
{
    public int level;
    public string labLevel;
    public string icon;
    public bool selected;

    public MedalBatchSellItemVo(int level)
    {
        this.level = level;
        // Level 3, for example, gives sprite "level_3" and label "3级".
        this.icon = string.Format("level_{0}", level);
        this.labLevel = string.Format("{0}级", level);
        this.selected = Proxy.medalProxy.selectedMedalLevel.Contains(level);
    }
}
public class MedalBatchSellItem : BaseItemRender
{
    public UISprite icon;
    public GameObject selected;
    public UILabel labLevel;
    private bool isInit = false;
    private MedalBatchSellItemVo vo;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labLevel", "icon", "selected" }, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        List<int> selectedMedalLevel = Proxy.medalProxy.selectedMedalLevel;
        if (selectedMedalLevel.Contains(vo.level))
        {
            selectedMedalLevel.Remove(vo.level);
        }
        else
        {
            selectedMedalLevel.Add(vo.level);
        }
        // The entry does not update its own checkmark; the full redraw recreates all entries from
        // the shared list.
        View.medalShopView.medalBatchSellPanel.redraw();
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as MedalBatchSellItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labLevel.text = vo.labLevel;
        icon.spriteName = vo.icon;
        selected.SetActive(vo.selected);
    }
}
