/*
 * Lists the passport shop entries for the current term in a scrolling grid of PassportShopItem
 * rows. show sends a shop info request and then redraws at once from whatever data is already
 * cached. redraw is public, rebuilds every row from config, and scrolls back to the top.
 */
using System.Collections.Generic;
using UnityEngine;

public class PassportShopPanel : MonoBehaviour
{
    public UIScrollView shopItems;
    public DataGroup shopGrid;
    private bool isInit;
    public List<PassportShopItemVo> shopList = new List<PassportShopItemVo>();
    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "shopGrid"}, "shopItems");
        Utils.setUiItemWithSameName(this, new string[] { "shopItems"}, string.Empty);
        // The grid keeps a reference to shopList, so redrawShopGrid refills this same list instead
        // of replacing it.
        shopGrid.init(shopList, typeof(PassportShopItem));
    }

    private void Awake()
    {
        init();
    }

    public void show()
    {
        init();
        base.gameObject.SetActive(true);
        new BaseRqst(protocol.MSG.PassportShopInfo).send();
        redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawShopGrid();
    }

    private void redrawShopGrid()
    {
        // The list is cleared and rebuilt completely, so each row's purchase count is read again.
        shopList.Clear();
        foreach (PassportShopBaseVo passportShopBaseVo in BaseData.PassportShopBaseMap.Values)
        {
            // passportInfoResponse may still be null; until it arrives only Term 0 entries are listed.
            if (passportShopBaseVo.Term == 0 || (Proxy.passportProxy.passportInfoResponse != null && passportShopBaseVo.Term == Proxy.passportProxy.passportInfoResponse.termId))
            {
                shopList.Add(new PassportShopItemVo(passportShopBaseVo));
            }
        }
        // flushData must come after the list is refilled, because the grid renders whatever
        // shopList holds at that moment.
        shopGrid.flushData();
        shopItems.ResetPosition();
    }
}
