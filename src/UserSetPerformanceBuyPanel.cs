/*
 * Dialog for using or selling trial cards of the selected performance bubble. show resolves the
 * card id from the selected performance and stops, leaving the dialog hidden, if it is 0.
 * Otherwise every count change, from typing or the plus and minus buttons, goes through
 * onCountChange, which clamps the count to what the player holds and redraws the title, tip, held
 * amount, total cost and input text. Use and sale each send the chosen count to the server after
 * checking that at least one card is held.
 */
using System;
using protocol;
using UnityEngine;

/**
 * 表现设置体验卡面板
 */
public class UserSetPerformanceBuyPanel : MonoBehaviour
{
    public UILabel      labCount;
    public UILabel      labTip;
    public UILabel      labTitle;
    public GameObject   btnSale;
    public GameObject   btnClose;
    public GameObject   btnUse;
    public GameObject   btnMin;
    public GameObject   btnAdd;
    public BaseCostItem baseCostItem;
    public UIInput      inputInfo;
    private bool        isInit;
    /// <summary>
    /// Chosen card count; it is kept between openings and is at least 1 once onCountChange has run.
    /// </summary>
    private int         currentCount;
    private int         expireId;

    private void init()
    {
        if (isInit)
            return;
        isInit = true;
        
        Utils.addUIItemComponent(this, new[]{ "baseCostItem" });
        Utils.setUiItemWithSameName(this, new[]{"labTitle"}, "title");
        Utils.setUiItemWithSameName(this, new[]{"btnAdd", "btnMin", "inputInfo"}, "inputInfo");
        Utils.setUiItemWithSameName(this, new[]{"labCount"}, "count");
        Utils.setUiItemWithSameName(this, new[]{"btnUse", "btnSale", "labTip", "btnClose"});

        EventDelegate.Add(inputInfo.onChange, onInputInfoChange);
        UIEventListener.Get(btnAdd).onClick = onClickAdd;
        UIEventListener.Get(btnMin).onClick = onClickMin;
        UIEventListener.Get(btnUse).onClick = onClickUse;
        UIEventListener.Get(btnSale).onClick = onClickSale;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onInputInfoChange()
    {
        var info = inputInfo.value;
        if (string.IsNullOrEmpty(info))
        {
            return;
        }
        var count = int.Parse(info);
        onCountChange(count);
    }

    private void onClickAdd(GameObject go)
    {
        onCountChange(currentCount + 1);
    }

    private void onClickMin(GameObject go)
    {
        onCountChange(currentCount - 1);
    }

    void onCountChange(int count)
    {
        var countAll = Model.userVo.getItemValue(ITEM_TYPE.BATTLE_BUBBLE, expireId);
        // Clamps to the range 1..held: with 5 held, 7 becomes 5 and 0 becomes 1; with none held
        // the result is still 1.
        currentCount = Math.Max(1, Math.Min(countAll, count));
        redraw();
    }

    void onClickUse(GameObject go)
    {
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.BATTLE_BUBBLE, expireId, 1, true))
            return;
        new BattleBubbleUseRqst(currentCount, expireId).send();
    }

    void onClickSale(GameObject go)
    {
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.BATTLE_BUBBLE, expireId, 1, true))
            return;
        new BattleBubbleSaleRqst(currentCount, expireId).send();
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
        expireId = Proxy.userProxy.getFightShowToolsExpireTimeId(Proxy.userProxy.selectedPerformance);
        if (expireId == 0)
            return;
        gameObject.SetActive(true);
        // Re-clamps the count left from the last opening against the current stock before drawing.
        onCountChange(currentCount);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        var baseData = BaseData.FightShowToolBaseMap[expireId];
        // The config string is read as three comma-separated integers: cost item type, item id and
        // cost per card.
        var cost = BaseData.VariableBaseMap[84].stringValue;
        var costStrs = cost.Split(',');
        var costType = int.Parse(costStrs[0]);
        var costId = int.Parse(costStrs[1]);
        var costCount = int.Parse(costStrs[2]);
        labTitle.text = string.Format("{0}体验卡", baseData.Name);
        labTip.text = string.Format("请选择出售/使用{0}体验卡的数量：", baseData.Name);
        labCount.text = Model.userVo.getItemValue(ITEM_TYPE.BATTLE_BUBBLE, expireId).ToString();
        // Total cost scales with the count: a per-card cost of 3 with 4 cards shows 12.
        baseCostItem.updateData(new BaseCostItemVo((ITEM_TYPE) costType, costId, costCount * currentCount));
        inputInfo.value = currentCount.ToString();
    }
}
