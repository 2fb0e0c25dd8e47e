/*
 * Drives the chip fusion screen. The player picks one of eight chip ids, sees owned counts, costs
 * and a luck meter, and fuses once, ten times or specially. init binds every child and button
 * once. show resets the selection to chip 1 and refreshes all displays, and ChipMixShopProxy calls
 * the public update methods after server responses. BaseData.ChipFuseBaseMap rows 1 to 8 hold the
 * normal fusion for each chip, and rows 9 to 16 (chip id + 8) hold its special fusion. The horn
 * and preview panels are attached as components during init.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class ChipMixShopLayer : ModuleBaseView
{
    /// <summary>
    /// Assigned in init by adding the component; ChipMixShopProxy reads it to forward notice logs.
    /// </summary>
    public ChipMixShopHornPanel ChipMixShopHornPanel;

    /// <summary>
    /// Holds 1 to 8 once show has run. Every update method indexes ChipFuseBaseMap with it, so they
    /// must not run before show sets it.
    /// </summary>
    private int curSelectChipId = 0;
    private bool isInit = false;
	
    private BaseRewardItem DrawOnceRewardItem;
    private BaseRewardItem DrawTenRewardItem;

    private UILabel Txt_needChipNum;

    private GameObject Img_selectChipNotic;
    private GameObject Img_chipSelectLeftBg;
    private GameObject Img_chipSelectRightBg;
    private GameObject Img_selectAlpha;
    private UISprite Img_centerChip;

    /// <summary>
    /// Entry i holds label Txt_chipNum(i+1), so chip id n is at index n - 1.
    /// </summary>
    private List<UILabel> Txt_chipNumArr = new List<UILabel>();
    private List<GameObject> Img_selectedArr = new List<GameObject>();
    private GameObject Txt_chipNoEnough;
    private GameObject Txt_onceChipNoEnough;
	private ChipMixPreviewPanel chipMixPreviewPanel;

	private UILabel labCount;

    private DataDynamic addGrid;


    private UISprite Img_heart;
    private UILabel Txt_heartPer;

    public int CurSelectChipId {
        get { return curSelectChipId; }
    }

    /// <summary>
    /// Currencies handed to the money bar in show: three types with default id, plus item 200, the
    /// cost item of special fusion.
    /// </summary>
    private List<CommonItem> showItems = new List<CommonItem>();

	private void init(){
        if (isInit) return; else isInit = true;

        ITEM_TYPE[] items = {ITEM_TYPE.DIAM,ITEM_TYPE.GOLD,ITEM_TYPE.COIN};
        for (int i = 0; i < items.Length; ++i) {
            CommonItem item = new CommonItem();
            item.ItemType = items[i];
            showItems.Add(item);
        }

        CommonItem item1 = new CommonItem();
        item1.ItemType = ITEM_TYPE.ITEM;
        item1.ItemId = 200;
        showItems.Add(item1);


		ChipMixShopHornPanel = Utils.FindChild(transform, "ChipMixShopHornPanel").gameObject.AddComponent<ChipMixShopHornPanel>();
		chipMixPreviewPanel = Utils.FindChild(transform, "chipMixPreviewPanel").gameObject.AddComponent<ChipMixPreviewPanel>();

        // Fills the label list in chip order, which updateChipNum relies on.
        for (int i = 0; i < 8; ++i) {
            Txt_chipNumArr.Add(Utils.FindChildByType<UILabel>(transform, "Txt_chipNum" + (i + 1)));
        }

        GameObject Btn_rewardReview = Utils.FindChild(transform, "Btn_rewardReview").gameObject;
        UIEventListener.Get(Btn_rewardReview).onClick = (go) =>
        {
            chipMixPreviewPanel.show();
        };

        UIButton Btn_drawOnce = Utils.FindChildByType<UIButton>(transform, "Btn_drawOnce");
        UIEventListener.Get(Btn_drawOnce.gameObject).onClick = (go) =>
        {
            // Each fuse button first closes the chip selector, then checks the chip cost and then
            // the currency cost, returning before the request if either falls short.
            showExchangeChip(false);

            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.SUIPIAN, curSelectChipId, BaseData.ChipFuseBaseMap[curSelectChipId].CostNum, true)) {
                return;
            }
            Debug.Log("needCoin:" + BaseData.ChipFuseBaseMap[curSelectChipId].CostNum1);                            
            if (!Proxy.userProxy.costItemEnough((ITEM_TYPE)BaseData.ChipFuseBaseMap[curSelectChipId].CostType, BaseData.ChipFuseBaseMap[curSelectChipId].CostItemId, BaseData.ChipFuseBaseMap[curSelectChipId].CostNum1, true))
            {
                return;
            }
            new ChipFuseConvertRqst(curSelectChipId, 1).send();
        };
        DrawOnceRewardItem = Utils.FindChild(Btn_drawOnce.transform, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();

        UIButton Btn_drawTen = Utils.FindChildByType<UIButton>(transform, "Btn_drawTen");
        UIEventListener.Get(Btn_drawTen.gameObject).onClick = (go) =>
        {
            showExchangeChip(false);
            // Both costs scale by ten; for example, with CostNum 5 and CostNum1 100, ten fusions
            // need 50 chips and 1000 of the cost item.
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.SUIPIAN, curSelectChipId, 10 * BaseData.ChipFuseBaseMap[curSelectChipId].CostNum, true))
            {
                return;
            }
            if (!Proxy.userProxy.costItemEnough((ITEM_TYPE)BaseData.ChipFuseBaseMap[curSelectChipId].CostType, BaseData.ChipFuseBaseMap[curSelectChipId].CostItemId, 10 * BaseData.ChipFuseBaseMap[curSelectChipId].CostNum1, true))
            {
                return;
            }
            new ChipFuseConvertRqst(curSelectChipId, 10).send();
        };

        UIButton Btn_drawSpecial = Utils.FindChildByType<UIButton>(transform, "Btn_drawSpecial");
        UIEventListener.Get(Btn_drawSpecial.gameObject).onClick = (go) =>
        {
            showExchangeChip(false);
            // Special fusion reads row curSelectChipId + 8; for chip 3 that is row 11, paid in
            // chips and item 200. The request id 11 is what the proxy sees as above 8 when it
            // updates the luck meter.
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.SUIPIAN, curSelectChipId, BaseData.ChipFuseBaseMap[curSelectChipId + 8].CostNum, true))
            {
                return;
            }
            if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 200, BaseData.ChipFuseBaseMap[curSelectChipId + 8].CostNum1, true))
            {
                return;
            }
            new ChipFuseConvertRqst(curSelectChipId + 8, 1).send();
        };

        labCount = Utils.FindChildByType<UILabel>(Btn_drawSpecial.transform, "labCount");

        DrawTenRewardItem = Utils.FindChild(Btn_drawTen.transform, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();

        Txt_needChipNum = Utils.FindChildByType<UILabel>(transform, "Txt_needChipNum");

        Img_selectChipNotic = Utils.FindChild(transform, "Img_selectChipNotic").gameObject;
		Img_chipSelectLeftBg = Utils.FindChild(transform, "Img_chipSelectLeftBg").gameObject;
		Img_chipSelectRightBg = Utils.FindChild(transform, "Img_chipSelectRightBg").gameObject;
        Img_selectAlpha = Utils.FindChild(transform, "Img_selectAlpha").gameObject;
        Img_centerChip = Utils.FindChildByType<UISprite>(transform, "Img_centerChip");

        UIButton Btn_exchangeChip = Utils.FindChildByType<UIButton>(transform, "Btn_exchangeChip");
        UIEventListener.Get(Btn_exchangeChip.gameObject).onClick = (go) =>
        {
            showExchangeChip(!Img_selectAlpha.activeInHierarchy);
        };
        for (int i = 0; i < 8; ++i) {
            // A per-iteration copy, because the for loop variable is shared by all iterations and
            // every lambda would otherwise see its final value.
            int index = i + 1;
            UIButton Btn_selectChip = Utils.FindChildByType<UIButton>(transform, string.Format("Btn_selectChip{0}", index));
            UIEventListener.Get(Btn_selectChip.gameObject).onClick = (go) =>
            {
                // Clicking the chip already selected does nothing. A change stores the id first,
                // because each refresh below reads curSelectChipId.
                if (index != curSelectChipId) {
                    curSelectChipId = index;
                    showExchangeChip(false);
                    updateCenterChip();
                    updateChipNoEnoughState();
                    updateMixNeedMoneyNum();
                    updateSpecialMixNeedTicket();
                    updateLuckyHeart();
                }
            };
            Img_selectedArr.Add(Utils.FindChild(Btn_selectChip.transform, "Img_selected").gameObject);
            
        }
		
        Txt_chipNoEnough = Utils.FindChild(transform, "Txt_chipNoEnough").gameObject;
        Txt_onceChipNoEnough = Utils.FindChild(transform, "Txt_onceChipNoEnough").gameObject;
		
		GameObject btnBack = Utils.FindChild(transform, "btnBack").gameObject;
        UIEventListener.Get(btnBack).onClick = (go) =>
        {
            Proxy.chipMixShopProxy.hide();
        // The layer object is destroyed after the proxy hides it, so a later display needs a new
        // instance, which runs init again.
        Destroy(gameObject);
        };

        GameObject Btn_probability = Utils.FindChild(transform, "Btn_probability").gameObject;
        UIEventListener.Get(Btn_probability).onClick = delegate(GameObject go) {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.chipMixShopProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };

        addGrid = Utils.FindChildByType<DataDynamic>(transform, "addGrid");
        // Holds the "+N%" entries that showAdd pushes after a luck increase.
        addGrid.init(typeof(LimitActivityCommonAddItem));

        Img_heart = Utils.FindChildByType<UISprite>(transform, "Img_heart");
        Txt_heartPer = Utils.FindChildByType<UILabel>(transform, "Txt_heartPer");
        GameObject Btn_addTicket = Utils.FindChild(transform, "Btn_addTicket").gameObject;
        UIEventListener.Get(Btn_addTicket).onClick = delegate(GameObject go) {
            Proxy.exchangeTipProxy.show(200);
        };
    }

    

    /// <summary>
    /// init must precede base.show and the refreshes, because they use the children that init
    /// binds. The selection is forced to chip 1 before any update reads it. The horn panel starts
    /// its log requests here, and the preview popup starts closed.
    /// </summary>
    public override void show()
    {
        init();
		base.show();
        Proxy.userMoneyProxy.show(new Vector3(-120,292,0), showItems,21);

        curSelectChipId = 1;

        updateChipNum();
		updateMixNeedMoneyNum();
        updateSpecialMixNeedTicket();

        showExchangeChip(false);
        updateCenterChip();
        updateChipNoEnoughState();

        updateLuckyHeart();
        ChipMixShopHornPanel.show();
        chipMixPreviewPanel.hide();
	}


    public override void hide() {
        Proxy.userMoneyProxy.hide();
		base.hide();
    }

    /// <summary>
    /// -1 refreshes all eight labels by calling itself with ids 1 to 8. Any other value must be 1
    /// to 8, or the list index is out of range.
    /// </summary>
    public void updateChipNum(int ItemId = -1)
    {
        if (ItemId == -1) {
            for (int i = 0; i < 8; ++i) {
                updateChipNum(i + 1);
            }
        } else {
            Txt_chipNumArr[ItemId - 1].text = Model.userVo.getItemValue(ITEM_TYPE.SUIPIAN, ItemId).ToString();
        }
    }
	

    private void updateMixNeedMoneyNum()
    {
        // The ten-fusion cost is shown as ten times the single cost from the same row.
        DrawOnceRewardItem.updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.ChipFuseBaseMap[curSelectChipId].CostType, BaseData.ChipFuseBaseMap[curSelectChipId].CostItemId, BaseData.ChipFuseBaseMap[curSelectChipId].CostNum1));
        DrawTenRewardItem.updateData(new BaseRewardItemVo((ITEM_TYPE)BaseData.ChipFuseBaseMap[curSelectChipId].CostType, BaseData.ChipFuseBaseMap[curSelectChipId].CostItemId, 10 * BaseData.ChipFuseBaseMap[curSelectChipId].CostNum1));
    
        string str = string.Empty;
        // Ids 1 to 4 and ids 5 to 8 get different closing text. Ids 4 and 8 use a shorter sentence
        // that drops the middle clause.
        if (curSelectChipId <= 4) {
            str = string.Format("每次消耗[FFF843]{0}个[-]碎片，有概率合成下级碎片，更有概率合成英雄！", BaseData.ChipFuseBaseMap[curSelectChipId].CostNum);
            if (curSelectChipId == 4) {
                str = string.Format("每次消耗[FFF843]{0}个[-]碎片，更有概率合成英雄！", BaseData.ChipFuseBaseMap[curSelectChipId].CostNum);
            }
        } else {
            str = string.Format("每次消耗[FFF843]{0}个[-]碎片，有概率合成下级碎片，更有概率合成皮肤！", BaseData.ChipFuseBaseMap[curSelectChipId].CostNum);
            if (curSelectChipId == 8) {
                str = string.Format("每次消耗[FFF843]{0}个[-]碎片，更有概率合成皮肤！", BaseData.ChipFuseBaseMap[curSelectChipId].CostNum); 
            }
        }
        Txt_needChipNum.text = str;
    }
	
    /// <summary>
    /// Shows or hides the dim overlay and notice, and slides both selector backgrounds forward or
    /// back. The exchange button passes the inverse of the overlay's current state, so it toggles.
    /// </summary>
    private void showExchangeChip(bool bShow)
    {
        Img_selectAlpha.SetActive(bShow);
        Img_selectChipNotic.SetActive(bShow);
        TweenPosition leftPosition = Img_chipSelectLeftBg.GetComponent<TweenPosition>();
        TweenPosition rightPosition = Img_chipSelectRightBg.GetComponent<TweenPosition>();
        if (bShow) {
			leftPosition.PlayForward();
			rightPosition.PlayForward();

        } else {
			leftPosition.PlayReverse();
			rightPosition.PlayReverse();

        }

    }

    private void updateCenterChip()
    {
        Img_centerChip.spriteName = string.Format("chip_{0}", CurSelectChipId);
        // Every marker is cleared before the selected one is set, so exactly one of the eight is
        // active.
        for (int i = 0; i < Img_selectedArr.Count; ++i) {
            Img_selectedArr[i].SetActive(false);
            if (curSelectChipId == i + 1) {
                Img_selectedArr[i].SetActive(true);
            }
        }     
    }

    /// <summary>
    /// Shows the item 200 cost of the special row. The label is plain white when the player has
    /// enough, and outlined in reddish colors otherwise.
    /// </summary>
    public void updateSpecialMixNeedTicket() {
        labCount.text = BaseData.ChipFuseBaseMap[curSelectChipId + 8].CostNum1.ToString();

        if (Model.userVo.getItemValue(ITEM_TYPE.ITEM, 200) >= BaseData.ChipFuseBaseMap[curSelectChipId + 8].CostNum1) {
            labCount.effectStyle = UILabel.Effect.None;
            labCount.color = Color.white;
        } else {
            labCount.effectStyle = UILabel.Effect.Outline;
            labCount.color = Utils.hexToColor("ffa1a1");
            labCount.effectColor = Utils.hexToColor("6b1235");
        }
    }

    public void updateChipNoEnoughState() {
        Txt_onceChipNoEnough.SetActive(false);
        Txt_chipNoEnough.SetActive(false);

        // Chips are checked by the row's Id field rather than curSelectChipId. The last argument
        // is false, unlike the button handlers. The two warnings are reset above and then set
        // independently.
        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.SUIPIAN, BaseData.ChipFuseBaseMap[curSelectChipId].Id, BaseData.ChipFuseBaseMap[curSelectChipId].CostNum, false)) {
            Txt_onceChipNoEnough.SetActive(true);
        }

        if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.SUIPIAN, BaseData.ChipFuseBaseMap[curSelectChipId].Id, 10 * BaseData.ChipFuseBaseMap[curSelectChipId].CostNum, false))
        {
            Txt_chipNoEnough.SetActive(true);
        }
    }

    /// <summary>
    /// Adds one "+N%" entry to addGrid; for example, 15 gives "+15%".
    /// </summary>
    public void showAdd(int addValue) {
        addGrid.addData(new LimitActivityCommonAddItemVo(string.Format("+{0}%", addValue), false));
    }


    /// <summary>
    /// Fills the luck meter for the selected chip from the special row's LuckSum. The current value
    /// comes from the proxy's special-drop list matched by chip id, and is 0 when there is no
    /// entry. The list is filled by the info response before the proxy shows the view.
    /// </summary>
    public void updateLuckyHeart() {
        int allHeart = BaseData.ChipFuseBaseMap[curSelectChipId + 8].LuckSum;
        int curHeart = 0;
        for (int i = 0; i < Proxy.chipMixShopProxy.commonSpecialDropArr.Count; ++i) {
            if (Proxy.chipMixShopProxy.commonSpecialDropArr[i].id == curSelectChipId) {
                curHeart = Proxy.chipMixShopProxy.commonSpecialDropArr[i].value;
                break;
            }
        }

        // The percentage is floored; for example, 37 of 120 gives 30.83, shown as "30%" with a
        // fill of 0.3.
        float per = Mathf.Floor(curHeart * 100f / allHeart);
        Txt_heartPer.text = string.Format("{0}%", per);
        Img_heart.fillAmount = per / 100f;
    }
}
