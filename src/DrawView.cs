/*
 * Crystal draw screen. Awake binds the cost grid, builds the currency list for the money bar and
 * wires the buttons. show hides any old result panel, opens the money bar and rebuilds two cost
 * entries. The draw itself is sent by DrawCostItem, and DrawProxy opens drawResultPanel when the
 * response arrives.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class DrawView : ModuleBaseView
{
    public DrawResultPanel drawResultPanel;
    public GameObject btnBack;
    public GameObject btnCrystal;
    public DataGroup costGrid;

    public List<DrawCostItemVo> costList = new List<DrawCostItemVo>();
    List<CommonItem> showItems = new List<CommonItem>();
    public DrawView()
    {
    }


    void Awake()
    {
        Utils.addUIItemComponent(this, new string[]{
            "drawResultPanel"}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[]{
            "btnBack",
            "costGrid",
            "btnCrystal"}, string.Empty);
        costGrid.init(costList, typeof(DrawCostItem));

        // Currencies for the money bar; the ITEM entry gets id 20, the same item that
        // DrawCostItemVo charges.
        ITEM_TYPE[] typeArr = new ITEM_TYPE[]{
            ITEM_TYPE.ITEM,
            ITEM_TYPE.DIAM,
            ITEM_TYPE.GOLD,
            ITEM_TYPE.COIN,
        };
        CommonItem commonItem = null;
        for (int i = 0; i < typeArr.Length; i++)
        {
            commonItem = new CommonItem();
            commonItem.ItemType = typeArr[i];
            if (commonItem.ItemType == ITEM_TYPE.ITEM)
            {
                commonItem.ItemId = 20;
            }
            showItems.Add(commonItem);
        }
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnCrystal).onClick = onClickCrystal;

        GameObject btn_probability = Utils.FindChild(transform, "Btn_probability").gameObject;
        // The probability button fills the shared description tip with a title and DrawProxy's
        // probability strings before showing it.
        UIEventListener.Get(btn_probability).onClick = delegate(GameObject go)
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.drawProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };
    }

    void onClickCrystal(GameObject go)
    {
        (new BaseRqst(MSG.CrystalShopInfo)).send();
    }

    void onClickBack(GameObject go)
    {
        Proxy.drawProxy.hide();
    }

    public override void show()
    {
        base.show();
        // Hides any result panel left from an earlier draw.
        drawResultPanel.hide();
        Proxy.userMoneyProxy.show(new Vector3(-218, 292, 0), showItems);
        redraw();
    }

    public override void hide()
    {
        base.hide();
        // The money bar is opened by show, so it is closed here as well.
        Proxy.userMoneyProxy.hide();
    }

    // flush data
    public void redraw()
    {
        redrawCostGrid();
    }

    void redrawCostGrid()
    {
        costList.Clear();
        // Index 0 makes the single-draw entry and index 1 the multi-draw entry.
        costList.Add(new DrawCostItemVo(0));
        costList.Add(new DrawCostItemVo(1));
        costGrid.flushData();
    }
}
