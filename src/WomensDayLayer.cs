/*
 * Runs an egg-smashing draw screen for the WOMEN_S_DAY feature: init binds the UI once, and show
 * fills the labels and deals rewards to six egg slots. The draw button shuffles the eggs with
 * tweens, and clicking an egg spends item 120 and sends an EventDrawRqst. The public showEggAward,
 * resetEggAwardAfterDraw and playEggBreakEffect methods place the drawn reward on the slot
 * recorded in nDrawIndex. The egg lists are parallel, indexed by slot 0–5, and must all be filled
 * by init before any other method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using protocol;

public class WomensDayLayer : UIBaseView
{
	/// <summary>
	/// Guards init so listeners and AddComponent calls happen only on the first show; a second run
	/// would add duplicate components and list entries.
	/// </summary>
	private bool isInit = false;
	public LimitActivityCommonNoticBarPanel WomensDayHornPanel;
	private LimitActivityCommonExchangePanel WomensDayExchangePanel;
	private UILabel Txt_task1, Txt_task2;
	private GameObject Img_eggBg;
	/// <summary>
	/// These lists are parallel and indexed by slot 0–5: the normal egg is clickable, the Alpha egg
	/// is a translucent egg with its reward showing, and the Break egg is the smashed one.
	/// </summary>
	private List<UIButton> Img_eggNormalArr = new List<UIButton>();
	private List<GameObject> Img_eggNormalAlphaArr = new List<GameObject>();
	private List<GameObject> Img_eggBreakArr = new List<GameObject>();
	private GameObject Btn_AwardReview, Btn_draw;
	private UILabel Txt_propNum, Txt_charmNum, Txt_breakTip;
	private List<TweenPosition> EggTweenPosArr = new List<TweenPosition>();
	/// <summary>
	/// Home position of each egg slot, taken from its local position at init (z is dropped);
	/// shuffle targets are chosen only from these six points.
	/// </summary>
	private List<Vector2> EggPosArr = new List<Vector2>();
	private List<CommonItem> rewardItemVoArr = new List<CommonItem>();
	/// <summary>
	/// nDrawIndex is -1 until an egg is clicked and then holds the chosen slot; it is never reset
	/// here, so it persists across later show calls. nDrawNeedNum is the count of item 120 that one
	/// draw costs.
	/// </summary>
	private int nDrawIndex = -1, nDrawNeedNum;
	private UISpriteAnimation Effect_hammer, Effect_open, Effect_Break, Effect_Egg;
	/// <summary>
	/// RewardItem widgets on the Alpha egg and the Break egg of each slot; both are filled with the
	/// same reward.
	/// </summary>
	private List<RewardItem> rewardItemArr = new List<RewardItem>(), breakRewardItemArr = new List<RewardItem>();

	private void init()
	{
		if (isInit)
		{
			return;
		}

		isInit = true;

		GameObject Btn_close = Utils.FindChild(transform, "Btn_close").gameObject;
		UIEventListener.Get(Btn_close).onClick = delegate(GameObject go)
		{
			// Closing hides through the proxy and then destroys the whole layer, so reopening
			// builds a fresh instance that runs init again.
			Proxy.womensDayProxy.hide();
			GameObject.Destroy(gameObject);
		};

		WomensDayHornPanel = Utils.FindChild(transform, "WomensDayHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

		UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc1");
		Txt_taskDesc1.text = BaseData.EventTaskBaseMap[29001].dsc;
		UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel>(transform, "Txt_taskDesc2");
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap[29002].dsc;
		Txt_task1 = Utils.FindChildByType<UILabel>(Txt_taskDesc1.transform, "Txt_task1");
		Txt_task2 = Utils.FindChildByType<UILabel>(Txt_taskDesc2.transform, "Txt_task2");
		Txt_breakTip = Utils.FindChildByType<UILabel>(transform, "Txt_breakTip");

		WomensDayExchangePanel = Utils.FindChild(transform, "WomensDayExchangePanel").gameObject.AddComponent<LimitActivityCommonExchangePanel>();
		WomensDayExchangePanel.ExchangeTaskId = 29003;
		WomensDayExchangePanel.CurActivty = FEATURE_TIME_KEY.WOMEN_S_DAY;
		WomensDayExchangePanel.NeedPropItemId = BaseData.EventTaskBaseMap[WomensDayExchangePanel.ExchangeTaskId].MonId;
		// The exchange count is the number of comma-separated entries in GiftId: for "a,b,c" it is
		// 3.
		WomensDayExchangePanel.ExchangeNum = BaseData.EventTaskBaseMap[WomensDayExchangePanel.ExchangeTaskId].GiftId.Split(',').Length;
		WomensDayExchangePanel.NeedItemNum = BaseData.EventTaskBaseMap[WomensDayExchangePanel.ExchangeTaskId].MonNum;

		Img_eggBg = Utils.FindChild(transform, "Img_eggBg").gameObject;
		Btn_AwardReview = Utils.FindChild(transform, "Btn_AwardReview").gameObject;
		UIEventListener.Get(Btn_AwardReview).onClick = delegate(GameObject go)
		{
			WomensDayExchangePanel.show();
		};

		Btn_draw = Utils.FindChild(transform, "Btn_draw").gameObject;
		UIEventListener.Get(Btn_draw).onClick = delegate(GameObject go)
		{
			// Resets every slot to a plain, disabled egg so none can be clicked while the shuffle
			// tweens are running.
			for (int i = 0; i < 6; i++)
			{
				Img_eggNormalAlphaArr[i].SetActive(false);
				Img_eggBreakArr[i].SetActive(false);
				Img_eggNormalArr[i].gameObject.SetActive(true);
				Img_eggNormalArr[i].isEnabled = false;
			}
			runEggAct(delegate ()
			{
				// Runs when the shuffle ends; runEggAct calls this inside its per-egg loop, so it
				// may run once for each tween, and it only re-enables the buttons.
				for (int i = 0; i < 6; i++)
				{
					Img_eggNormalArr[i].isEnabled = true;
				}
				Txt_breakTip.gameObject.SetActive(true);
			});
		};
		Txt_propNum = Utils.FindChildByType<UILabel>(transform, "Txt_propNum");
		GameObject Btn_addPropNum = Utils.FindChild(transform, "Btn_addPropNum").gameObject;
		UIEventListener.Get(Btn_addPropNum).onClick = delegate(GameObject go)
		{
			Proxy.exchangeTipProxy.show(120);
		};
		// Takes the third comma field of the first semicolon group in the event's Item string: for
		// "x,y,5;..." the cost is 5. Parsing throws if that field is missing or not a number.
		nDrawNeedNum = int.Parse(BaseData.EventTypeBaseMap[29].Item.Split(';')[0].Split(',')[2]);
		Txt_charmNum = Utils.FindChildByType<UILabel>(transform, "Txt_charmNum");

		// The reward pool is every drop row of Type 29, using ItemNumMin as the shown amount;
		// showEggAward deals from this pool.
		foreach (var kv in BaseData.DropBaseMap)
		{
			if (kv.Value.Type == 29)
			{
				CommonItem item = new CommonItem();
				item.ItemType = (ITEM_TYPE) kv.Value.ItemType;
				item.ItemId = kv.Value.ItemId;
				item.ItemNum = kv.Value.ItemNumMin;
				rewardItemVoArr.Add(item);
			}
		}

		for (int i = 0; i < 6; i++)
		{
			GameObject Img_eggBg = Utils.FindChild(this.Img_eggBg.transform, "Img_eggBg" + (i + 1)).gameObject;
			Img_eggNormalArr.Add(Utils.FindChildByType<UIButton>(Img_eggBg.transform, "Img_eggNormal"));
			// Copies the loop variable because a C# for loop shares one variable across
			// iterations; without the copy every click handler would see 6.
			int index = i;
			UIEventListener.Get(Img_eggNormalArr[i].gameObject).onClick = delegate(GameObject go)
			{
				// Stops here if the player lacks nDrawNeedNum of item 120. Otherwise it records
				// the slot, sends the draw request, and disables all eggs so no second request can
				// go out before the result arrives.
				if (!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM, 120, nDrawNeedNum, true))
				{
					return;
				}

				nDrawIndex = index;
				new EventDrawRqst(FEATURE_TIME_KEY.WOMEN_S_DAY, false, 0, 0).send();
				Txt_breakTip.gameObject.SetActive(false);
				for (int j = 0; j < Img_eggNormalArr.Count; j++)
				{
					Img_eggNormalArr[j].isEnabled = false;
				}
			};
			Img_eggNormalAlphaArr.Add(Utils.FindChild(Img_eggBg.transform, "Img_eggNormalAlpha").gameObject);
			Img_eggBreakArr.Add(Utils.FindChild(Img_eggBg.transform, "Img_eggBreak").gameObject);
			EggTweenPosArr.Add(Img_eggBg.GetComponent<TweenPosition>());
			EggPosArr.Add(Img_eggBg.transform.localPosition);

			// Each slot's reward widgets are found as "rewardItem" children under its Alpha and
			// Break eggs.
			rewardItemArr.Add(Utils.FindChild(Img_eggNormalAlphaArr[i].transform, "rewardItem").gameObject.AddComponent<RewardItem>());
			breakRewardItemArr.Add(Utils.FindChild(Img_eggBreakArr[i].transform, "rewardItem").gameObject.AddComponent<RewardItem>());
		}
		Effect_hammer = Utils.FindChildByType<UISpriteAnimation>(this.Img_eggBg.transform, "Effect_hammer");
		// The four effects are shared by all slots and start hidden; playEggBreakEffect moves them
		// onto the opened egg each time.
		Effect_hammer.gameObject.SetActive(false);
		Effect_open = Utils.FindChildByType<UISpriteAnimation>(this.Img_eggBg.transform, "Effect_open");
		Effect_open.gameObject.SetActive(false);
		Effect_Break = Utils.FindChildByType<UISpriteAnimation>(this.Img_eggBg.transform, "Effect_Break");
		Effect_Break.gameObject.SetActive(false);
		Effect_Egg = Utils.FindChildByType<UISpriteAnimation>(this.Img_eggBg.transform, "Effect_Egg");
		Effect_Egg.gameObject.SetActive(false);

		GameObject Btn_probability = Utils.FindChild(transform, "Btn_probability").gameObject;
		UIEventListener.Get(Btn_probability).onClick = delegate(GameObject go)
		{
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.womensDayProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
	}

	public override void show()
	{
		init();
		base.show();

		// Dates are shown as month.day pairs: a feature running from March 1 to March 8 reads
		// "03.01-03.08".
		CommonFeatureTime info = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.WOMEN_S_DAY);
		DateTime timeBegin = Proxy.timeProxy.getDateTime(info.beginTime);
		DateTime timeEnd = Proxy.timeProxy.getDateTime(info.endTime);
		UILabel Txt_time = Utils.FindChildByType<UILabel>(transform, "Txt_time");
		Txt_time.text = string.Format("{0:00}.{1:00}-{2:00}.{3:00}", timeBegin.Month, timeBegin.Day, timeEnd.Month, timeEnd.Day);
		// Progress is the integer quotient of the counter and the task's ConNum step: conNum 7
		// with ConNum 3 shows 2, followed by "/" and the task Limit.
		Txt_task1.text = (Proxy.womensDayProxy.list[29001].conNum/BaseData.EventTaskBaseMap[29001].ConNum) + "/" + BaseData.EventTaskBaseMap[29001].Limit;
		Txt_task2.text = (Proxy.womensDayProxy.list[29002].conNum/BaseData.EventTaskBaseMap[29002].ConNum) + "/" + BaseData.EventTaskBaseMap[29002].Limit;
		Txt_breakTip.gameObject.SetActive(false);
		showEggAward();
		updateGetAwardRed();
		updatePropNum();
		updateCharmNum();
		WomensDayExchangePanel.hide();
		WomensDayHornPanel.show(FEATURE_TIME_KEY.WOMEN_S_DAY);
	}

	public void updatePropNum()
	{
		Txt_propNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 120) + "/" + nDrawNeedNum;
	}

	public void updateCharmNum()
	{
		Txt_charmNum.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 121) + "/" + BaseData.EventTaskBaseMap[29003].MonNum;
	}

	public void updateGetAwardRed()
	{
		// The red dot appears only when the player holds at least MonNum of item 121 for task
		// 29003, but the button label changes as soon as one item 121 is held.
		Utils.FindChild(Btn_AwardReview.transform, "Img_red").gameObject.SetActive(Model.userVo.getItemValue(ITEM_TYPE.ITEM, 121) >= BaseData.EventTaskBaseMap[29003].MonNum);
		Utils.FindChildByType<UILabel>(Btn_AwardReview.transform, "Label").text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 121) >= 1 ? "领取奖励" : "查看奖励";
	}

	public void showEggAward(CommonItem rewardItemVo = null)
	{
		// Works on a copy so the dealing below can remove entries without emptying
		// rewardItemVoArr.
		List<CommonItem> tempArr = new List<CommonItem>();
		for (int i = 0; i < rewardItemVoArr.Count; i++)
		{
			tempArr.Add(rewardItemVoArr[i]);
		}
		// Removes just the first pool entry equal to the drawn reward in type, id and amount, so
		// other eggs cannot show a copy of it.
		if (nDrawIndex != -1 && rewardItemVo != null)
		{
			for (int i = 0; i < tempArr.Count; i++)
			{
				if (tempArr[i].ItemType == rewardItemVo.ItemType && tempArr[i].ItemId == rewardItemVo.ItemId && tempArr[i].ItemNum == rewardItemVo.ItemNum)
				{
					tempArr.RemoveAt(i);
					break;
				}
			}
		}
		// The drawn slot shows the broken egg with the given reward; every other slot shows a
		// translucent egg with a random pool entry. Picks are made without replacement, so the
		// pool must hold at least as many entries as there are undrawn slots.
		for (int i = 0; i < 6; i++)
		{
			Img_eggNormalArr[i].gameObject.SetActive(false);
			Img_eggBreakArr[i].SetActive(false);
			Img_eggNormalAlphaArr[i].SetActive(false);
			if (i == nDrawIndex)
			{
				Img_eggBreakArr[i].SetActive(true);
				rewardItemArr[i].updateData(new RewardItemVo(rewardItemVo));
				breakRewardItemArr[i].updateData(new RewardItemVo(rewardItemVo));
			}
			else
			{
				Img_eggNormalAlphaArr[i].SetActive(true);
				Img_eggNormalArr[i].gameObject.SetActive(false);
				Img_eggNormalAlphaArr[i].SetActive(true);
				Img_eggBreakArr[i].SetActive(false);
				int randomIndex = UnityEngine.Random.Range(0, tempArr.Count);
				rewardItemArr[i].updateData(new RewardItemVo(tempArr[randomIndex]));
				breakRewardItemArr[i].updateData(new RewardItemVo(tempArr[randomIndex]));
				tempArr.RemoveAt(randomIndex);
			}
		}
	}

	public void resetEggAwardAfterDraw(CommonItem rewardItemVo)
	{
		List<CommonItem> tempArr = new List<CommonItem>();
		for (int i = 0; i < rewardItemVoArr.Count; i++)
		{
			tempArr.Add(rewardItemVoArr[i]);
		}
		for (int i = 0; i < tempArr.Count; i++)
		{
			if (tempArr[i].ItemType == rewardItemVo.ItemType && tempArr[i].ItemId == rewardItemVo.ItemId && tempArr[i].ItemNum == rewardItemVo.ItemNum)
			{
				tempArr.RemoveAt(i);
				break;
			}
		}
		// Only the drawn slot changes: it switches to the translucent egg and shows the drawn
		// reward, and the other five slots keep whatever they already show.
		for (int i = 0; i < 6; i++)
		{
			if (i == nDrawIndex)
			{
				Img_eggNormalArr[i].gameObject.SetActive(false);
				Img_eggBreakArr[i].SetActive(false);
				Img_eggNormalAlphaArr[i].SetActive(true);
				rewardItemArr[i].updateData(new RewardItemVo(rewardItemVo));
				breakRewardItemArr[i].updateData(new RewardItemVo(rewardItemVo));
				break;
			}
		}
	}

	private void runEggAct(Utils.CallFunc callFunc)
	{
		// Cancels running coroutines first, including any earlier shuffle or break-effect timers,
		// so two shuffles never drive the same tweens at once.
		StopAllCoroutines();
		float delayTime = 0.15f;
		int runCnt = 10;
		for (int i = 0; i < runCnt; i++)
		{
			int index = i;
			// Schedules 10 steps 0.15 s apart (at 0, 0.15, … 1.35 s), and each step tweens every
			// egg over 0.15 s.
			StartCoroutine(Utils.callFuncAfterDelayTime(i * delayTime,
				new Utils.CallFunc(()=>
				{
					for (int j = 0; j < EggTweenPosArr.Count; j++)
					{
						// Each step starts from where the previous step aimed, so the eggs move in
						// one continuous chain.
						EggTweenPosArr[j].from = EggTweenPosArr[j].to;
						if (index == runCnt - 1)
						{
							// The last step (index 9) sends each egg back to its own home
							// position, so each slot ends where init found it.
							EggTweenPosArr[j].to = EggPosArr[j];
							if (callFunc != null)
							{
								callFunc();
							}
						}
						else
						{
							EggTweenPosArr[j].to = EggPosArr[UnityEngine.Random.Range(0, 6)];
							// Re-rolls until the target differs from the start point, so every egg
							// moves on every step.
							while (EggTweenPosArr[j].from == EggTweenPosArr[j].to)
							{
								EggTweenPosArr[j].to = EggPosArr[UnityEngine.Random.Range(0, 6)];
							}
						}
						EggTweenPosArr[j].duration = delayTime;
						// Rewinds the tween to its start so PlayForward runs the new from/to leg
						// from the beginning.
						EggTweenPosArr[j].tweenFactor = 0f;
						EggTweenPosArr[j].PlayForward();
					}
				})
				)
			);
		}
	}

	public void playEggBreakEffect(Utils.CallFunc callFunc)
	{
		// Captures the slot now so the delayed lambdas use the egg that was smashed even if
		// nDrawIndex changes later. nDrawIndex must be 0–5 here.
		int openIndex = nDrawIndex;
		Img_eggBreakArr[openIndex].SetActive(false);
		Img_eggNormalAlphaArr[openIndex].SetActive(false);
		Img_eggNormalArr[openIndex].gameObject.SetActive(true);
		// Timeline from the call: the hammer plays at 0–0.3 s, the open effect at 0.25–0.35 s, and
		// at 0.3 s the egg is hidden and the egg effect plays. The break effect starts at 0.4 s,
		// and at 0.6 s both are hidden and callFunc runs. The offsets put each effect above the
		// egg's home position.
		Effect_hammer.transform.localPosition = new Vector2(EggPosArr[openIndex].x + 60, EggPosArr[openIndex].y + 181.5f);
		Effect_hammer.gameObject.SetActive(true);
		Effect_hammer.ResetToBeginning();
		Effect_hammer.Play();
		StartCoroutine(Utils.callFuncAfterDelayTime(0.3f,
			new Utils.CallFunc(()=>
			{
				Effect_hammer.gameObject.SetActive(false);
			})
			)
		);
		StartCoroutine(Utils.callFuncAfterDelayTime(0.25f,
			new Utils.CallFunc(()=>
			{
				Effect_open.transform.localPosition = new Vector2(EggPosArr[openIndex].x, EggPosArr[openIndex].y + 145);
				Effect_open.gameObject.SetActive(true);
				Effect_open.ResetToBeginning();
				Effect_open.Play();
				StartCoroutine(Utils.callFuncAfterDelayTime(0.1f,
					new Utils.CallFunc(()=>
					{
						Effect_open.gameObject.SetActive(false);
					})
					)
				);
			})
			)
		);
		StartCoroutine(Utils.callFuncAfterDelayTime(0.3f,
			new Utils.CallFunc(()=>
			{
				Img_eggNormalArr[openIndex].gameObject.SetActive(false);
				Effect_Egg.transform.localPosition = new Vector2(EggPosArr[openIndex].x, EggPosArr[openIndex].y + 113.5f);
				Effect_Egg.gameObject.SetActive(true);
				Effect_Egg.ResetToBeginning();
				Effect_Egg.Play();
				StartCoroutine(Utils.callFuncAfterDelayTime(0.3f,
					new Utils.CallFunc(()=>
					{
						Effect_Egg.gameObject.SetActive(false);
						Effect_Break.gameObject.SetActive(false);
						if (callFunc != null)
						{
							callFunc();
						}
					})
					)
				);
				StartCoroutine(Utils.callFuncAfterDelayTime(0.1f,
					new Utils.CallFunc(()=>
					{
						Effect_Break.transform.localPosition = new Vector2(EggPosArr[openIndex].x, EggPosArr[openIndex].y + 75);
						Effect_Break.gameObject.SetActive(true);
						Effect_Break.ResetToBeginning();
						Effect_Break.Play();
					})
					)
				);
			})
			)
		);
	}
}
