/*
 * Batch sell dialog. show requests batch prices, resets the shared level selection to level 1 and
 * draws four level toggles plus a cost summary. redrawCost sums level2Price over each selected
 * level, and the sell button sends the selected levels and closes the dialog.
 */
using UnityEngine;
using System.Collections.Generic;
///勋章出售界面
public class MedalBatchSellPanel : MonoBehaviour
{
    public GameObject btnSell;
    public GameObject btnClose;
    public BaseCostItem baseCostItem;
    public DataGroup batchSellGrid;
    private bool isInit = false;
    public List<MedalBatchSellItemVo> batchSellList = new List<MedalBatchSellItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "batchSellGrid" , "btnSell" , "btnClose" }, string.Empty);
        batchSellGrid.init(batchSellList, typeof(MedalBatchSellItem));
        UIEventListener.Get(btnSell).onClick = onClickSell;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickSell(GameObject go)
    {
        new MedalSellBatchRqst(Proxy.medalProxy.selectedMedalLevel).send();
        hide();
    }

    private void onClickClose(GameObject go)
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
        this.gameObject.SetActive(true);
        new BaseRqst(protocol.MSG.MedalBatchPrice).send();
        // The selection lives in the proxy and is shared with MedalBatchSellItem, so it is reset
        // on every show, with level 1 selected.
        Proxy.medalProxy.selectedMedalLevel.Clear();
        Proxy.medalProxy.selectedMedalLevel.Add(1);
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawCost();
        redrawBatchSellGrid();
    }

    private void redrawCost()
    {
        // Levels absent from level2Price add nothing; for example, with levels 1 and 3 selected
        // and prices 10 and 40, cost is 50.
        int cost = 0;
        foreach (KeyValuePair<int, int> item in Proxy.medalProxy.level2Price)
        {
            int level = item.Key;
            int price = item.Value;
            if (!Proxy.medalProxy.selectedMedalLevel.Contains(level))
            {
                continue;
            }
            cost += price;
        }
        baseCostItem.updateData(new BaseCostItemVo(protocol.ITEM_TYPE.MEDAL_MONEY, cost, Utils.hexToColor("a16c04")));
    }

    private void redrawBatchSellGrid()
    {
        batchSellList.Clear();
        // Levels 1 to 4 inclusive, one entry each.
        for (int i = 1; i <= 4; i++)
        {
            batchSellList.Add(new MedalBatchSellItemVo(i));
        }
        batchSellGrid.flushData();
    }
}
