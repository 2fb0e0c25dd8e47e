/*
 * Runs the current player's info item on the index scene. It binds its child widgets by name and
 * wires their clicks and hovers to panels, tips and server requests. Any watched event leads to
 * updateData with a new IndexSceneMyUserItemVo. updateData toggles the buttons in btnGrid,
 * restarts the one-second countdowns for the month-card and limit-time labels, and repositions the
 * grid. Listeners exist only between OnEnable and OnDisable. The limit-time state is shared with
 * Proxy.indexSceneProxy through its ifTheLimitTimeRewardGet flag and its commonFirstRecharge end
 * time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class IndexSceneMyUserItem : MyUserItem
{
    public GameObject btnFirstRecharge;
    public GameObject btnRecharge;
    public GameObject btnMonthcard;
    public GameObject btnQqdt;
    public GameObject btnQqlz;

    public GameObject firstRechargeRed;
    public GameObject monthcardRed;

    public GameObject btnWD;

    public GameObject btnLimitTime;

    public GameObject btnQqlzMode;

    public UILabel labMonthcard;

    public UILabel limitTimeLabel;

    public UIGrid btnGrid;

    public long heroYUANStarBagCountdown;

    protected override void initItem()
    {
        base.initItem();
        heroYUANStarBagCountdown = 0;

        // Each call resolves the named fields from children of the given path. The calls after
        // this one look inside btnGrid and its buttons, so the prefab must keep these child names
        // and nesting.
        Utils.setUiItemWithSameName(this, new string[] { "btnRecharge", "btnGrid" }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[] { "btnFirstRecharge", "btnMonthcard", "btnQqdt", "btnQqlzMode", "btnWD", "btnLimitTime" }, "btnGrid");

        Utils.setUiItemWithSameName(this, new string[] { "btnQqlz" }, "btnGrid/btnQqlzMode");

        Utils.setUiItemWithSameName(this, new string[] { "labMonthcard", "monthcardRed" }, "btnGrid/btnMonthcard");

        Utils.setUiItemWithSameName(this, new string[] { "limitTimeLabel" }, "btnGrid/btnLimitTime");

        Utils.setUiItemWithSameName(this, new string[] { "firstRechargeRed" }, "btnGrid/btnFirstRecharge");

        
		// The handlers are attached only after every field is bound, because UIEventListener.Get
		// needs the GameObjects to exist.
		UIEventListener.Get(btnFirstRecharge).onClick = onClickFirstRecharge;
		UIEventListener.Get(btnRecharge).onClick = onClickRecharge;
        UIEventListener.Get(gameObject).onClick = onClickItem;
        UIEventListener.Get(gameObject).onHover = onHoverItem;
		UIEventListener.Get(vip).onClick = onClickVip;
        UIEventListener.Get(btnMonthcard).onClick = onClickMonthcard;
		UIEventListener.Get(btnQqdt).onClick = onClickQqdt;
		UIEventListener.Get(btnQqlz).onClick = onClickQqlz;
		UIEventListener.Get(btnQqdt).onHover = onHoverQqdt;
		UIEventListener.Get(btnQqlz).onHover = onHoverQqlz;
        UIEventListener.Get(btnWD).onClick = onClickWD;
		UIEventListener.Get(btnLimitTime).onClick = onClickLimitTime;

        // updateData never sets these two buttons, so they stay hidden. The grid is repositioned
        // so that hidden buttons leave no gap.
        btnQqdt.SetActive(false);
        btnQqlzMode.SetActive(false);

        btnGrid.Reposition();
    }

    void OnEnable()
    {
        // Every listener added here has a matching removal in OnDisable with the same handler.
        // Keep both lists in step, or a disabled item will go on receiving events.
        MsgManager.Instance.addEventListener(MSG.NameSet, onUpdate);
        MsgManager.Instance.addEventListener(MSG.HeadImageChange, onUpdate);
        Model.eventManager.addEventListener(BaseEvent.MonthCardTakeReward, onUpdate);
        // The EXP item type is used as an event key through its enum name string.
        Model.eventManager.addEventListener(ITEM_TYPE.EXP.ToString(), onUpdate);
        Model.eventManager.addEventListener(BaseEvent.MonthCard, onUpdate);
        Model.eventManager.addEventListener(BaseEvent.Recharge, onUpdate);
        Model.eventManager.addEventListener(BaseEvent.LimitTime, onUpdateLimitTime);
        Model.eventManager.addEventListener(BaseEvent.HeadBoxChange, onUpdate);
    }

    void OnDisable()
    {
        MsgManager.Instance.removeEventListener(MSG.NameSet, onUpdate);
        MsgManager.Instance.removeEventListener(MSG.HeadImageChange, onUpdate);
        Model.eventManager.removeEventListener(BaseEvent.MonthCardTakeReward, onUpdate);
        Model.eventManager.removeEventListener(ITEM_TYPE.EXP.ToString(), onUpdate);
        Model.eventManager.removeEventListener(BaseEvent.MonthCard, onUpdate);
        Model.eventManager.removeEventListener(BaseEvent.Recharge, onUpdate);
        Model.eventManager.removeEventListener(BaseEvent.LimitTime, onUpdateLimitTime);
        Model.eventManager.removeEventListener(BaseEvent.HeadBoxChange, onUpdate);
    }

    void onClickLimitTime(GameObject go)
    {
        View.indexSceneView.indexSceneLimitTimePanel.show();
    }

    void onClickWD(GameObject go)
    {
        new BaseRqst(MSG.ClientJsonGetWeAward).send();
    }

	void onClickFirstRecharge(GameObject go)
	{
		View.indexSceneView.indexSceneFirstRechargePanel.show();
	}

	void onClickRecharge(GameObject go)
	{
		Proxy.rechargeTipProxy.goToRecharge();
	}

	/// <summary>
	/// On hover it shows the description tip for key 0, anchored to this item with a fixed offset.
	/// Leaving the item hides the tip again.
	/// </summary>
	void onHoverItem(GameObject go, bool isHover)
	{
		if (isHover)
		{
			Proxy.descTipProxy.show(0, transform.position, new Vector3(140, -46, 0), true);
		}
		else
		{
			Proxy.descTipProxy.hide();
		}
	}

	void onClickVip(GameObject go)
	{
        new BaseRqst(MSG.VipInfo).send();
	}

	void onClickMonthcard(GameObject go)
    {
        new BaseRqst(MSG.MonthCardInfo).send();
    }

	void onClickQqlz(GameObject go)
	{
		// The two QQ handlers differ only in the qqBlue mode they store on qqBlueProxy and the
		// bool passed to the request. The mode is stored before the request is sent.
		Proxy.qqBlueProxy.qqBlue = QQBlue.QQBlueVip;
		new ClientJsonGetQQAwardRqst(true).send();
	}

	void onClickQqdt(GameObject go)
	{
        Proxy.qqBlueProxy.qqBlue = QQBlue.QQGameCenter;
		new ClientJsonGetQQAwardRqst(false).send();
	}

	void onHoverQqlz(GameObject go, bool isHover)
	{
		if (isHover)
		{
			Proxy.descTipProxy.show(10000, go.transform.position, new Vector3(0, -40, 0), true);
		}
		else
		{
			Proxy.descTipProxy.hide();
		}
	}

	void onHoverQqdt(GameObject go, bool isHover)
	{
		if (isHover)
		{
			Proxy.descTipProxy.show(10001, go.transform.position, new Vector3(0, -40, 0), true);
		}
		else
		{
			Proxy.descTipProxy.hide();
		}
	}

   	void onClickItem(GameObject go)
    {
       	// Any open hover tip is hidden before the user panel opens for the current player's uid.
       	Proxy.descTipProxy.hide();
       	Proxy.userProxy.show(Model.userVo.uid);
    }

    void onUpdateLimitTime(GameEventArgs e)
    {
        // The flag is set before redrawing, so updateData hides btnLimitTime and does not start
        // its countdown.
        Proxy.indexSceneProxy.ifTheLimitTimeRewardGet = true;
        updateData(new IndexSceneMyUserItemVo());
    }

    void onUpdate(GameEventArgs e)
    {
        // The event payload is ignored. The item always redraws from a newly built
        // IndexSceneMyUserItemVo.
        updateData(new IndexSceneMyUserItemVo());
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        IndexSceneMyUserItemVo indexSceneMyUserItemVo = data as IndexSceneMyUserItemVo;
        // Null or an object of another type hides the whole item and returns before any widget is
        // touched.
        if (indexSceneMyUserItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        labName.cachedTransform.localPosition = indexSceneMyUserItemVo.namePosition;
        btnFirstRecharge.SetActive(indexSceneMyUserItemVo.showFirstCharge);
        labMonthcard.text = indexSceneMyUserItemVo.labMonthcard;
        firstRechargeRed.SetActive(indexSceneMyUserItemVo.showFirstChargeRed);
        monthcardRed.SetActive(indexSceneMyUserItemVo.showMonthcardRed);
        // The limit-time button needs three things: the vo allows it, the reward flag is clear,
        // and skin 17 is not owned. The same three conditions decide the countdown start below.
        btnLimitTime.SetActive(indexSceneMyUserItemVo.showLimitTime && !Proxy.indexSceneProxy.ifTheLimitTimeRewardGet && !ifTheLimitTimeSkinExit());

        // All running countdowns are stopped first, so repeated updateData calls never stack
        // duplicate coroutines.
        StopAllCoroutines();

        // The activeInHierarchy check matters because Unity cannot start a coroutine on an
        // inactive GameObject.
        if (indexSceneMyUserItemVo.hasMonthcard && indexSceneMyUserItemVo.isGeted && gameObject.activeInHierarchy)
        {
            StartCoroutine(monthcardCountdown());
        }
        if (indexSceneMyUserItemVo.showLimitTime && !Proxy.indexSceneProxy.ifTheLimitTimeRewardGet && !ifTheLimitTimeSkinExit())
        {
            StartCoroutine(limitTimeCountdown());
        }
        btnGrid.Reposition();
    }

    /// <summary>
    /// It draws once right away, then once per second. The loop ends only through StopAllCoroutines
    /// or when the object is disabled. The WaitForSeconds instance is created once and reused.
    /// </summary>
    IEnumerator limitTimeCountdown()
    {
        redrawLimitTime();
        WaitForSeconds wait = new WaitForSeconds(1);

        while (true)
        {
            yield return wait;

            redrawLimitTime();
        }
    }

    void redrawLimitTime()
    {
        //判断限时礼包结束时间
        long limitTimeEnd = Proxy.indexSceneProxy.commonFirstRecharge.limitDisEndTime;
		System.TimeSpan timeSpan = Proxy.timeProxy.getTimeSpan(limitTimeEnd);
		if (timeSpan.TotalSeconds > 0)
		{
			// Only the Hours component is printed, so whole days drop out. For example, 1 day 2 h
			// 3 m 4 s shows "02:03:04".
			limitTimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
		else
		{
			// Once the end time has passed, the button hides and the grid closes the gap. The
			// coroutine keeps calling this branch every second.
			btnLimitTime.SetActive(false);
			btnGrid.Reposition();
		}
    }

	IEnumerator monthcardCountdown()
    {
        redrawMonthcard();

        while (true)
        {
            yield return new WaitForSeconds(1);

            redrawMonthcard();
        }
    }

    void redrawMonthcard()
    {
		// It counts down to the next local midnight: today plus one day, turned into a timestamp
		// and then a span from now. For example, at 21:30 the label reads "02:30".
		System.DateTime nextDay = System.DateTime.Today + new System.TimeSpan(1, 0, 0, 0);
		long timestamp = Proxy.timeProxy.getTimestamp(nextDay);
        System.TimeSpan timeSpan = Proxy.timeProxy.getTimeSpan(timestamp);
		labMonthcard.text = string.Format("{0:00}:{1:00}", timeSpan.Hours, timeSpan.Minutes);
    }

    /// <summary>
    /// Returns true when the user already owns skin 17. The limit-time button is hidden in that
    /// case.
    /// </summary>
    public bool ifTheLimitTimeSkinExit()
    {
        return Model.userVo.isSkinExist(17);
    }
}
