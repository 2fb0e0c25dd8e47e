/*
 * Shows the army red envelope list popup, with buttons to close it and to open the send dialog.
 * The rows come from `luckBagList` on the tip proxy, wrapped in `ArmyNewLuckBagItemVo` and bound
 * to the grid during the one-time `init`. `redraw`, run on `show`, rebuilds the rows and scrolls
 * back to the top. `refreshTheTipItem` rebuilds them but keeps the scroll position.
 */
using System.Collections.Generic;
using UnityEngine;


public class ArmyNewLuckBagTipView : UIBaseView
{

    public GameObject btnClose;
    public GameObject btnLuckyBagSend;
    public UIScrollView armyNewLuckBagItems;
    public DataGroup dataGrid;

    private bool isInit;

    public List<ArmyNewLuckBagItemVo> itemList = new List<ArmyNewLuckBagItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "armyNewLuckBagItems" }, string.Empty);
        // The grid is found under the scroll view, so the scroll view is bound first.
        Utils.setUiItemWithSameName(this, new string[] { "dataGrid" }, "armyNewLuckBagItems");
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "btnLuckyBagSend" }, string.Empty);
        dataGrid.init(itemList, typeof(ArmyNewLuckBagItem));
        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(btnLuckyBagSend).onClick = onClickLuckyBag;
    }

    private void onClickLuckyBag(GameObject go)
    {
        Proxy.luckyBagSendTipProxy.show();
    }

    private void onClickClose(GameObject go)
    {
        Proxy.armyNewLuckBagTipProxy.hide();
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        init();
        base.show();
        redraw();
    }

    void redraw()
    {
        redrawTheTipItem();
    }

    private void redrawTheTipItem()
    {
        itemList.Clear();
            for (int i = 0; i < Proxy.armyNewLuckBagTipProxy.luckBagList.Count; i++)
            {
                itemList.Add(new ArmyNewLuckBagItemVo(Proxy.armyNewLuckBagTipProxy.luckBagList[i]));
            }
        dataGrid.flushData();
        armyNewLuckBagItems.ResetPosition();
    }

    /// <summary>
    /// Called by the proxy when a bag arrives while the view is active. It skips `ResetPosition` so
    /// the user's scroll is kept.
    /// </summary>
    public void refreshTheTipItem()
    {
        itemList.Clear();
        for (int i = 0; i < Proxy.armyNewLuckBagTipProxy.luckBagList.Count; i++)
        {
            itemList.Add(new ArmyNewLuckBagItemVo(Proxy.armyNewLuckBagTipProxy.luckBagList[i]));
        }
        dataGrid.flushData();
     
    }
}
