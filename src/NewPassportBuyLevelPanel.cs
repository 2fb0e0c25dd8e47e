/*
 * Lets the player choose how many passport levels to buy, previews the rewards those levels unlock
 * and shows the diamond price. show seeds the count with the distance to the next special level.
 * The minus and plus buttons and typed input all go through onLevelChange, which clamps the count
 * and calls redraw. redraw rebuilds the covered level rows, summing the price and merging rewards,
 * then refreshes the grid, both tip labels, the input text and the cost item. Buy sends the count
 * and hides the panel.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;
using System;

public class NewPassportBuyLevelPanel : MonoBehaviour
{
    public UILabel labTip;
    public UILabel tip;
    public GameObject btnClose;
    public GameObject btnBuy;
    public GameObject btnMin;
    public GameObject btnAdd;
    public BaseCostItem baseCostItem;
    public DataGroup rewardGrid;
    public UIInput inputInfo;

    private bool isInit = false;
    public List<RewardItemVo> rewardList = new List<RewardItemVo>();
    private List<CommonItem> commonItems = new List<CommonItem>();
    /// <summary>
    /// Number of levels to buy on top of the player's current level, not the target level itself.
    /// </summary>
    private int currentLevel;
    /// <summary>
    /// Diamond total for the selected levels, rebuilt on every redrawPassportLv.
    /// </summary>
    private int price;

    private void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, "");
        Utils.setUiItemWithSameName(this, new string[] { "rewardGrid" }, "rewardItems");
        Utils.setUiItemWithSameName(this, new string[] { "btnMin", "inputInfo", "btnAdd", "tip" }, "inputInfo");
        Utils.setUiItemWithSameName(this, new string[] { "labTip", "btnBuy", "btnClose" }, "");
        rewardGrid.init(rewardList, typeof(RewardItem));

        // Typed values reach onLevelChange through this callback, and redrawInputInfo writes the
        // clamped value back into the same input.
        EventDelegate.Add(inputInfo.onChange, new EventDelegate.Callback(onInputInfoChange));

        UIEventListener.Get(btnMin).onClick = delegate(GameObject go)
        {
            onLevelChange(currentLevel - 1);
        };

        UIEventListener.Get(btnAdd).onClick = delegate(GameObject go)
        {
            onLevelChange(currentLevel + 1);
        };

        UIEventListener.Get(btnBuy).onClick = delegate(GameObject go)
        {
            // Sends the count of levels rather than the target level. The panel hides without
            // waiting for the reply.
            new PassportBuyLevelRqst(currentLevel).send();
            hide();
        };

        UIEventListener.Get(btnClose).onClick = delegate(GameObject go)
        {
            hide();
        };
    }

    private void onInputInfoChange()
    {
        string str = inputInfo.value;
        // An empty field is ignored, so the count stays at its last value while the player clears
        // the text.
        if (string.IsNullOrEmpty(str)) return;
        int newCurrentLevel = int.Parse(str);
        onLevelChange(newCurrentLevel);
    }

    private void onLevelChange(int level)
    {
        PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            // Clamps the count to the range 1 to maxLevel minus the current level. Example: max 50
            // and current 45 with a request of 9 gives min(5, 9) = 5, and a request of 0 gives 1.
            // At max level the upper bound is 0, and Max still yields 1. With no passport info the
            // count is left as it was, but redraw still runs.
            currentLevel = Math.Max(1, Math.Min(Proxy.newPassportProxy.getMaxLevel() - passportInfoResponse.lv, level));
        }
        redraw();
    }

    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        // Default count reaches the next special level above the current one, or the max level if
        // there is none. Example: current 12 and next special 15 gives 3.
        currentLevel = Proxy.newPassportProxy.getNextSpecialLevel(Proxy.newPassportProxy.passportInfoResponse.lv) - Proxy.newPassportProxy.passportInfoResponse.lv;
        redraw();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    public void redraw()
    {
        // Must run first, because the later steps read the commonItems and price that it rebuilds.
        redrawPassportLv();
        redrawRewardGrid();
        redrawTip();
        redrawInputInfo();
        redrawCost();
    }

    private void redrawPassportLv()
    {
        List<PassportLvBaseVo> passportLvBaseVos = new List<PassportLvBaseVo>();
        PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            foreach (PassportLvBaseVo passportLvBaseVo in BaseData.PassportLvBaseMap.Values)
            {
                // Selects rows of this season parity, at or below the player's grade, with Lv in
                // (lv, lv + currentLevel]. Example: lv 10 and currentLevel 3 cover levels 11, 12
                // and 13 for every owned grade.
                if (passportLvBaseVo.ChangeSeason != (passportInfoResponse.termId + 1) % 2) continue;
                if (passportLvBaseVo.Grade > passportInfoResponse.grade) continue;
                if (passportLvBaseVo.Lv <= passportInfoResponse.lv) continue;
                if (passportLvBaseVo.Lv > passportInfoResponse.lv + currentLevel) continue;
                passportLvBaseVos.Add(passportLvBaseVo);
            }
        }
        commonItems.Clear();
        price = 0;
        foreach (PassportLvBaseVo passportLvBaseVo in passportLvBaseVos)
        {
            // Only grade-0 rows add to the price, so each level is charged once even when rows of
            // several grades match it.
            if (passportLvBaseVo.Grade == 0)
            {
                price += passportLvBaseVo.Price;
            }
            // Rewards from every owned grade are merged by type and id into one list, and repeated
            // entries add their counts.
            if (passportLvBaseVo.ItemType != 0)
            {
                CommonItem commonItem = commonItems.Find(a => (int)a.ItemType == passportLvBaseVo.ItemType && a.ItemId == passportLvBaseVo.ItemId);
                if (commonItem == null)
                {
                    commonItem = new CommonItem();
                    commonItem.ItemType = (ITEM_TYPE)passportLvBaseVo.ItemType;
                    commonItem.ItemId = passportLvBaseVo.ItemId;
                    commonItem.ItemNum = passportLvBaseVo.ItemNum;
                    commonItems.Add(commonItem);
                }
                else
                {
                    commonItem.ItemNum += passportLvBaseVo.ItemNum;
                }
            }
            if (passportLvBaseVo.ItemType1 != 0)
            {
                CommonItem commonItem = commonItems.Find(a => (int)a.ItemType == passportLvBaseVo.ItemType1 && a.ItemId == passportLvBaseVo.ItemId1);
                if (commonItem == null)
                {
                    commonItem = new CommonItem();
                    commonItem.ItemType = (ITEM_TYPE)passportLvBaseVo.ItemType1;
                    commonItem.ItemId = passportLvBaseVo.ItemId1;
                    commonItem.ItemNum = passportLvBaseVo.ItemNum1;
                    commonItems.Add(commonItem);
                }
                else
                {
                    commonItem.ItemNum += passportLvBaseVo.ItemNum1;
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
    }

    private void redrawTip()
    {
        PassportInfoResponse passportInfoResponse = Proxy.newPassportProxy.passportInfoResponse;
        if (passportInfoResponse != null)
        {
            // The target level is lv + currentLevel. The count shown is the number of distinct
            // merged entries, not the sum of item amounts.
            labTip.text = string.Format("升至[0cff00]{0}[-]级，解锁以下[0cff00]{1}[-]件奖励：", passportInfoResponse.lv + currentLevel, commonItems.Count);
            tip.text = string.Format("购买{0}级,升到{1}级", currentLevel, passportInfoResponse.lv + currentLevel);
        }
    }

    private void redrawInputInfo()
    {
        inputInfo.value = currentLevel.ToString();
    }

    private void redrawCost()
    {
        // The summed price is shown as a diamond cost.
        baseCostItem.updateData(new BaseCostItemVo(ITEM_TYPE.DIAM, price));
    }
}
