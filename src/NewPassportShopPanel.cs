/*
 * Shows the pass shop. It asks the server for shop info, then lists the rows of
 * BaseData.PassportShopBaseMap whose Term is 0 or equals the player's current termId, sorted by
 * ShowOrder.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class NewPassportShopPanel : MonoBehaviour
{
    //滚动块
    public UIScrollView shopItems;

    //列表
    public DataGroup shopGrid;

    //初始化
    private bool isInit;

    //商品列表
    public List<NewPassportShopItemVo> shopList = new List<NewPassportShopItemVo>();

    //初始化
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "shopGrid" }, "shopItems");
        Utils.setUiItemWithSameName(this, new string[] { "shopItems" }, string.Empty);

        shopGrid.init(shopList, typeof(NewPassportShopItem));
    }

    //打开界面
    public void show()
    {
        init();
        gameObject.SetActive(true);
        // redraw runs right after the request is sent, using the data held at that moment.
        new BaseRqst(MSG.PassportShopInfo).send();
        redraw();
    }

    //隐藏
    public void hide()
    {
        gameObject.SetActive(false);
    }

    //刷新
    public void redraw()
    {
        redrawShopGrid();
    }

    //刷新列表
    private void redrawShopGrid()
    {
        // Cleared in place because the grid was initialised with this same list.
        shopList.Clear();
        Dictionary<int, PassportShopBaseVo>.ValueCollection passportShopBaseVoCollection = BaseData.PassportShopBaseMap.Values;
        foreach (PassportShopBaseVo passportShopBaseVo in passportShopBaseVoCollection)
        {
            if(passportShopBaseVo.Term==0|| passportShopBaseVo.Term == Proxy.newPassportProxy.passportInfoResponse.termId)
            shopList.Add(new NewPassportShopItemVo(passportShopBaseVo));
        }
        // List.Sort is not stable, so rows with equal ShowOrder may appear in any order.
        shopList.Sort((a, b) =>{ return a.showOrder.CompareTo(b.showOrder); });

        shopGrid.flushData();
        shopItems.ResetPosition();
    }
}
