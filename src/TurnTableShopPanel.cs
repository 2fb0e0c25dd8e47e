/*
 * Lists every entry of BaseData.ExclusiveExchangeBaseMap as a TurnTableShopItem row and shows the
 * player's count of item 43, the item those rows cost. show initialises once, activates the panel
 * and redraws it; the close button only deactivates it.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class TurnTableShopPanel : MonoBehaviour
{
    bool isInit = false;

    public GameObject btnClose; 

    public BaseCostItem baseCostItem;

    public List<TurnTableShopItemVo> shopList = new List<TurnTableShopItemVo>();
    public DataGroup shopGrid;

    void init()
    {
        if (isInit)
            return;
        isInit = true;

        Utils.addUIItemComponent(this, new[] { "baseCostItem" });
        Utils.setUiItemWithSameName(this, new[] { "shopGrid" }, "shopItems");
        Utils.setUiItemWithSameName(this, new[] { "btnClose" });
            
        // shopGrid keeps this same list instance, so redrawSparGrid refills shopList in place and
        // then calls flushData.
        shopGrid.init(shopList, typeof(TurnTableShopItem));

        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawSparGrid(); 
        redrawCost();
    }

    void redrawSparGrid()
    {
        // The rows are rebuilt on every redraw, so ownership and buy state follow the player's
        // current data.
        shopList.Clear();

        Dictionary<int, ExclusiveExchangeBaseVo>.ValueCollection.Enumerator star = BaseData.ExclusiveExchangeBaseMap.Values.GetEnumerator();
        while (star.MoveNext())
        {
            ExclusiveExchangeBaseVo baseVo = star.Current;
            shopList.Add(new TurnTableShopItemVo(baseVo));
        }

        shopGrid.flushData();
    }

    void redrawCost()
    {
        baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.ITEM, 43, Model.userVo.getItemValue(ITEM_TYPE.ITEM, 43)));
    }
}
