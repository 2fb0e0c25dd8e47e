/*
 * Drives the VIP screens and the VIP stone fund screen, plus item renderers for an exclusive-award
 * tab list. The top panel shows the user's tier, progress toward the next tier's pay threshold and
 * one list entry per tier. The bottom panel shows the gift for the tier in
 * Proxy.VIPProxy.selectedId, which a vipItem click changes before redrawing the VIP view.
 * VipStoneProxy stores the latest fund info response and a selected fund kind; VipStoneView reads
 * both to draw the fund header and its task grid, and VipStoneItem reads them to decide whether a
 * claim may be sent. Each component binds its widgets by name once, in init, before any redraw
 * uses them.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

/// <summary> 
/// VIP界面上面部分板块 
/// </summary> 
public class VipTopPanel : MonoBehaviour
{
    public UILabel vipLabel1;
    public UILabel vipLabel2;

    public UILabel progressLabel;
    public UILabel moneyLabel;
    public GameObject btnMoney;

    public UISprite progress;

    /// <summary>
    /// DataGroup that renders list with vipItem renderers once init has bound the two together.
    /// </summary>
    public DataGroup VIPbar;
    bool isInit;
    public List<vipItemVo> list = new List<vipItemVo>();

    /// <summary>
    /// Guarded by isInit, so the widget lookup, the click handler and the list binding run once
    /// however often show is called.
    /// </summary>
    void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "vipLabel1", "vipLabel2", "btnMoney", "VIPbar", "moneyLabel" });
        // Same name lookup as the line above, but these two widgets are looked up with an extra
        // "progressBar" argument.
        Utils.setUiItemWithSameName(this, new string[] { "progressLabel", "progress" }, "progressBar");

        UIEventListener.Get(btnMoney).onClick = onBtnMoney;

        // flushData takes no data, so the group works from the list object given here;
        // redrawVipList clears and refills this same object instead of assigning a new one.
        VIPbar.init(list, typeof(vipItem));
    }
    void onBtnMoney(GameObject go)
    {
        Proxy.rechargeTipProxy.goToRecharge();
    }

    /// <summary>
    /// init must come before redraw, because redraw writes to the widgets that init binds.
    /// </summary>
    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void redraw()
    {
        redrawTopPanel();
        redrawVipList();
    }

    /// <summary>
    /// Builds one vo per tier index from 1 to Count-1 of the welfare table; index 0 is skipped.
    /// Entries come from server data where the server list is long enough, otherwise from
    /// placeholders with every flag false.
    /// </summary>
    void redrawVipList()
    {
        list.Clear();
        for (int i = 1; i < BaseData.VIPFelfareBaseMap.Count; i++)
        {
            if (Proxy.VIPProxy.vipList != null && Proxy.VIPProxy.vipList.Count > 0&&
                i< Proxy.VIPProxy.vipList.Count)
            {
                // vipList is indexed by tier number, so the server list must hold an entry at
                // index i. The condition above keeps i below Count.
                list.Add(new vipItemVo(Proxy.VIPProxy.vipList[i]));
            }
            else
            {
                list.Add(new vipItemVo(i));
            }
        }
        // Re-renders VIPbar from the refilled list.
        VIPbar.flushData();
    }

    /// <summary>
    /// For example, vipLevel 3, rmb 150 and a tier 4 Pay of 300 give "150/300", a fill of 0.5 and
    /// an upgrade text with 150.
    /// </summary>
    void redrawTopPanel()
    {
        vipLabel1.text = Model.userVo.commonUser.vipLevel.ToString();
        vipLabel2.text = (Model.userVo.commonUser.vipLevel + 1).ToString();

        // For levels up to 7 the target is the next tier's Pay; from level 8 on, the text shows a
        // fixed target instead of a table lookup.
        progressLabel.text = string.Format("{0}/{1}", Model.userVo.commonUser.rmb, Model.userVo.commonUser.vipLevel <= 7 ? BaseData.VIPFelfareBaseMap[Model.userVo.commonUser.vipLevel + 1].Pay.ToString() : "2000");
        // From level 8 on, the bar is measured against tier 8's Pay and the remaining amount is
        // shown as 0.
        if (Model.userVo.commonUser.vipLevel >= 8)
        {
            progress.fillAmount = (float)Model.userVo.commonUser.rmb / BaseData.VIPFelfareBaseMap[8].Pay;
            moneyLabel.text = string.Format("充值{0}元即可升级!",0);
        }
        else
        {
            progress.fillAmount = (float)Model.userVo.commonUser.rmb / BaseData.VIPFelfareBaseMap[Model.userVo.commonUser.vipLevel + 1].Pay;
            moneyLabel.text = string.Format("充值{0}元即可升级!",BaseData.VIPFelfareBaseMap[Model.userVo.commonUser.vipLevel + 1].Pay-Model.userVo.commonUser.rmb);
        }
    }
}

/// <summary>
/// VIP界面下面部分板块
/// </summary>
public class vipBottomPanel : MonoBehaviour
{
    /// <summary>
    /// Button that sends the gift claim for the selected tier.
    /// </summary>
    public GameObject btnGet;
    public UISprite rewardUI;
    /// <summary>
    /// The five reward groups are each tied to one tier (1, 7, 8, 5 and 4) and all share the same
    /// list.
    /// </summary>
    public DataGroup reward1;
    public DataGroup reward7;
    public DataGroup reward8;
    public DataGroup reward5;
    public DataGroup reward4;
    public UILabel rewardGetLabel;
    bool isInit;
    /// <summary>
    /// Shared by every reward group, so each redraw method clears and refills it before flushing
    /// only its own group.
    /// </summary>
    public List<HeroItemVo> list = new List<HeroItemVo>();

    void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "btnGet", "reward1", "reward7",  "rewardUI","reward5", "reward8", "reward4", "rewardGetLabel" });
        UIEventListener.Get(btnGet).onClick = onBtn1Show;

        reward1.init(list, typeof(HeroItem));
        reward5.init(list, typeof(HeroItem));
        reward7.init(list, typeof(HeroItem));
        reward8.init(list, typeof(HeroItem));
        reward4.init(list, typeof(HeroItem));
    }

    /// <summary>
    /// Sets the proxy's which flag to false before sending the reward request for the selected tier
    /// with a false flag.
    /// </summary>
    void onBtn1Show(GameObject go)
    {
        
        Proxy.VIPProxy.which =false;
        new VipRewardRqst(Proxy.VIPProxy.selectedId,false).send();
    }

    public void show()
    {
        init();
        gameObject.SetActive(true);
        redraw();
    }

    /// <summary>
    /// Like its sibling methods, shows this group only when tier 4 is selected; otherwise it hides
    /// the group and leaves the shared list untouched.
    /// </summary>
    void redraw4()
    {
        if (Proxy.VIPProxy.selectedId != 4)
        {
            reward4.gameObject.SetActive(false);
            return;
        }
        reward4.gameObject.SetActive(true);
        list.Clear();

        // The tier's Gift value is the key into GiftBaseMap, whose entries give the item ids to
        // display.
        int giftId = BaseData.VIPFelfareBaseMap[Proxy.VIPProxy.selectedId].Gift;
        foreach (GiftBaseVo value in BaseData.GiftBaseMap[giftId])
        {
            list.Add(new HeroItemVo(value.ItemId, false));
        }
        reward4.flushData();
    }

    void redraw5()
    {
        if (Proxy.VIPProxy.selectedId != 5)
        {
            reward5.gameObject.SetActive(false);
            return;
        }
        reward5.gameObject.SetActive(true);
        list.Clear();

        int giftId = BaseData.VIPFelfareBaseMap[Proxy.VIPProxy.selectedId].Gift;
        foreach (GiftBaseVo value in BaseData.GiftBaseMap[giftId])
        {
            // Tiers 1, 5 and 7 pass each item id through getBaseSkinId; tiers 4 and 8 use the raw
            // ItemId.
            list.Add(new HeroItemVo(Model.userVo.getBaseSkinId(value.ItemId), false));
        }
        reward5.flushData();
    }

    void redraw8()
    {
        if (Proxy.VIPProxy.selectedId != 8)
        {
            reward8.gameObject.SetActive(false);
            return;
        }
        reward8.gameObject.SetActive(true);
        list.Clear();

        int giftId = BaseData.VIPFelfareBaseMap[Proxy.VIPProxy.selectedId].Gift;
        foreach (GiftBaseVo value in BaseData.GiftBaseMap[giftId])
        {
            list.Add(new HeroItemVo(value.ItemId, false));
        }
        reward8.flushData();
    }

    void redrawHero7()
    {
        if (Proxy.VIPProxy.selectedId != 7)
        {
            reward7.gameObject.SetActive(false);
            return;
        }
        reward7.gameObject.SetActive(true);
        list.Clear();

        int giftId = BaseData.VIPFelfareBaseMap[Proxy.VIPProxy.selectedId].Gift;
        foreach (GiftBaseVo value in BaseData.GiftBaseMap[giftId])
        {
            list.Add(new HeroItemVo(Model.userVo.getBaseSkinId(value.ItemId), false));
        }
        reward7.flushData();
    }

    void redrawHero()
    {
        if (Proxy.VIPProxy.selectedId != 1)
        {
            reward1.gameObject.SetActive(false);
            return;
        }
        reward1.gameObject.SetActive(true);
        list.Clear();

        int giftId = BaseData.VIPFelfareBaseMap[Proxy.VIPProxy.selectedId].Gift;
        foreach (GiftBaseVo value in BaseData.GiftBaseMap[giftId])
        {
            // Tier 1 is the only group that builds its vos with true as the second argument.
            list.Add(new HeroItemVo(Model.userVo.getBaseSkinId(value.ItemId), true));
        }
        reward1.flushData();
    }

    /// <summary>
    /// Sets up the claim button, tier picture and explanation, then runs all five group methods; at
    /// most one group stays visible for the selected tier.
    /// </summary>
    public void redraw()
    {
        // The button appears only while the server reports the selected tier's gift as unclaimed;
        // this indexes vipList by the tier number.
        btnGet.SetActive(!Proxy.VIPProxy.vipList[Proxy.VIPProxy.selectedId].giftRewardState);
        // A Gift value of 0 means the tier has no gift, so the button stays hidden whatever the
        // claim state.
        if (BaseData.VIPFelfareBaseMap[Proxy.VIPProxy.selectedId].Gift == 0)
        {
            btnGet.SetActive(false);
        }
        // The sprite is named after the tier number; MakePixelPerfect runs after the name change
        // so the widget takes the new sprite's size.
        rewardUI.spriteName = Proxy.VIPProxy.selectedId.ToString();
        rewardUI.MakePixelPerfect();
        rewardGetLabel.text = BaseData.VIPFelfareBaseMap[Proxy.VIPProxy.selectedId].Explain;
        redrawHero();
        redraw4();
        redraw5();
        redrawHero7();
        redraw8();
    }
}



/// <summary>
/// Row data for one tier in the top panel list.
/// </summary>
public class vipItemVo
{
    public int id;
    //是否获得标识
    public bool isGet;
    //礼包领取状态
    public bool giftRewardState;
    //普通奖励领取状态
    public bool normalGiftRewardState;
    /// <summary>
    /// Copies the server's claim states; isGet is true when the user's VIP level is at or above
    /// this tier.
    /// </summary>
    public vipItemVo(CommonVip vip)
    {
        this.id = vip.vipLevel;
        this.giftRewardState = vip.giftRewardState;
        this.normalGiftRewardState = vip.normalGiftRewardState;
        this.isGet = Model.userVo.commonUser.vipLevel >= vip.vipLevel ? true : false;
    }
    /// <summary>
    /// Placeholder for a tier the server list does not cover, with every flag false.
    /// </summary>
    public vipItemVo(int id)
    {
        this.id = id;
        this.giftRewardState = false;
        this.normalGiftRewardState = false;
        this.isGet = false;
    }
}

/// <summary>
/// Renders one tier button: its label, background state and red dot.
/// </summary>
public class vipItem : BaseItemRender
{
    public UILabel label;
    public UISprite bg;

    public UISprite vipRed;
    bool isInit;
    vipItemVo vo;
    protected void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "label", "bg", "vipRed" });
        UIEventListener.Get(gameObject).onClick = OnClickVipItem;
    }

    /// <summary>
    /// Clicking the tier that is already selected does nothing; otherwise it stores the new tier
    /// and redraws the whole VIP view, which in turn re-renders the list backgrounds.
    /// </summary>
    void OnClickVipItem(GameObject go)
    {
        if (Proxy.VIPProxy.selectedId == vo.id) return;
        Proxy.VIPProxy.selectedId = (int)vo.id;
        Proxy.VIPProxy.view.redraw();
    }

    /// <summary>
    /// A null or wrong-typed data object hides the row.
    /// </summary>
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        base.gameObject.SetActive (true);
        vo = data as vipItemVo;
        if (vo == null) { base.gameObject.SetActive(false); return; }
        label.text = string.Format("VIP{0}", vo.id);
        // Selected and equal to the user's level gives vip_btn2; selected only gives vip_btn4; the
        // user's level but not selected gives vip_btn3; any other tier gives vip_btn1.
        bg.spriteName = Proxy.VIPProxy.selectedId == vo.id ? Model.userVo.commonUser.vipLevel == vo.id ? "vip_btn2" : "vip_btn4" : Model.userVo.commonUser.vipLevel == vo.id ? "vip_btn3" : "vip_btn1";
        // Tiers above the user's level never show the red dot. For tiers the user has reached, it
        // shows until both the gift and the normal reward are claimed.
        if (vo.id <= Model.userVo.commonUser.vipLevel)
        {
            if (vo.giftRewardState == true && vo.normalGiftRewardState == true)
            {
                vipRed.gameObject.SetActive(false);
            }
            else
            {
                vipRed.gameObject.SetActive(true);
            }
            // Tiers 3 and 6 follow only the normal reward state, overriding the check above.
            if (vo.id == 3 || vo.id == 6)
            {
                vipRed.gameObject.SetActive(vo.normalGiftRewardState == false ? true : false);
            }

        }
        else
            vipRed.gameObject.SetActive(false);

    }



}
/// <summary>
/// Display data for one reward cell: icon name, count text and two display flags.
/// </summary>
public class vipRewardItemVo
{
    public string labCount;
    public string icon;
    public ITEM_TYPE itemType;
    public bool isNull;
    public bool exp;
    public vipRewardItemVo(ITEM_TYPE itemType, int count)
    {
        this.itemType = itemType;
        this.icon = Proxy.userProxy.getItemIcon(itemType);
        this.labCount = count.ToString();
        // exp turns on the experience marker in vipRewardItem for HERO_TEST items only.
        this.exp = itemType == ITEM_TYPE.HERO_TEST ? true : false;
        this.isNull = false;
    }

    public vipRewardItemVo(CommonItem commonItem, int count)
    {
        this.itemType = commonItem.ItemType;
        this.icon = Proxy.userProxy.getItemIcon(commonItem);
        this.labCount = count.ToString();
        this.isNull = false;
        this.exp = itemType == ITEM_TYPE.HERO_TEST ? true : false;
    }

    /// <summary>
    /// Empty slot: only isNull is set, so icon and labCount stay null and the renderer hides them.
    /// </summary>
    public vipRewardItemVo(bool isNull)
    {
        this.isNull = isNull;
    }
}

/// <summary>
/// Renders a vipRewardItemVo, switching to an empty-slot look when isNull is set.
/// </summary>
public class vipRewardItem : BaseItemRender
{
    public UISprite icon;
    public UISprite bgIcon;
    public UISprite experience;
    public UILabel labCount;
    bool isInit;
    /// <summary>
    /// Called from both Awake and updateData; the guard makes the lookup happen once, whichever
    /// runs first.
    /// </summary>
    void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labCount", "icon", "bgIcon", "experience" });
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vipRewardItemVo vo = data as vipRewardItemVo;
        if (vo == null) { base.gameObject.SetActive(false); return; }
        base.gameObject.SetActive(true);
        this.labCount.text = vo.labCount;
        this.icon.spriteName = vo.icon;
        // Empty slots hide the count and icon and use the mail_reward background instead of
        // score_headbg.
        this.labCount.gameObject.SetActive(!vo.isNull);
        this.icon.gameObject.SetActive(!vo.isNull);
        bgIcon.spriteName = vo.isNull ? "mail_reward" : "score_headbg";
        experience.gameObject.SetActive(vo.exp);
    }
}

/// <summary>
/// Display data for one fund task: a diamond reward, a progress text and whether it is already
/// claimed.
/// </summary>
public class VipStoneItemVo
{
    public BaseRewardItemVo baseRewardItemVo;
    public CommonVipStoneTask commonVipStoneTask;
    public string labTip;
    public bool geted;

    public VipStoneItemVo(CommonVipStoneTask commonVipStoneTask)
    {
        this.commonVipStoneTask = commonVipStoneTask;
        // The task's reward is always shown as diamonds, with rewardStone as the amount.
        baseRewardItemVo = new BaseRewardItemVo(ITEM_TYPE.DIAM, commonVipStoneTask.rewardStone);
        this.labTip = Proxy.vipStoneProxy.getConditionDesc(commonVipStoneTask.condition, commonVipStoneTask.progress, commonVipStoneTask.parameter);
        // Only the TAKE state counts as claimed; every other state leaves geted false, so the
        // renderer shows the claim button.
        this.geted = commonVipStoneTask.state == EXCLUSIVE_AWARD_TAKE_TYPE.TAKE;

    }
}
public class VipStoneItem : BaseItemRender
{
    public BaseRewardItem baseRewardItem;
    public GameObject geted;
    public UILabel labTip;
    public GameObject btnGet;

    bool isInit;
    VipStoneItemVo vipStoneItemVo;

    void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.addUIItemComponent(this, new string[] { "baseRewardItem" });
        Utils.setUiItemWithSameName(this, new string[] { "btnGet", "geted", "labTip" });
        UIEventListener.Get(btnGet).onClick = onClickGet;
    }

    /// <summary>
    /// Checks run in order: no fund info stops silently; an unbought fund (state 0) shows a tip; an
    /// already claimed task stops silently; a FORBIDDEN task shows a tip; only then is the claim
    /// sent with the task id.
    /// </summary>
    void onClickGet(GameObject go)
    {
        var commonVipStoneInfo = Proxy.vipStoneProxy.getSelectedCommonVipStoneInfo();
        if (commonVipStoneInfo == null) return;
        if (commonVipStoneInfo.commonVipStoneBase.state == 0)
        {
            Proxy.textTipProxy.addText("未购买基金，无法领取");
            return;
        }
        if (vipStoneItemVo.commonVipStoneTask.state == EXCLUSIVE_AWARD_TAKE_TYPE.TAKE)
        {
            return;
        }

        if (vipStoneItemVo.commonVipStoneTask.state == EXCLUSIVE_AWARD_TAKE_TYPE.FORBIDDEN)
        {
            Proxy.textTipProxy.addText("未达到领取条件");
            return;
        }

        new VipStoneRewardTakeRqst(vipStoneItemVo.commonVipStoneTask.id).send();
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        vipStoneItemVo = data as VipStoneItemVo;
        if (vipStoneItemVo == null) { base.gameObject.SetActive(false); return; }
        base.gameObject.SetActive(true);
        baseRewardItem.updateData(vipStoneItemVo.baseRewardItemVo);
        geted.SetActive(vipStoneItemVo.geted);
        btnGet.SetActive(!vipStoneItemVo.geted);
        labTip.text = vipStoneItemVo.labTip;
    }
}

/// <summary>
/// Holds the latest fund info from the server and the fund kind the view shows, and turns fund
/// server messages into view redraws and new info requests.
/// </summary>
public class VipStoneProxy : UIProxy<VipStoneView>
{
    public VipStoneInfoResponse vipStoneInfoResponse;
    public int selectedKind;

    /// <summary>
    /// Templates indexed by condition - 1, so conditions 1 to 4 map to login days, battles, level
    /// and rank in that order.
    /// </summary>
    List<string> conditionDescList = new List<string>()
    {
        "累计登录天数{0}/{1}",
      "完成{0}/{1}场战斗（开房间除外）",
      "等级达到{0}/{1}级",
      "段位达到{0}/{1}",
    };
    /// <summary>
    /// Registers the three fund message handlers and the feature time event when the proxy
    /// initialises.
    /// </summary>
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.VipStoneInfo, onVipStoneInfo);
        MsgManager.Instance.addEventListener(MSG.VipStoneBuy, onVipStoneBuy);
        MsgManager.Instance.addEventListener(MSG.VipStoneRewardTake, onVipStoneRewardTake);
        Model.eventManager.addEventListener(BaseEvent.FeatureTime, onFeatureTime);
    }

    /// <summary>
    /// Stores the response, then selects the first fund whose state is 1; if none has state 1,
    /// selectedKind keeps its current value.
    /// </summary>
    void onVipStoneInfo(GameEventArgs e)
    {
        var response = (e.data as Message).response;
        vipStoneInfoResponse = response.vipStoneInfoResponse;
        foreach (var iter in vipStoneInfoResponse.commonVipStoneInfoList)
        {
            if (iter.commonVipStoneBase.state == 1)
            {
                selectedKind = iter.commonVipStoneBase.vipStoneLv;
                break;
            }

        }

        // Redraws only while the view is on screen; a hidden view draws fresh data from the stored
        // response when it is shown.
        if (view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
    }

    /// <summary>
    /// Applies the purchase update, redraws, then asks for fresh fund info; the answer reaches
    /// onVipStoneInfo, which moves selectedKind to the fund whose state is 1.
    /// </summary>
    void onVipStoneBuy(GameEventArgs e)
    {
        var response = (e.data as Message).response;
        var vipStoneBuyResponse = response.vipStoneBuyResponse;
        Model.userVo.update(vipStoneBuyResponse.commonUpdate);

        if (view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
        if (view.gameObject.activeInHierarchy)
        {
            new BaseRqst(MSG.VipStoneInfo).send();
        }
    }

    /// <summary>
    /// Applies the claim update, shows the reward tip, redraws, then requests fund info so task
    /// states are refreshed.
    /// </summary>
    void onVipStoneRewardTake(GameEventArgs e)
    {
        var response = (e.data as Message).response;
        var vipStoneRewardTakeResponse = response.vipStoneRewardTakeResponse;
        Model.userVo.update(vipStoneRewardTakeResponse.commonUpdate);
        Proxy.rewardTipProxy.updateReward(vipStoneRewardTakeResponse.commonUpdate);
        Proxy.rewardTipProxy.show();

        if (view.gameObject.activeInHierarchy)
        {
            view.redraw();
        }
        if (view.gameObject.activeInHierarchy)
        {
            new BaseRqst(MSG.VipStoneInfo).send();
        }
    }

    /// <summary>
    /// Ignores every feature time key except VIP_STONE, and refreshes fund info only while the view
    /// is visible.
    /// </summary>
    void onFeatureTime(GameEventArgs e)
    {
        var key = (FEATURE_TIME_KEY)e.data;
        if (key != FEATURE_TIME_KEY.VIP_STONE)
        {
            return;
        }

        if (view.gameObject.activeInHierarchy)
        {
            new BaseRqst(MSG.VipStoneInfo).send();
        }
    }

    /// <summary>
    /// Returns null before the first info response arrives, and Find also gives null when no fund's
    /// vipStoneLv equals selectedKind; callers check for null.
    /// </summary>
    public CommonVipStoneInfo getSelectedCommonVipStoneInfo()
    {
        if (vipStoneInfoResponse == null)
        {
            return null;
        }

        return vipStoneInfoResponse.commonVipStoneInfoList.Find(a => a.commonVipStoneBase.vipStoneLv == selectedKind);
    }


    /// <summary>
    /// For example, condition 2 with current 3 and total 10 gives the battle template with 3/10; a
    /// condition outside 1 to 4 makes the list indexer throw ArgumentOutOfRangeException.
    /// </summary>
    public string getConditionDesc(int condition, int current, int total)
    {
        var conditionDesc = conditionDescList[condition - 1];

        // Rank conditions show rank names from MAxRankBaseMap instead of numbers, so both values
        // must be keys in that map.
        if (condition == 4)
        {
            current = Math.Max(1, current);//默认返回1,防止临时号
            return String.Format(conditionDesc, BaseData.MAxRankBaseMap[current].Name, BaseData.MAxRankBaseMap[total].Name);
        }
        else
        {
            return String.Format(conditionDesc, current, total);
        }
    }
}
/// <summary>
/// Fund screen: a header for the selected fund kind, with price, buy button and arrows, above a
/// scrollable grid of that fund's tasks.
/// </summary>
public class VipStoneView : ModuleBaseView
{
    public BaseCostItem baseCostItem;
    public UILabel labTip;
    public UILabel labTime;
    public UISprite stoneKind;
    public UILabel labKindName;
    public UILabel labBuy;
    public GameObject btnTip;//介绍按钮
    public GameObject btnBack;
    public GameObject btnBuy;
    public GameObject leftArrow;
    public GameObject rightArrow;
    public DataGroup stoneGrid;
    public UIScrollView stoneItems;

    /// <summary>
    /// Bound to stoneGrid in Awake; redrawStoneGrid refills this same list before each flush.
    /// </summary>
    public List<VipStoneItemVo> stoneList = new List<VipStoneItemVo>();
    /// <summary>
    /// Indexed by vipStoneLv - 1, so fund levels are expected to run from 1 to 3.
    /// </summary>
    List<string> stoneNames = new List<string>() { "初级基金", "中级基金", "高级基金" };
    void Awake()
    {

        // Widgets are found under child paths such as "kind" and "stone/stoneItems"; these paths
        // must match the prefab hierarchy or the lookups will not find the widgets.
        Utils.addUIItemComponent(this, new string[] { "baseCostItem" }, "kind");
        Utils.setUiItemWithSameName(this, new string[] { "stoneGrid" }, "stone/stoneItems");
        Utils.setUiItemWithSameName(this, new string[] { "stoneItems" }, "stone");
        Utils.setUiItemWithSameName(this, new string[] { "labKindName", "btnBuy", "labTime", "leftArrow", "rightArrow", "labTip", "stoneKind" }, "kind");
        Utils.setUiItemWithSameName(this, new string[] { "btnTip", "btnBack" });
        Utils.setUiItemWithSameName(this, new string[] { "labBuy" }, "kind/btnBuy");

        stoneGrid.init(stoneList, typeof(VipStoneItem));

        UIEventListener.Get(btnBuy).onClick = onClickBuy;
        UIEventListener.Get(btnTip).onClick = onClickTip;
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(leftArrow).onClick = onClickLeftArrow;
        UIEventListener.Get(rightArrow).onClick = onClickRightArrow;
    }



    void onClickBuy(GameObject go)
    {
        var commonVipStoneInfo = Proxy.vipStoneProxy.getSelectedCommonVipStoneInfo();
        if (commonVipStoneInfo == null) return;

        var commonVipStoneBase = commonVipStoneInfo.commonVipStoneBase;
        if (commonVipStoneBase.state != 0)
        {
            Proxy.textTipProxy.addText("该基金已购买");
            return;
        }

        new VipStoneBuyRqst(commonVipStoneBase.vipStoneLv).send();
    }

    void onClickTip(GameObject go)
    {
        Proxy.introduceTipProxy.show(30);
    }

    void onClickBack(GameObject go)
    {
        Proxy.vipStoneProxy.hide();
    }

    void onClickLeftArrow(GameObject go)
    {
        onClickArrow(Proxy.vipStoneProxy.selectedKind - 1);
    }

    void onClickRightArrow(GameObject go)
    {
        onClickArrow(Proxy.vipStoneProxy.selectedKind + 1);
    }

    /// <summary>
    /// Cycles through kinds 1 to 3: moving left from 1 gives 0, which wraps to 3, and moving right
    /// from 3 gives 4, which wraps to 1.
    /// </summary>
    void onClickArrow(int kind)
    {
        if (kind < 1) { kind = 3; }
        if (kind > 3) { kind = 1; }

        Proxy.vipStoneProxy.selectedKind = kind;
        redraw();
        
        resetStone();
    }

    /// <summary>
    /// Starts at fund 1 and requests fresh info; the immediate redraw uses whatever response is
    /// already stored, and the reply triggers another redraw through the proxy.
    /// </summary>
    public override void show()
    {
        base.show();
        Proxy.vipStoneProxy.selectedKind = 1;//从第一个基金弹出来
        new BaseRqst(MSG.VipStoneInfo).send();
        Proxy.userMoneyProxy.show();
        redraw();

        resetStone();
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
    }

    public void redraw()
    {
        redrawKind();
        redrawStoneGrid();
    }

    /// <summary>
    /// Leaves the header unchanged when no fund info matches selectedKind.
    /// </summary>
    void redrawKind()
    {
       
        var commonVipStoneInfo = Proxy.vipStoneProxy.getSelectedCommonVipStoneInfo();
        if (commonVipStoneInfo != null)
        {
            var commonVipStoneBase = commonVipStoneInfo.commonVipStoneBase;
            var haveBuy = commonVipStoneBase.state == 1;
            var notBuy= commonVipStoneBase.state ==0;

            // A fund level outside 1 to 3 would index past stoneNames.
            labKindName.text = stoneNames[commonVipStoneBase.vipStoneLv - 1];
            labTime.text = Model.featureVo.getTime(FEATURE_TIME_KEY.VIP_STONE);
            stoneKind.spriteName = string.Format("stone{0}", commonVipStoneBase.vipStoneLv);
            labTip.text = string.Format("VIP{0}可购买", commonVipStoneBase.needVip);
            // The diamond price is passed only for an unbought fund; any other state passes null.
            var baseCostItemVo = notBuy ? new BaseCostItemVo(ITEM_TYPE.DIAM, commonVipStoneBase.needStone) : null;
            baseCostItem.updateData(baseCostItemVo);
            labBuy.text = notBuy ? "购买" : "已购买";
            // A bought fund (state 1) hides both arrows, so the view stays on that fund.
            leftArrow.SetActive(!haveBuy);
            rightArrow.SetActive(!haveBuy);
        }
        
    }

    /// <summary>
    /// Clears first, so a missing fund info leaves the grid empty rather than showing the previous
    /// fund's tasks.
    /// </summary>
    void redrawStoneGrid()
    {
        stoneList.Clear();
        var commonVipStoneInfo = Proxy.vipStoneProxy.getSelectedCommonVipStoneInfo();
        if (commonVipStoneInfo != null)
        {
            foreach (var iter in commonVipStoneInfo.commonVipStoneTaskList)
            {
                stoneList.Add(new VipStoneItemVo(iter));
            }
        }
        
        stoneGrid.flushData();
    }

    public void resetStone()
    {
        stoneItems.ResetPosition();
    }
}

/// <summary>
/// Wraps one award tab from the server for the tab list renderer.
/// </summary>
public class WDActivityInfoItemVo
{
    public CommonExclusiveAwardTab commonQqAwardTab;
    public WDActivityInfoItemVo(CommonExclusiveAwardTab commonQqAwardTab)
    {
        this.commonQqAwardTab = commonQqAwardTab;
    }
}

/// <summary>
/// Renders one award tab and highlights it when its Type matches weDuanProxy.selectedId.
/// </summary>
public class WDActivityInfoItem : BaseItemRender
{
    public UISprite bg;
    public UISprite icon;
    public UISprite redTip;
    public UILabel Label;


    public WDActivityInfoItemVo vo;
    bool isInit;
    protected virtual void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "bg", "icon", "Label", "redTip" });
        UIEventListener.Get(this.gameObject).onClick = onClick;
    }

    /// <summary>
    /// Stores the tab Type as the selection and asks the proxy to redraw the activity view, which
    /// re-renders every tab's highlight.
    /// </summary>
    void onClick(GameObject go)
    {
        Proxy.weDuanProxy.selectedId = (int)vo.commonQqAwardTab.Type;
        Proxy.weDuanProxy.redrawTheQQActivityView();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as WDActivityInfoItemVo;
        if (vo == null) { this.gameObject.SetActive(false); return; }
        this.gameObject.SetActive(true);
        this.Label.text = vo.commonQqAwardTab.Name;
        // The selected tab gets the ab6900 text colour and the btnLight background; all others get
        // 0053b1 and btnDark.
        this.Label.color = (int)vo.commonQqAwardTab.Type == Proxy.weDuanProxy.selectedId ? Utils.hexToColor("ab6900") : Utils.hexToColor("0053b1");

        // Every tab uses the same icon, activity_0.
        this.icon.spriteName = string.Format("activity_{0}", 0);
        this.bg.spriteName = (int)vo.commonQqAwardTab.Type == Proxy.weDuanProxy.selectedId ? "btnLight" : "btnDark";
        redTip.gameObject.SetActive(vo.commonQqAwardTab.redPoint);
    }

}

/// <summary>
/// Turns one award condition into a single-item reward list for the reward grid.
/// </summary>
public class WDActivityRewardItemVo
{
    public CommonWeAwardCondition commonWeAwardCondition;
    public List<CommonItem> commonItems = new List<CommonItem>();
    /// <summary>
    /// The list always holds one CommonItem copied from the condition's item id, type and count.
    /// </summary>
    public WDActivityRewardItemVo(CommonWeAwardCondition commonActionCondition)
    {
        this.commonWeAwardCondition = commonActionCondition;
        CommonItem commonItem = new CommonItem();
        commonItem.ItemId = commonActionCondition.ItemId;
        commonItem.ItemType = commonActionCondition.ItemType;
        commonItem.ItemNum = commonActionCondition.ItemNum;
        commonItems.Add(commonItem);
    }
}



/// <summary>
/// Renders one award row: its title, claim state and reward grid.
/// </summary>
public class WDActivityRewardItem : BaseItemRender
{
    public UISprite getSprite;
    public UILabel titleLabel;
    public GameObject btnGet;
    public WDActivityRewardItemVo vo;
    public DataGroup rwardGroup;
    bool isInit;
    public List<MailRewardItemVo> mailRewarfList = new List<MailRewardItemVo>();
    protected virtual void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "getSprite", "rwardGroup", "titleLabel","btnGet" });
        UIEventListener.Get(btnGet).onClick = onAchievementReward;
        rwardGroup.init(mailRewarfList, typeof(MailRewardItem));
    }
    /// <summary>
    /// Records the condition id on the proxy as selectedSubId, then sends the claim request with
    /// it.
    /// </summary>
    void onAchievementReward(GameObject go)
    {
        Proxy.weDuanProxy.selectedSubId = vo.commonWeAwardCondition.Id;
        new WeAwardReceiveRqst(Proxy.weDuanProxy.selectedSubId).send();
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as WDActivityRewardItemVo;
        if (vo == null) { this.gameObject.SetActive(false); return; }
        this.gameObject.SetActive(true);
        this.titleLabel.text = switchCondition(vo.commonWeAwardCondition.Lv);
        // The button and the state sprite are both hidden first, so a take type other than the
        // three handled below shows neither.
        this.btnGet.SetActive(false);
        getSprite.gameObject.SetActive(false);
        // TAKE shows the "get" mark, FORBIDDEN shows "unget", and only CAN_TAKE shows the claim
        // button.
        if (vo.commonWeAwardCondition.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.TAKE)
        {
            getSprite.gameObject.SetActive(true);
            this.getSprite.spriteName = "get";
        }
        else if (vo.commonWeAwardCondition.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.FORBIDDEN)
        {
            getSprite.gameObject.SetActive(true);
            this.getSprite.spriteName = "unget";
        }
        else if(vo.commonWeAwardCondition.takeType == EXCLUSIVE_AWARD_TAKE_TYPE.CAN_TAKE)
        {
            this.btnGet.SetActive(true);
        }
        redrawMailRewardGrid();
    }

    /// <summary>
    /// Rebuilds the reward grid from the vo's items, using each item's own count.
    /// </summary>
    void redrawMailRewardGrid()
    {
        mailRewarfList.Clear();
        for (int i = 0; i < vo.commonItems.Count; i++)
        {
            this.mailRewarfList.Add(new MailRewardItemVo(vo.commonItems[i], vo.commonItems[i].ItemNum));
        }
        this.rwardGroup.flushData();
    }

    /// <summary>
    /// The parameter is not read; the title comes from vo. EMPTY gives an empty title, LEVEL gives
    /// "LV" plus the level, and DAILY or any other type is labelled by the condition Id.
    /// </summary>
    public string switchCondition(int a)
    {
        if (vo.commonWeAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.EMPTY)
        {
            return string.Empty;
        }
        else if (vo.commonWeAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.LEVEL)
        {
            return string.Format("LV{0}", vo.commonWeAwardCondition.Lv);
        }
        else if (vo.commonWeAwardCondition.Type == EXCLUSIVE_AWARD_TYPE.DAILY)
        {
            return switchLabel(vo.commonWeAwardCondition.Id);
        }
        else
        {
            return switchLabel(vo.commonWeAwardCondition.Id);
        }
    }
    /// <summary>
    /// Id 1 and Id 2 have fixed labels; any other id gives an empty title.
    /// </summary>
    public string switchLabel(int a)
    {
        switch (a)
        {
            case 1:
                return "新手可领";
            case 2:
                return "每日礼包";
            default:
                return string.Empty;
        }
    }

}
