/*
 * Shows a read-only preview of a season's rewards in two grids, one for grade-0 rows and one for
 * every other grade. On the first show, redraw walks the level table and keeps rows of the current
 * season parity whose RewardShow is 1. It merges each row's two item slots into per-grade totals
 * keyed by item type and id, and later shows reuse those totals. The buy button switches the
 * passport view to the reward tab, opens its upgrade panel and hides this panel.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;
using System.Linq;

public class NewPassportBigAwaradReviewPanel:MonoBehaviour
{
    private bool isInit = false;
    /// <summary>
    /// Set by the first show. Totals are built only then, because redrawPassportLv adds onto
    /// commonItems and commonItems2, so a second run would double every count.
    /// </summary>
    private bool bHadUpdateData = false;
    public GameObject btnClose;
    public GameObject btnBuy;
    public DataGroup rewardGrid;
    public DataGroup rewardGrid2;
    /// <summary>
    /// Backing lists handed to the grids in init; each grid is refreshed with flushData after its
    /// list is refilled.
    /// </summary>
    public List <RewardItemVo>rewardList = new List <RewardItemVo>();
    public List <RewardItemVo>rewardList2 = new List <RewardItemVo>();
    /// <summary>
    /// Merged reward totals: commonItems for grade-0 rows, commonItems2 for rows of any other
    /// grade.
    /// </summary>
    private List<CommonItem> commonItems = new List<CommonItem>();
    private List<CommonItem> commonItems2 = new List<CommonItem>();

    private void init()
    {
        // Guard so the component lookups and click handlers are set up only once, whichever show
        // call comes first.
        if (isInit) return;
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "rewardGrid" }, "rewardItems");
        Utils.setUiItemWithSameName(this, new string[] { "rewardGrid2" }, "rewardItems2");
        Utils.setUiItemWithSameName(this, new string[] { "btnBuy", "btnClose" }, "");
        rewardGrid.init(rewardList, typeof(RewardItem));
        rewardGrid2.init(rewardList2, typeof(RewardItem));

        UIEventListener.Get(btnBuy).onClick = delegate(GameObject go) {
            Proxy.newPassportProxy.view.selectTab(PassportTabEnum.reward);
            Proxy.newPassportProxy.view.passportRewardPanel.passportUpPanel.show();
            hide();
        };

        UIEventListener.Get(btnClose).onClick = delegate(GameObject go) {
            hide();
        };
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        // After the first show the panel is only reactivated, so it keeps the totals built from
        // the passport info held at that time.
        if (bHadUpdateData)
        {
            return;
        }
        bHadUpdateData = true;
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawPassportLv();
        redrawRewardGrid();
    }

    private void redrawPassportLv()
    {
        PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            foreach (PassportLvBaseVo passportLvBaseVo in BaseData.PassportLvBaseMap.Values)
            {
                // Keeps rows whose ChangeSeason equals (termId + 1) % 2 and whose RewardShow is 1.
                // Example: termId 4 gives 5 % 2 = 1, so only ChangeSeason 1 rows pass.
                if (passportLvBaseVo.ChangeSeason != (passportInfoResponse.termId + 1) % 2 || passportLvBaseVo.RewardShow != 1)
                {
                    continue;
                }
                // ItemType 0 marks an empty slot. Repeated type and id pairs are summed, so two
                // rows of 50 of the same item give one entry of 100.
                if (passportLvBaseVo.ItemType != 0)
                {
                    // Grade 0 goes to the first grid's list, and any other grade value goes to the
                    // second.
                    CommonItem commonItem = (passportLvBaseVo.Grade == 0 ? commonItems : commonItems2).Find(a => (int)a.ItemType == passportLvBaseVo.ItemType && a.ItemId == passportLvBaseVo.ItemId);
                    if (commonItem == null)
                    {
                        commonItem = new CommonItem();
                        commonItem.ItemType = (ITEM_TYPE)passportLvBaseVo.ItemType;
                        commonItem.ItemId = passportLvBaseVo.ItemId;
                        commonItem.ItemNum = passportLvBaseVo.ItemNum;
                        (passportLvBaseVo.Grade == 0 ? commonItems : commonItems2).Add(commonItem);
                    }
                    else
                    {
                        commonItem.ItemNum += passportLvBaseVo.ItemNum;
                    }
                }
                // Second item slot of the same row, merged the same way into the same grade list.
                if (passportLvBaseVo.ItemType1 != 0)
                {
                    CommonItem commonItem = (passportLvBaseVo.Grade == 0 ? commonItems : commonItems2).Find(a => (int)a.ItemType == passportLvBaseVo.ItemType1 && a.ItemId == passportLvBaseVo.ItemId1);
                    if (commonItem == null)
                    {
                        commonItem = new CommonItem();
                        commonItem.ItemType = (ITEM_TYPE)passportLvBaseVo.ItemType1;
                        commonItem.ItemId = passportLvBaseVo.ItemId1;
                        commonItem.ItemNum = passportLvBaseVo.ItemNum1;
                        (passportLvBaseVo.Grade == 0 ? commonItems : commonItems2).Add(commonItem);
                    }
                    else
                    {
                        commonItem.ItemNum += passportLvBaseVo.ItemNum1;
                    }
                }
            }
        }
    }

    private void redrawRewardGrid()
    {
        rewardList.Clear();
        foreach (CommonItem commonItem in commonItems)
        {
            rewardList.Add(new RewardItemVo(commonItem));
        }
        rewardGrid.flushData();

        // The second grid is ordered skins first, then any type other than skin or item, then
        // items. Each group keeps its order from commonItems2.
        List<CommonItem> skinLists = commonItems2.Where(t => t.ItemType == ITEM_TYPE.SKIN).ToList();
        List<CommonItem> itemsLists = commonItems2.Where(t => t.ItemType == ITEM_TYPE.ITEM).ToList();
        List<CommonItem> models = skinLists.ToList();
        models.AddRange(commonItems2.Where(t => t.ItemType != ITEM_TYPE.ITEM && t.ItemType != ITEM_TYPE.SKIN));
        models.AddRange(itemsLists);
        rewardList2.Clear();
        foreach (CommonItem commonItem in models)
        {
            rewardList2.Add(new RewardItemVo(commonItem));
        }
        rewardGrid2.flushData();
    }
}
