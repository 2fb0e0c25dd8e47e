/*
 * Runs the seven-day novice event panel: seven day buttons, a purchasable special reward for the
 * selected day, and a list of that day's tasks. show and selectDay set
 * Proxy.sevenDayActivityProxy.selectDay and then rebuild the parts through updateDayList,
 * updateSpecialReward and updateTaskList; the proxy calls the same three after a claim reply. Day
 * entries come from BaseData.EventNoviceBaseMap1, keyed by day. An entry with Condition 14 is
 * treated as the day's special purchase, and all other entries become task rows. onTiming ticks
 * the special reward's countdown while the panel is enabled.
 */
using UnityEngine;
using System.Collections;
using protocol;
using System.Collections.Generic;
using System;

public class SevenDayActivityLayer : UIBaseView
{
    private bool isInit;
    private UILabel Txt_specialHeroName;
    private UILabel Txt_specialHeroDesc;
    /// <summary>
    /// Two slots for the special reward's items, filled by index in updateSpecialReward.
    /// </summary>
    private System.Collections.Generic.List<RewardItem> specailRewardItemArr = new List<RewardItem>();
    private UILabel Txt_orginPrice;
    private UILabel Txt_nowPrice;
    private UIButton Btn_buy;
    private DataGroup dayBtnGrid;
    /// <summary>
    /// dayBtnGrid is initialised with this list object, and later code only changes its contents
    /// and calls flushData.
    /// </summary>
    private System.Collections.Generic.List<SevenDayActivityDayBtnItemVo> dayItemVoArr = new System.Collections.Generic.List<SevenDayActivityDayBtnItemVo>();
    private DataGroup taskDailyGrid;
    private UIScrollView taskDailyItems;
    /// <summary>
    /// taskDailyGrid is initialised with this list object, so updateTaskList refills it in place.
    /// </summary>
    private System.Collections.Generic.List<SevenDayActivityDailyItemVo> taskDailyItemVoArr = new System.Collections.Generic.List<SevenDayActivityDailyItemVo>();
    private GameObject btnClose;
    private string specailHeroDesc;
    /// <summary>
    /// Seconds left on the special reward's countdown; at 0 onTiming stops updating the label.
    /// </summary>
    private long specailHeroLastTime;
    private bool specailHeroHadBuy;
    private UIButton Btn_detail;
    /// <summary>
    /// Skin id passed to heroInfoProxy when the detail button is clicked; set in
    /// updateSpecialReward.
    /// </summary>
    private int _nDetailSkinId;

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        this.Txt_specialHeroName = Utils.FindChildByType<UILabel>(this.transform, "Txt_specialHeroName");
        this.Txt_specialHeroDesc = Utils.FindChildByType<UILabel>(this.transform, "Txt_specialHeroDesc");
        this.specailRewardItemArr.Add(Utils.FindChild(base.transform, "specailRewardItem1").gameObject.AddComponent<RewardItem>());
        this.specailRewardItemArr.Add(Utils.FindChild(base.transform, "specailRewardItem2").gameObject.AddComponent<RewardItem>());
        this.Txt_orginPrice = Utils.FindChildByType<UILabel>(this.transform, "Txt_orginPrice");
        this.Txt_nowPrice = Utils.FindChildByType<UILabel>(this.transform, "Txt_nowPrice");
        this.Btn_buy = Utils.FindChildByType<UIButton>(this.transform, "Btn_buy");
        this.dayBtnGrid = Utils.FindChildByType<DataGroup>(this.transform, "dayBtnGrid");
        this.taskDailyGrid = Utils.FindChildByType<DataGroup>(this.transform, "taskDailyGrid");
        this.taskDailyItems = Utils.FindChildByType<UIScrollView>(this.transform, "taskDailyItems");
        this.btnClose = Utils.FindChild(this.transform, "btnClose").gameObject;
        // The grids are bound to the list objects here, so those lists have to be modified in
        // place rather than replaced.
        this.dayBtnGrid.init(this.dayItemVoArr, typeof(SevenDayActivityDayBtnItem));
        this.taskDailyGrid.init(this.taskDailyItemVoArr, typeof(SevenDayActivityDailyItem));
        this.Btn_detail = Utils.FindChildByType<UIButton>(this.transform, "Btn_detail");
        UIEventListener.Get(this.Btn_detail.gameObject).onClick = delegate(GameObject go) {
            Proxy.sevenDayActivityProxy.hide();
            Proxy.heroInfoProxy.show(this._nDetailSkinId);
        };
        UIEventListener.Get(this.Btn_buy.gameObject).onClick = delegate(GameObject go) {
            // Looks for the selected day's Condition 14 entry and checks diamonds against its
            // MonNum. It returns without sending if the diamonds are not enough; otherwise it
            // sends the claim request for that entry, and the first match ends the loop.
            for (int num = 0; num < BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay].Count; num++)
            {
                if (BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay][num].Condition == 14)
                {
                    if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM, BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay][num].MonNum, true))
                    {
                        return;
                    }
                    new EventNoviceAwardRqst(BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay][num].Id, 0).send();
                    break;
                }
            }
        };
        UIEventListener.Get(this.btnClose.gameObject).onClick = delegate(GameObject go) {
            Proxy.sevenDayActivityProxy.hide();
        };
    }

    public override void hide()
    {
        // Hiding destroys the panel object rather than deactivating it.
        Destroy(base.gameObject);
    }

    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming));
    }

    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(this.onTiming), 0);
    }

    /// <summary>
    /// Same countdown as the daily rows: one tick per Timing event, held at zero once the special
    /// reward is bought.
    /// </summary>
    private void onTiming(GameEventArgs e)
    {
        if (this.specailHeroLastTime > 0)
        {
            this.specailHeroLastTime -= 1;
            if (this.specailHeroHadBuy)
            {
                this.specailHeroLastTime = 0;
            }
            this.Txt_specialHeroDesc.text = string.Format("[4DF0FF]{0}[-][F7D70B]{1}[-]", this.specailHeroDesc, Proxy.timeProxy.getTimeRemain(this.specailHeroLastTime));
        }
    }

    public override void show()
    {
        this.init();
        base.show();
        // Opening the panel selects the current active day.
        Proxy.sevenDayActivityProxy.selectDay = Proxy.sevenDayActivityProxy.EventNoviceActiveDay;
        this.dayItemVoArr.Clear();
        // Seven day buttons numbered 1 to 7; updateDayList indexes them by day minus 1.
        for (int num = 0; num < 7; num++)
        {
            SevenDayActivityDayBtnItemVo voo = new SevenDayActivityDayBtnItemVo(num + 1, false);
            this.dayItemVoArr.Add(voo);
        }
        // The special reward state is cleared before updateSpecialReward, which can return early
        // and leave these values unset.
        this.specailHeroLastTime = 0L;
        this.specailHeroDesc = string.Empty;
        this.updateDayList();
        this.updateSpecialReward();
        this.updateTaskList(true);
    }

    public void updateDayList()
    {
        // A day button gets a red dot when any of that day's non-special tasks is complete, still
        // has claims left, and has a Day already reached. Day keys have to lie in 1..7 to match
        // dayItemVoArr.
        foreach (KeyValuePair<int, System.Collections.Generic.List<CommonEventTask>> pair in Proxy.sevenDayActivityProxy.EventTaskDic)
        {
            this.dayItemVoArr[pair.Key - 1].bRed = false;
            for (int index = 0; index < pair.Value.Count; index++)
            {
                EventNoviceBaseVo vo = BaseData.EventNoviceBaseMap[pair.Value[index].id];
                if (vo.Condition != 14 && pair.Value[index].conNum >= vo.ConNum && pair.Value[index].takeNum < vo.Limit && Proxy.sevenDayActivityProxy.EventNoviceActiveDay >= vo.Day)
                {
                    this.dayItemVoArr[pair.Key - 1].bRed = true;
                    break;
                }
            }
        }
        this.dayBtnGrid.flushData();
    }

    public void selectDay(int day)
    {
        // Reselecting the current day does nothing.
        if (Proxy.sevenDayActivityProxy.selectDay == day)
        {
            return;
        }
        Proxy.sevenDayActivityProxy.selectDay = day;
        this.updateDayList();
        this.updateTaskList(true);
        this.updateSpecialReward();
    }

    public void updateSpecialReward()
    {
        // The special section refreshes only when the day has a Condition 14 entry with a task
        // counter; otherwise the method returns and the widgets keep their previous content.
        if (BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay] == null)
        {
            return;
        }
        EventNoviceBaseVo vo = null;
        for (int index = 0; index < BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay].Count; index++)
        {
            if (BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay][index].Condition == 14)
            {
                vo = BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay][index];
                break;
            }
        }
        if (vo == null)
        {
            return;
        }
        protocol.CommonEventTask task = Proxy.sevenDayActivityProxy.getCommonEventTaskById(vo.Id);
        if (task == null)
        {
            return;
        }
        this.specailHeroHadBuy = false;
        if (task.takeNum >= vo.Limit)
        {
            this.specailHeroHadBuy = true;
        }
        // GiftDesc segment 0 is the description, where a "time" placeholder switches on a
        // countdown, and segment 1 is the title shown in Txt_specialHeroName.
        string[] array = vo.GiftDesc.Split(new char[] { '|' });
        if (array[0].Contains("time"))
        {
            this.specailHeroLastTime = 0L;
            System.DateTime nowDateTime = Proxy.timeProxy.getNowDateTime();
            if (Proxy.sevenDayActivityProxy.selectDay <= Proxy.sevenDayActivityProxy.EventNoviceActiveDay)
            {
                // Same seconds calculation as in the daily rows: whole days until EndDay, at 86400
                // each, plus the rest of today.
                this.specailHeroLastTime = ((vo.EndDay - Proxy.sevenDayActivityProxy.EventNoviceActiveDay) * 0x15180) + (0x15180 - ((((nowDateTime.Hour * 0xe10) + (nowDateTime.Minute * 60)) + nowDateTime.Second)));
            }
            this.specailHeroDesc = array[0].Replace("{time}", string.Empty);
            if (this.specailHeroHadBuy)
            {
                this.specailHeroLastTime = 0L;
            }
            this.Txt_specialHeroDesc.text = string.Format("[4DF0FF]{0}[-][F7D70B]{1}[-]", this.specailHeroDesc, Proxy.timeProxy.getTimeRemain(this.specailHeroLastTime));
        }
        else
        {
            this.Txt_specialHeroDesc.text = array[0];
            this.specailHeroLastTime = 0L;
        }
        this.Txt_specialHeroName.text = array[1];
        // ConditionDesc is shown as the original price, and MonNum as the current price.
        this.Txt_orginPrice.text = vo.ConditionDesc;
        this.Txt_nowPrice.text = vo.MonNum.ToString();
        float num = float.Parse(vo.GiftId);
        for (int index = 0; index < this.specailRewardItemArr.Count; index++)
        {
            this.specailRewardItemArr[index].gameObject.SetActive(false);
        }
        System.Collections.Generic.IList<GiftBaseVo> list = BaseData.GiftBaseMap[(int) num];
        for (int index = 0; index < list.Count; index++)
        {
            if (this.specailRewardItemArr[index] != null)
            {
                this.specailRewardItemArr[index].updateData(new RewardItemVo(list[index].ItemType, list[index].ItemId, list[index].ItemNum));
            }
        }
        this.Btn_detail.gameObject.SetActive(false);
        // The detail button appears only for a single reward of item type 5 or 6. For type 5 the
        // item id is first mapped to a base skin id; for type 6 it is used as is.
        if (list.Count == 1)
        {
            if (list[0].ItemType == 5 || list[0].ItemType == 6)
            {
                this.Btn_detail.gameObject.SetActive(true);
                this._nDetailSkinId = list[0].ItemId;
                if (list[0].ItemType == 5)
                {
                    this._nDetailSkinId = Model.userVo.getBaseSkinId(list[0].ItemId);
                }
            }
        }
        // Buy button: if already bought it shows the bought label and stays disabled. It is
        // enabled only when the entry's Day equals the active day. Any other day shows the
        // cannot-buy label and stays disabled.
        this.Btn_buy.isEnabled = false;
        GameObject txtBuy = Utils.FindChild(this.Btn_buy.transform, "Txt_buy").gameObject;
        txtBuy.SetActive(false);
        GameObject txtHadBuy = Utils.FindChild(this.Btn_buy.transform, "Txt_hadBuy").gameObject;
        txtHadBuy.SetActive(false);
        GameObject txtCannotBuy = Utils.FindChild(this.Btn_buy.transform, "Txt_cannotBuy").gameObject;
        txtCannotBuy.SetActive(false);
        this.specailHeroHadBuy = false;
        if (task.takeNum >= vo.Limit)
        {
            txtHadBuy.SetActive(true);
            this.specailHeroHadBuy = true;
        }
        else if (vo.Day == Proxy.sevenDayActivityProxy.EventNoviceActiveDay)
        {
            this.Btn_buy.isEnabled = true;
            txtBuy.SetActive(true);
        }
        else
        {
            txtCannotBuy.SetActive(true);
        }
    }

    /// <summary>
    /// Rebuilds the selected day's task rows, leaving out Condition 14, in three passes: claimable
    /// rows first (complete with claims left), then unfinished rows, then fully claimed rows.
    /// Example: A unfinished, B claimable and C claimed give the order B, A, C. The proxy passes
    /// false to keep the scroll position.
    /// </summary>
    public void updateTaskList(bool bResetPos = true)
    {
        System.Collections.Generic.List<SevenDayActivityDailyItemVo> list = new System.Collections.Generic.List<SevenDayActivityDailyItemVo>();
        List<EventNoviceBaseVo> list2 = BaseData.EventNoviceBaseMap1[Proxy.sevenDayActivityProxy.selectDay];
        for (int index = 0; index < list2.Count; index++)
        {
            if (list2[index].Condition != 14)
            {
                list.Add(new SevenDayActivityDailyItemVo(list2[index].Id));
            }
        }
        // Cleared in place because taskDailyGrid holds this list.
        this.taskDailyItemVoArr.Clear();
        for (int num = 0; num < list.Count; num++)
        {
            protocol.CommonEventTask task = Proxy.sevenDayActivityProxy.getCommonEventTaskById(list[num].Id);
            EventNoviceBaseVo vo = BaseData.EventNoviceBaseMap[list[num].Id];
            if (task.conNum >= vo.ConNum && task.takeNum < vo.Limit)
            {
                this.taskDailyItemVoArr.Add(list[num]);
            }
        }
        for (int num2 = 0; num2 < list.Count; num2++)
        {
            protocol.CommonEventTask task2 = Proxy.sevenDayActivityProxy.getCommonEventTaskById(list[num2].Id);
            EventNoviceBaseVo vo2 = BaseData.EventNoviceBaseMap[list[num2].Id];
            if (task2.conNum < vo2.ConNum)
            {
                this.taskDailyItemVoArr.Add(list[num2]);
            }
        }
        for (int num3 = 0; num3 < list.Count; num3++)
        {
            protocol.CommonEventTask task3 = Proxy.sevenDayActivityProxy.getCommonEventTaskById(list[num3].Id);
            EventNoviceBaseVo vo3 = BaseData.EventNoviceBaseMap[list[num3].Id];
            if (task3.takeNum >= vo3.Limit)
            {
                this.taskDailyItemVoArr.Add(list[num3]);
            }
        }
        // Redraws the rows from the refilled list.
        this.taskDailyGrid.flushData();
        if (bResetPos)
        {
            this.taskDailyItems.ResetPosition();
        }
    }
}
