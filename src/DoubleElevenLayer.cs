/*
 * Drives a limited-time event screen with task progress, point exchanges for heroes and a
 * twelve-slot draw wheel. show runs the one-time init that binds widgets and handlers, then
 * refreshes the labels, the exchange states, the countdown and the wheel, which goes back to slot
 * 0. Pressing draw while idle flips and reshuffles the cards and starts onBtnShowRepeat, which
 * loops the highlight. Pressing it again sends the draw request, and onBtnShowList later slows the
 * highlight onto a given slot and re-enables the button. startScrollIndex and lastStopIndex carry
 * the highlight position between those two coroutines, and onTiming counts down to the periodic
 * task reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class DoubleElevenLayer : UIBaseView
{
	/// <summary>
	/// Guards init so that widget lookups, AddComponent calls and list filling run once per
	/// instance; hide destroys the object, so a new instance starts with this unset.
	/// </summary>
	bool isInit;
	/// <summary>
	/// World positions of the twelve turn items in slot order 1..12; the highlight coroutines move
	/// bgShow to these points.
	/// </summary>
	List<Vector2> turnItemPos = new List<Vector2>();
	/// <summary>
	/// Front and back flip tweens per slot, in the same order as turnItemPos; the draw press plays
	/// them.
	/// </summary>
	List<TweenRotation> turnItemRewardFrontArr = new List<TweenRotation>();
	List<TweenRotation> turnItemRewardBackArr = new List<TweenRotation>();
	List<BaseRewardItem> turnItemRewardItemArr = new List<BaseRewardItem>();
	public List<GameObject> Btn_exchangeTestHeroArr = new List<GameObject>();
	public List<GameObject> Txt_testHeroHadExchangeArr = new List<GameObject>();
	/// <summary>
	/// Last slot the looping highlight reached; onBtnShowList resumes one past it, so -1 after show
	/// makes its first lap start at slot 0.
	/// </summary>
	int startScrollIndex;
	/// <summary>
	/// Drop ids shown on the twelve cards, 83 through 94 after init; each reshuffle replaces the
	/// list, and slot i shows DropBaseMap[turnItemDropIdArr[i]].
	/// </summary>
	List<int> turnItemDropIdArr = new List<int>();
	/// <summary>
	/// Slot where the last stop landed; onBtnShowRepeat starts from here, so the next loop begins
	/// where the wheel stopped.
	/// </summary>
	int lastStopIndex;
	UILabel Txt_scoreNum;
	GameObject Btn_exchangeHero1;
	GameObject Btn_exchangeHero2;
	/// <summary>
	/// Seconds left until the next task reset, counted down by onTiming.
	/// </summary>
	long taskUpdateLastTime;
	/// <summary>
	/// Returns the current list object; a reshuffle assigns a new list, so a reference held from an
	/// earlier call keeps the old order.
	/// </summary>
	public List<int> TurnItemDropIdArr
	{
		get { return turnItemDropIdArr; }
	}
	
	public GameObject Btn_close;
	public GameObject bgShow;
	public UILabel Txt_time;
	public DoubleElevenHornPanel doubleElevenHornPanel;
	public UILabel Txt_taskDesc1;
	public UILabel Txt_taskDesc2;
	public UILabel Txt_taskDesc3;
	public UILabel Txt_taskDesc4;
	public UILabel Txt_task1;
	public UILabel Txt_task2;
	public UILabel Txt_task3;
	public UILabel Txt_task4;
	public UIButton Btn_draw;
	public GameObject Txt_start;
	public GameObject Txt_end;
	public GameObject Img_needMoneyBg1;
	public GameObject Img_needMoneyBg2;
	public UILabel Txt_drawNum;
	public UILabel Txt_exchangeHadOwn1;
	public UILabel Txt_exchangeHadOwn2;

	/// <summary>
	/// Binds named children to fields, wires every click handler and fills the per-slot lists; show
	/// indexes these lists, so this must run first.
	/// </summary>
	void init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		
		Utils.addUIItemComponent(this, new string[]
		{
			"doubleElevenHornPanel",
		});
		
		Utils.setUiItemWithSameName(this, new string[]
		{
			"Btn_close",
			"Txt_time",
			"Txt_taskDesc1",
			"Txt_taskDesc2",
			"Txt_taskDesc3",
			"Txt_taskDesc4",
			"Btn_draw",
			"bgShow",
			"Img_needMoneyBg1",
			"Img_needMoneyBg2",
			"Txt_exchangeHadOwn1",
			"Txt_exchangeHadOwn2",
		});
		Utils.setUiItemWithSameName(this, new string[]
		{
			"Txt_task1",
		}, "Txt_taskDesc1");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"Txt_task2",
		}, "Txt_taskDesc2");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"Txt_task3",
		}, "Txt_taskDesc3");
		Utils.setUiItemWithSameName(this, new string[]
		{
			"Txt_task4",
		}, "Txt_taskDesc4");
		

		Utils.setUiItemWithSameName(this, new string[]
		{
			"Txt_start",
			"Txt_end",
			"Txt_drawNum",
		}, "Btn_draw");
		
		Btn_exchangeHero1 = Utils.FindChild(this.transform, "Btn_exchangeHero1").gameObject;
		Btn_exchangeHero2 = Utils.FindChild(this.transform, "Btn_exchangeHero2").gameObject;
		Txt_scoreNum = Utils.FindChild(this.transform, "Txt_scoreNum").gameObject.GetComponent<UILabel>();

		UIEventListener.Get(Btn_close).onClick = (go) =>
		{
			Proxy.doubleElevenProxy.hide();
		};

	
		// Both hero exchange buttons check cost and limit against task 10011; they differ only in
		// which entry of its comma-separated GiftId they send, index 0 or index 1.
		UIEventListener.Get(Btn_exchangeHero1).onClick = (go) =>
		{
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 69, BaseData.EventTaskBaseMap[10011].MonNum, true))
			{
				return;
			}

			// The take count is compared with Limit before sending, so a maxed-out task shows a
			// tip instead of sending a request.
			if (Proxy.doubleElevenProxy.list[10011].takeNum >= BaseData.EventTaskBaseMap[10011].Limit)
			{
				Proxy.textTipProxy.addText("兑换次数不足!");
				return;
			}

			new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.DOUBLE_ELEVEN, 10011, int.Parse(BaseData.EventTaskBaseMap[10011].GiftId.Split(new[] { ',' })[0])).send();

		};
		UIEventListener.Get(Btn_exchangeHero2).onClick = (go) =>
		{
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 69, BaseData.EventTaskBaseMap[10011].MonNum, true))
			{
				return;
			}

			if (Proxy.doubleElevenProxy.list[10011].takeNum >= BaseData.EventTaskBaseMap[10011].Limit)
			{
				Proxy.textTipProxy.addText("兑换次数不足!");
				return;
			}

			new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.DOUBLE_ELEVEN, 10011, int.Parse(BaseData.EventTaskBaseMap[10011].GiftId.Split(new[] { ',' })[1])).send();

		};
		UILabel Txt_exchangeTestNeedNum = Utils.FindChild(transform, "Txt_exchangeTestNeedNum").gameObject.GetComponent<UILabel>();
		Txt_exchangeTestNeedNum.text = BaseData.EventTaskBaseMap[10005].MonNum.ToString();
		UILabel Txt_exchangeMaxTimes = Utils.FindChild(transform, "Txt_exchangeMaxTimes").gameObject.GetComponent<UILabel>();
		Txt_exchangeMaxTimes.text = string.Format("[FAFF77]{0}[-]次", BaseData.EventTaskBaseMap[10005].Limit);
		// The six test-hero slots map to tasks 10005..10010 in order; updateData is called once
		// for each item in the slot's gift.
		for (int i = 0; i < 6; i++)
		{
			Transform tip = Utils.FindChild(transform, "testHeroItem" + (i + 1));
			BaseRewardItem baseRewardItem = Utils.FindChild(tip, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
			IList<GiftBaseVo> giftList = BaseData.GiftBaseMap[int.Parse(BaseData.EventTaskBaseMap[10005 + i].GiftId)];
			foreach (GiftBaseVo gift in giftList)
			{
				baseRewardItem.updateData(new BaseRewardItemVo((protocol.ITEM_TYPE) gift.ItemType, gift.ItemId, gift.ItemNum));
			}
			// A per-slot copy of i is needed because the loop variable is shared; a lambda that
			// captured it would see 6 in every handler.
			int index = i;
			GameObject Btn_exchangeTestHero = Utils.FindChild(tip, "Btn_exchangeTestHero").gameObject;
			UIEventListener.Get(Btn_exchangeTestHero).onClick = (go) =>
			{
				if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 69, BaseData.EventTaskBaseMap[10005 + index].MonNum, true))
				{
					return;
				}

				if (Proxy.doubleElevenProxy.list[10005 + index].takeNum >= BaseData.EventTaskBaseMap[10005 + index].Limit)
				{
					Proxy.textTipProxy.addText("兑换次数不足!");
					return;
				}

				// Test-hero takes send 0 as the gift argument, unlike the hero buttons, which send
				// a parsed gift id.
				new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.DOUBLE_ELEVEN, 10005 + index, 0).send();

			};
			// Filled in slot order so that updateTestHeroExchangeStatus can address the entries by
			// index 0..5.
			Btn_exchangeTestHeroArr.Add(Btn_exchangeTestHero);
			GameObject Txt_testHeroHadExchange = Utils.FindChild(tip, "Txt_testHeroHadExchange").gameObject;

			Txt_testHeroHadExchangeArr.Add(Txt_testHeroHadExchange);
		}

		UILabel Txt_exchangeHero1NeedNum = Utils.FindChild(this.transform, "Txt_exchangeHero1NeedNum").gameObject.GetComponent<UILabel>();
		Txt_exchangeHero1NeedNum.text = BaseData.EventTaskBaseMap[10011].MonNum.ToString();
		UILabel Txt_exchangeHero2NeedNum = Utils.FindChild(this.transform, "Txt_exchangeHero2NeedNum").gameObject.GetComponent<UILabel>();
		Txt_exchangeHero2NeedNum.text = BaseData.EventTaskBaseMap[10011].MonNum.ToString();

		Txt_taskDesc1.text = BaseData.EventTaskBaseMap[10001].dsc;
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap[10002].dsc;
		Txt_taskDesc3.text = BaseData.EventTaskBaseMap[10003].dsc;
		Txt_taskDesc4.text = BaseData.EventTaskBaseMap[10004].dsc;
		// ConNum3 of task 10004 is a comma list of hero ids; entry i sets Img_atkWithHero(i+1) to
		// that hero's base skin sprite.
		string[] hero3arr = BaseData.EventTaskBaseMap[10004].ConNum3.Split(new[] { ',' });
		for (int i = 0; i < hero3arr.Length; i++)
		{
			UISprite sprite = Utils.FindChild(base.transform, "Img_atkWithHero" + (i + 1)).gameObject.GetComponent<UISprite>();
			sprite.spriteName = string.Format("hero_{0}", Model.userVo.getBaseSkinId(int.Parse(hero3arr[i])));

		}

		// Two-state button keyed on Txt_start: while idle it reshuffles and starts the spinning
		// highlight, and while spinning it sends the draw request.
		UIEventListener.Get(Btn_draw.gameObject).onClick = (go) =>
		{
			// Each press, in either state, needs at least one of item 70.
			if (!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 70, 1, true))
			{
				return;
			}
			if (this.Txt_start.activeInHierarchy)
			{
				bgShow.SetActive(false);
				Txt_start.SetActive(false);
				Txt_end.SetActive(true);
				// Stops earlier coroutines on this view so that an old highlight loop does not
				// keep moving bgShow during the flip.
				this.StopAllCoroutines();
				for (int i = 0; i < 12; i++)
				{
					turnItemRewardFrontArr[i].gameObject.SetActive(false);
					turnItemRewardBackArr[i].gameObject.SetActive(true);
					turnItemRewardBackArr[i].ResetToBeginning();
					turnItemRewardBackArr[i].PlayForward();
					if (i == 0)
					{
						// Only card 0's finish callback is hooked, because all twelve tweens start
						// together. EventDelegate.Set replaces any earlier callback, so each idle
						// press keeps only one.
						EventDelegate.Set(turnItemRewardBackArr[i].onFinished, () =>
						{
							// The reshuffle runs while the cards show their backs, so the new
							// order appears as they flip to the front.
							this.updateTurnItemRewardItem();
							for (int j = 0; j < 12; j++)
							{
								turnItemRewardFrontArr[j].ResetToBeginning();
								turnItemRewardFrontArr[j].gameObject.SetActive(true);
								turnItemRewardFrontArr[j].PlayForward();
								if (j == 0)
								{
									EventDelegate.Set(turnItemRewardFrontArr[j].onFinished, () =>
									{
										// After card 0's front flip ends and a further delay of 1,
										// the highlight appears and loops until the second press.
										this.StartCoroutine(Utils.callFuncAfterDelayTime(1, () =>
										{
											bgShow.SetActive(true);
											this.StartCoroutine(onBtnShowRepeat());
										}));
									});
								}
							}
						});
					}
				}
			}
			else
			{
				// Stays disabled until onBtnShowList ends, which blocks a second draw request in
				// the meantime.
				Btn_draw.isEnabled = false;
				new EventDrawRqst(protocol.FEATURE_TIME_KEY.DOUBLE_ELEVEN, false, 0, 0).send();
			}
		};


		// Tweens are disabled at startup so that they play only when the draw press resets and
		// plays them.
		for (int i = 0; i < 12; i++)
		{
			Transform tip = Utils.FindChild(transform, "turnItem" + (i + 1));
			BaseRewardItem baseRewardItem = Utils.FindChild(tip, "baseRewardItem").gameObject.AddComponent<BaseRewardItem>();
			// Only x and y are stored; the highlight moves use z 0.
			turnItemPos.Add(new Vector2(tip.position.x, tip.position.y));
			turnItemRewardItemArr.Add(baseRewardItem);
			TweenRotation turnItemFront = Utils.FindChild(tip, "front").gameObject.GetComponent<TweenRotation>();
			TweenRotation turnItemBack = Utils.FindChild(tip, "back").gameObject.GetComponent<TweenRotation>();
			turnItemFront.enabled = false;
			turnItemBack.enabled = false;
			turnItemRewardFrontArr.Add(turnItemFront);
			turnItemRewardBackArr.Add(turnItemBack);

			turnItemDropIdArr.Add(83 + i);
		}
		// Shuffles the cards once at init, so the first show already has a random order.
		updateTurnItemRewardItem();


		GameObject Btn_addScore = Utils.FindChild(this.transform, "Btn_addScore").gameObject;
		UIEventListener.Get(Btn_addScore).onClick = (go) =>
		{
			Proxy.exchangeTipProxy.show(69);
		};

		Txt_taskUpdateTime = Utils.FindChild(this.transform, "Txt_remainTime").gameObject.GetComponent<UILabel>();

		UILabel desc = Utils.FindChild(this.transform, "Txt_remainTime").gameObject.GetComponent<UILabel>();
		// ResetParam / 60 is integer division, so 240 gives 4 and 90 gives 1.
		desc.text = string.Format("任务每{0}小时重置", BaseData.EventTaskBaseMap[10001].ResetParam / 60);

	}



	/// <summary>
	/// Runs init, then refreshes all dynamic content each time the view opens and returns the wheel
	/// to idle, with fronts showing and the highlight at slot 0.
	/// </summary>
	public override void show()
	{
		this.init();

		base.show();

		protocol.CommonFeatureTime doubleElevenTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.DOUBLE_ELEVEN);
		DateTime beginTime = Proxy.timeProxy.getDateTime(doubleElevenTime.beginTime);
		DateTime endTime = Proxy.timeProxy.getDateTime(doubleElevenTime.endTime);
		// Formats each date as year.month.day, with the month and day padded to two digits.
		this.Txt_time.text = string.Format("{0}.{1:D2}.{2:D2}-{3}.{4:D2}.{5:D2}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
		// Shows completed rounds as conNum divided by the per-round ConNum using integer division,
		// over Limit; conNum 7 with ConNum 3 shows 2.
		Txt_task1.text = Proxy.doubleElevenProxy.list[10001].conNum / BaseData.EventTaskBaseMap[10001].ConNum + "/" + BaseData.EventTaskBaseMap[10001].Limit;
		Txt_task2.text = Proxy.doubleElevenProxy.list[10002].conNum / BaseData.EventTaskBaseMap[10002].ConNum + "/" + BaseData.EventTaskBaseMap[10002].Limit;
		Txt_task3.text = Proxy.doubleElevenProxy.list[10003].conNum / BaseData.EventTaskBaseMap[10003].ConNum + "/" + BaseData.EventTaskBaseMap[10003].Limit;
		Txt_task4.text = Proxy.doubleElevenProxy.list[10004].conNum / BaseData.EventTaskBaseMap[10004].ConNum + "/" + BaseData.EventTaskBaseMap[10004].Limit;

		startScrollIndex = -1;
		lastStopIndex = 0;
		bgShow.transform.position = new Vector3(turnItemPos[0].x, turnItemPos[0].y, 0);
		updateScoreNum();
		this.updateTestHeroExchangeStatus();
		this.updateHeroExchangeStatus();
		this.updateDrawNum();
		this.Txt_end.SetActive(false);
		this.Txt_start.SetActive(true);

		for (int i = 0; i < 12; i++)
		{
			turnItemRewardFrontArr[i].gameObject.SetActive(true);
			turnItemRewardBackArr[i].gameObject.SetActive(false);
		}

		DateTime now = Proxy.timeProxy.getNowDateTime();
		// Seconds to the next boundary of a ResetParam*60-second period counted from midnight.
		// With ResetParam 240 the period is 14400; at 05:30:00 the day offset is 19800, 19800 mod
		// 14400 is 5400, and 9000 seconds remain.
		taskUpdateLastTime = BaseData.EventTaskBaseMap[10001].ResetParam * 60 - (now.Hour * 3600 + now.Minute * 60 + now.Second) % (BaseData.EventTaskBaseMap[10001].ResetParam * 60);
		Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));

		doubleElevenHornPanel.show();
	}

	/// <summary>
	/// Shuffles by inserting each id at a random index in 0..Count of a new list. With ids 83, 84,
	/// 85 and picks 0, 0, 1, the lists are [83], then [84,83], then [84,85,83]. Each card then
	/// shows its drop with the ItemNumMin count.
	/// </summary>
	private void updateTurnItemRewardItem()
	{
		System.Random r = new System.Random();
		List<int> turnItemDropIdArr_ = new List<int>();
		foreach (int id in turnItemDropIdArr)
		{
			turnItemDropIdArr_.Insert(r.Next(turnItemDropIdArr_.Count + 1), id);
		}
		turnItemDropIdArr = turnItemDropIdArr_;
		for (int i = 0; i < 12; i++)
		{
			turnItemRewardItemArr[i].updateData(new BaseRewardItemVo((protocol.ITEM_TYPE)BaseData.DropBaseMap[this.turnItemDropIdArr[i]].ItemType, BaseData.DropBaseMap[this.turnItemDropIdArr[i]].ItemId, BaseData.DropBaseMap[this.turnItemDropIdArr[i]].ItemNumMin));
		}
	}

	public void updateScoreNum()
	{
		Txt_scoreNum.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 69).ToString();
	}
	/// <summary>
	/// With -1 it refreshes all six slots by recursion; otherwise it shows either the slot's
	/// exchange button or its exchanged mark, depending on take count against Limit.
	/// </summary>
	public void updateTestHeroExchangeStatus(int index = -1)
	{
		if (index == -1)
		{
			for (int i = 0; i < 6; i++)
			{
				updateTestHeroExchangeStatus(i);
			}
			return;
		}
		// Both are hidden first so the branch below leaves exactly one of them visible.
		Btn_exchangeTestHeroArr[index].SetActive(false);
		Txt_testHeroHadExchangeArr[index].SetActive(false);
		if (Proxy.doubleElevenProxy.list[10005 + index].takeNum >= BaseData.EventTaskBaseMap[10005 + index].Limit)
		{
			Txt_testHeroHadExchangeArr[index].SetActive(true);
		}
		else
		{
			Btn_exchangeTestHeroArr[index].SetActive(true);
		}
	}
	/// <summary>
	/// -1 recurses for 0 and 1 and then matches neither branch below. A hero shows its owned label
	/// if skin 146 or 139 is owned; otherwise it shows the cost background and the button, enabled
	/// only while task 10011's take count is under Limit.
	/// </summary>
	public void updateHeroExchangeStatus(int index = -1)
	{
		if (index == -1)
		{
			for (int i = 0; i < 2; i++)
			{
				updateHeroExchangeStatus(i);
			}
		}
		if (index == 0)
		{
			Txt_exchangeHadOwn1.gameObject.SetActive(false);
			this.Img_needMoneyBg1.SetActive(false);
			if (Model.userVo.isSkinBuy(146))
			{
				Txt_exchangeHadOwn1.gameObject.SetActive(true);
			}
			else
			{
				this.Img_needMoneyBg1.SetActive(true);
				// These children are looked up again on each refresh, since they are not stored in
				// fields.
				GameObject Txt_exchange = Utils.FindChild(Btn_exchangeHero1.transform, "Txt_exchange").gameObject;
				GameObject Txt_hadExchange = Utils.FindChild(Btn_exchangeHero1.transform, "Txt_hadExchange").gameObject;
				UIButton component = Btn_exchangeHero1.GetComponent<UIButton>();
				Txt_exchange.SetActive(false);
				Txt_hadExchange.SetActive(false);
				component.isEnabled = false;
				if (Proxy.doubleElevenProxy.list[10011].takeNum >= BaseData.EventTaskBaseMap[10011].Limit)
				{
					Txt_hadExchange.SetActive(true);
				}
				else
				{
					Txt_exchange.SetActive(true);
					component.isEnabled = true;
				}
			}
		}
		else if (index == 1)
		{
			Txt_exchangeHadOwn2.gameObject.SetActive(false);
			this.Img_needMoneyBg2.SetActive(false);
			if (Model.userVo.isSkinBuy(139))
			{
				Txt_exchangeHadOwn2.gameObject.SetActive(true);
			}
			else
			{
				this.Img_needMoneyBg2.SetActive(true);
				GameObject Txt_exchange = Utils.FindChild(Btn_exchangeHero2.transform, "Txt_exchange").gameObject;
				GameObject Txt_hadExchange = Utils.FindChild(Btn_exchangeHero2.transform, "Txt_hadExchange").gameObject;
				UIButton component = Btn_exchangeHero2.GetComponent<UIButton>();
				Txt_exchange.SetActive(false);
				Txt_hadExchange.SetActive(false);
				component.isEnabled = false;
				if (Proxy.doubleElevenProxy.list[10011].takeNum >= BaseData.EventTaskBaseMap[10011].Limit)
				{
					Txt_hadExchange.SetActive(true);
				}
				else
				{
					Txt_exchange.SetActive(true);
					component.isEnabled = true;
				}
			}
		}
	}

	public void updateDrawNum()
	{
		Txt_drawNum.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 70) + "次";
	}

	/// <summary>
	/// Moves the highlight every 0.05 s, first from lastStopIndex to 11 and then in endless laps of
	/// 0..11, recording startScrollIndex so that onBtnShowList can continue from the current slot.
	/// </summary>
	IEnumerator onBtnShowRepeat()
	{
		for (int i = lastStopIndex; i < 12; i++)
		{
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
			this.startScrollIndex = i;
			yield return new WaitForSeconds(0.05f);
		}

		while (true)
		{
			for (int i = 0; i < 12; i++)
			{
				bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
				this.startScrollIndex = i;
				yield return new WaitForSeconds(0.05f);
			}
		}
	}

	/// <summary>
	/// Brings the highlight to a stop on stopIndex. It finishes the current lap from
	/// startScrollIndex+1, runs one full lap, steps through 0..slowIndex at 0.05 s, then takes
	/// slowNum steps with growing delays.
	/// </summary>
	public IEnumerator onBtnShowList(int stopIndex)
	{
		lastStopIndex = stopIndex;
		bgShow.gameObject.SetActive(true);
		float time = 0.05f;
		// The integer Range excludes its maximum, so slowNum is 9, 10 or 11.
		int slowNum = UnityEngine.Random.Range(9, 12);
		// Wrapping keeps slowIndex in 0..11, and slowIndex + slowNum equals stopIndex modulo 12.
		// For stopIndex 3 and slowNum 10 this gives -7, then 5, and the slow steps visit 6..11 and
		// 0..3.
		int slowIndex = stopIndex - slowNum;
		if (slowIndex < 0)
		{
			slowIndex += 12;
		}
		for (int j = 0; j < 2; j++)
		{
			for (int i = j == 0 ? this.startScrollIndex + 1 : 0; i < 12; i++)
			{
				bgShow.gameObject.transform.position = new Vector3(turnItemPos[i].x, turnItemPos[i].y, 0);
				yield return new WaitForSeconds(time);
			}
		}
		int i2;
		for (i2 = 0; i2 <= slowIndex; i2++)
		{
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i2].x, turnItemPos[i2].y, 0);
			yield return new WaitForSeconds(time);
		}
		// The delay grows by 1.12/slowNum per step. For slowNum 10 the first wait is 0.304 s and
		// the ninth is 1.2 s; the final step has no wait, so the result shows at once.
		time = 0.08f + (1.12f / slowNum);
		int slowStep = 0;
		while (slowStep < slowNum)
		{
			// i2 starts at slowIndex+1 and can run past 11, so it wraps back to the start of the
			// ring.
			if (i2 >= 12)
			{
				i2 -= 12;
			}
			bgShow.gameObject.transform.position = new Vector3(turnItemPos[i2].x, turnItemPos[i2].y, 0);
			slowStep++;
			i2++;
			time += (1.12f / slowNum);
			if (slowStep != slowNum)
			{
				yield return new WaitForSeconds(time);
			}
		}
		// Restores the idle state so the next press reshuffles, refreshes the score, then opens
		// the reward tip after 0.1 s.
		this.Txt_start.SetActive(true);
		this.Txt_end.SetActive(false);
		Btn_draw.isEnabled = true;

		updateScoreNum();
		yield return new WaitForSeconds(0.1f);
		Proxy.rewardTipProxy.show();
	}

	/// <summary>
	/// Destroys the object instead of deactivating it, so the lists and isInit do not carry over to
	/// the next show.
	/// </summary>
	public override void hide()
	{
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Registers onTiming only while the view is enabled; OnDisable removes it again.
	/// </summary>
	void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming), 0);
	}
	
	void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing, new VelvitroEvent(onTiming));
	}
	
	/// <summary>
	/// Each timing event takes one second off the countdown; at zero or below it computes the next
	/// period and requests fresh event data.
	/// </summary>
	void onTiming(GameEventArgs e)
	{
		if (taskUpdateLastTime <= 0)
		{
			DateTime now = Proxy.timeProxy.getNowDateTime();
			taskUpdateLastTime = BaseData.EventTaskBaseMap[10001].ResetParam * 60 - (now.Hour * 3600 + now.Minute * 60 + now.Second) % (BaseData.EventTaskBaseMap[10001].ResetParam * 60);
			new EventDataInfoRqst(protocol.FEATURE_TIME_KEY.DOUBLE_ELEVEN).send();
		}
		else
		{
			taskUpdateLastTime--;
		}
		Txt_taskUpdateTime.text = string.Format("{0}", Proxy.timeProxy.getTimeRemain(taskUpdateLastTime));
	}

	UILabel Txt_taskUpdateTime;
}
