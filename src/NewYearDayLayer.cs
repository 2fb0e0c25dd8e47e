/*
 * Runs the New Year event screen, which switches between a task view and an egg-smashing view.
 * init runs once and looks up every child widget, then wires the buttons; show fills in the event
 * dates, task progress, item counts and charm hearts, then opens the task view. Clicking an egg
 * checks item 91 against nDrawNeedNum, stores the egg in nDrawIndex and sends EventDrawRqst.
 * showEggAward and playEggBreakEffect both read nDrawIndex, so an egg click has to set it before
 * either runs. Btn_draw hides the bottom buttons and shuffles the intact eggs with runEggAct, then
 * makes them clickable again.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/**新春活动主界面*/
public class NewYearDayLayer : UIBaseView
{
	/// <summary>
	/// Guards init so it runs only once per instance, because init adds components with
	/// AddComponent and a second run would add duplicates.
	/// </summary>
	private bool isInit = false;

	//活动公告板
	public LimitActivityCommonNoticBarPanel NewYearDayHornPanel;
	//奖励预览面板
	private NewYearDayExchangePanel newYearDayExchangePanel;
	//两个任务的文本内容
	private UILabel Txt_task1;
	private UILabel Txt_task2;
	//界面切换
	private GameObject Img_taskBg;
	private GameObject Img_eggBg;
	private GameObject Img_propNum2Bg;
	//砸蛋前显示大的奖励预览  砸蛋后显示两个按钮
	private GameObject Btn_AwardReview;
	private GameObject Btn_draw;
	private GameObject Btn_returnTask;
	private GameObject Btn_wantBreakEgg;
	private UILabel Txt_propNum1;
	private UILabel Txt_propNum2;
	//魅力值
	private UILabel Txt_charmNum;
	//进度条
	private List<UISprite> Img_heartArr = new List<UISprite>();
	//蛋的按钮
	private List<UIButton> Img_eggNormalArr = new List<UIButton>();
	private List<GameObject> Img_eggNormalAlphaArr = new List<GameObject>();
	private List<GameObject> Img_eggBreakArr = new List<GameObject>();
	private List<TweenPosition> EggTweenPosArr = new List<TweenPosition>();
	/// <summary>
	/// The original local position of each egg, indexed 0–5 like the other egg lists; runEggAct
	/// moves eggs between these points and returns each egg to its own point at the end.
	/// </summary>
	private List<Vector2> EggPosArr = new List<Vector2>();
	/// <summary>
	/// Holds every DropBaseMap entry of Type 16, using ItemNumMin as the quantity; showEggAward
	/// picks the rewards it displays from this pool.
	/// </summary>
	private List<CommonItem> rewardItemVoArr = new List<CommonItem>();
	//彩蛋里的奖励物品
	private List<RewardItem> rewardItemArr = new List<RewardItem>();
	//砸蛋后的奖励
	private List<RewardItem> breakRewardItemArr = new List<RewardItem>();
	//砸蛋的动效
	private UISpriteAnimation Effect_hammer;
	//选择的蛋的下标
	private int nDrawIndex = -1;
	/// <summary>
	/// These effects start hidden, and playEggBreakEffect places them at offsets from the chosen
	/// egg.
	/// </summary>
	private UISpriteAnimation Effect_open;
	private UISpriteAnimation Effect_Break;
	private UISpriteAnimation Effect_Egg;
	//右下角特效
	private DataDynamic addGrid;
	//砸蛋需求
	private int nDrawNeedNum;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		GameObject Btn_close = Utils.FindChild(transform,"Btn_close").gameObject;
		UIEventListener.Get(Btn_close).onClick = delegate(GameObject go) {
			Proxy.newYearDayProxy.hide();
		};

		//获取活动公告板
		NewYearDayHornPanel = Utils.FindChild(transform,"NewYearDayHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();

		//获取两个任务 文本框的容器
		UILabel Txt_taskDesc1 = Utils.FindChildByType<UILabel>(base.transform,"Txt_taskDesc1");
		UILabel Txt_taskDesc2 = Utils.FindChildByType<UILabel>(base.transform,"Txt_taskDesc2");
		//设置对应的文本内容
		Txt_taskDesc1.text = BaseData.EventTaskBaseMap[16001].dsc;
		Txt_taskDesc2.text = BaseData.EventTaskBaseMap[16002].dsc;
		//初始化对应的两个任务文本
		Txt_task1 = Utils.FindChildByType<UILabel>(Txt_taskDesc1.transform,"Txt_task1");
		Txt_task2 = Utils.FindChildByType<UILabel>(Txt_taskDesc2.transform,"Txt_task2");
		//获取砸蛋奖励预览mediator
		newYearDayExchangePanel = Utils.FindChild(transform,"newYearDayExchangePanel").gameObject.AddComponent<NewYearDayExchangePanel>();
		//初始化任务背景图片 砸蛋背景 砸蛋数量图标
		Img_taskBg = Utils.FindChild(transform, "Img_taskBg").gameObject;
		Img_eggBg = Utils.FindChild(transform, "Img_eggBg").gameObject;
		Img_propNum2Bg = Utils.FindChild(transform, "Img_propNum2Bg").gameObject;

		//砸蛋前的奖励预览
		Btn_AwardReview = Utils.FindChild(transform, "Btn_AwardReview").gameObject;
		UIEventListener.Get(Btn_AwardReview).onClick = delegate(GameObject go) {
			newYearDayExchangePanel.show();
		};

		//砸蛋后获取下一批奖励奖励
		Btn_draw = Utils.FindChild(transform, "Btn_draw").gameObject;
		// While the shuffle plays, all six intact eggs are shown but disabled so they can't be
		// clicked; the runEggAct callback enables them again.
		UIEventListener.Get(Btn_draw).onClick = delegate(GameObject go) {
			showDownBtn(false);
			for (var i = 0; i < 6; i++)
			{
				Img_eggNormalAlphaArr[i].SetActive(false);
				Img_eggBreakArr[i].SetActive(false);
				Img_eggNormalArr[i].gameObject.SetActive(true);
				Img_eggNormalArr[i].isEnabled = false;
			}
			runEggAct(delegate() {
				for (int i = 0; i < 6; i++)
				{
					Img_eggNormalArr[i].isEnabled = true;
				}
			});
		};

		//砸蛋后返回任务界面
		Btn_returnTask = Utils.FindChild(transform, "Btn_returnTask").gameObject;
		UIEventListener.Get(Btn_returnTask).onClick = delegate(GameObject go) {
			//砸蛋前显示任务
			showTaskOrEggBg(1);
		};

		
		//参与道具
		Txt_propNum1 = Utils.FindChildByType<UILabel>(base.transform,"Txt_propNum1");
		//参与道具1
		Txt_propNum2 = Utils.FindChildByType<UILabel>(base.transform,"Txt_propNum2");
		//前往充值1
		GameObject Btn_addPropNum1 = Utils.FindChild(transform, "Btn_addPropNum1").gameObject;
		// Both add buttons open the same exchange tip for item 91.
		UIEventListener.Get(Btn_addPropNum1).onClick = delegate(GameObject go) {
			Proxy.exchangeTipProxy.show(91);
		};
		//前往充值2
		GameObject Btn_addPropNum2 = Utils.FindChild(transform, "Btn_addPropNum2").gameObject;
		UIEventListener.Get(Btn_addPropNum2).onClick = delegate(GameObject go) {
			Proxy.exchangeTipProxy.show(91);
		};
		//砸蛋门票数量
		nDrawNeedNum = int.Parse(BaseData.EventTypeBaseMap[16].Item.Split(';')[0].Split(',')[2]);
		//魅力值文本
		Txt_charmNum = Utils.FindChildByType<UILabel>(base.transform,"Txt_charmNum");


		//初始化进度条
		for (int i = 0; i < 4; i++)
		{
			// Hearts Img_heart1..4 are added in order, so index i is quarter i of the charm bar
			// used by updateCharmNum.
			Img_heartArr.Add(Utils.FindChildByType<UISprite>(base.transform, "Img_heart"+(i+1)));
		}


		//砸蛋后显示要砸蛋的按钮
		Btn_wantBreakEgg = Utils.FindChild(transform, "Btn_wantBreakEgg").gameObject;
		UIEventListener.Get(Btn_wantBreakEgg).onClick = delegate(GameObject go) {
			//砸蛋后显示要砸蛋的界面
			showTaskOrEggBg(2);
		};

		// Rewards are added in the order the map enumerates its entries.
		foreach(KeyValuePair<int, DropBaseVo> kv in BaseData.DropBaseMap)
		{
			if (kv.Value.Type == 16)
			{
				CommonItem item = new CommonItem();
				item.ItemType = (ITEM_TYPE)kv.Value.ItemType;
				item.ItemId = kv.Value.ItemId;
				item.ItemNum = kv.Value.ItemNumMin;
				rewardItemVoArr.Add(item);
				
			}
		}


		//添加对应的点击事件
		for (int i = 0; i < 6; i++)
		{
			Transform egg = Utils.FindChild(Img_eggBg.transform, "Img_eggBg" + (i + 1));
			//初始化彩蛋按钮
			Img_eggNormalArr.Add(Utils.FindChildByType<UIButton>(egg,"Img_eggNormal"));
			// Copies i into index so each click delegate keeps its own egg number, because the for
			// loop's i is one shared variable.
			int index = i;
			UIEventListener.Get(Img_eggNormalArr[i].gameObject).onClick = delegate(GameObject go) {
				// If costItemEnough reports that the player lacks nDrawNeedNum of item 91, the
				// click sends no request and leaves nDrawIndex unchanged.
				if(!Proxy.userProxy.costItemEnough(ITEM_TYPE.ITEM,91,nDrawNeedNum,true))
				{
					return;
				}
				nDrawIndex = index;
				new EventDrawRqst(FEATURE_TIME_KEY.NEW_YEAR,false,0,0).send();
			};
			//初始化砸蛋后奖励的阴影
			Img_eggNormalAlphaArr.Add(Utils.FindChild(egg, "Img_eggNormalAlpha").gameObject);
			//初始化砸蛋后物品奖励
			Img_eggBreakArr.Add(Utils.FindChild(egg, "Img_eggBreak").gameObject);
			//初始化添加动效
			EggTweenPosArr.Add(egg.GetComponent<TweenPosition>());
			//初始化位置
			EggPosArr.Add((Vector2)egg.transform.localPosition);
			//初始化砸蛋后奖励
			rewardItemArr.Add(Utils.FindChild(Img_eggNormalAlphaArr[i].transform,"rewardItem").gameObject.AddComponent<RewardItem>());
			// Each egg has two RewardItem components, one under its unbroken shadow object and one
			// under its broken object, and showEggAward always gives both the same data.
			breakRewardItemArr.Add(Utils.FindChild(Img_eggBreakArr[i].transform,"rewardItem").gameObject.AddComponent<RewardItem>());
		}
		//砸蛋动画1
		Effect_hammer = Utils.FindChildByType<UISpriteAnimation>(Img_eggBg.transform, "Effect_hammer");
		Effect_hammer.gameObject.SetActive(false);
		//砸蛋动画2
		Effect_open = Utils.FindChildByType<UISpriteAnimation>(Img_eggBg.transform, "Effect_open");
		Effect_open.gameObject.SetActive(false);
		//砸蛋动画3
		Effect_Break = Utils.FindChildByType<UISpriteAnimation>(Img_eggBg.transform, "Effect_Break");
		Effect_Break.gameObject.SetActive(false);
		//砸蛋动画4
		Effect_Egg = Utils.FindChildByType<UISpriteAnimation>(Img_eggBg.transform, "Effect_Egg");
		Effect_Egg.gameObject.SetActive(false);

		//加载右下角特效
		addGrid = Utils.FindChildByType<DataDynamic>(base.transform,"addGrid");
		// addGrid renders LimitActivityCommonAddItem entries; showAdd feeds it.
		addGrid.init(typeof(LimitActivityCommonAddItem));
		
		GameObject Btn_probability = Utils.FindChild(transform, "Btn_probability").gameObject;
		//点击显示概率
		UIEventListener.Get(Btn_probability).onClick = delegate(GameObject obj) {
			Proxy.commonDesTipProxy.TitleStr = "概率公示";
			Proxy.commonDesTipProxy.CommonDesTipArr = Proxy.newYearDayProxy.probabilityArr;
			Proxy.commonDesTipProxy.show();
		};
	}

	/**显示新春界面逻辑*/
	public override void show()
	{
		// init must run first so every field used below is already assigned.
		init();
		base.show();
		//右上角时间渲染
		CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.NEW_YEAR);
		System.DateTime beginTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
		System.DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
		UILabel Txt_time = Utils.FindChildByType<UILabel>(transform,"Txt_time");
		// Month and day are zero-padded to two digits and the year is not padded, giving
		// year.MM.dd-year.MM.dd.
		Txt_time.text = string.Format("{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}",beginTime.Year,beginTime.Month,beginTime.Day,endTime.Year,endTime.Month,endTime.Day);
		//拿到相应的任务列表数据列表 和 每个任务的所需完成的总数目数据对比
		Txt_task1.text = Proxy.newYearDayProxy.list[16001].conNum / BaseData.EventTaskBaseMap[16001].ConNum + "/" + BaseData.EventTaskBaseMap[16001].Limit;
		Txt_task2.text = Proxy.newYearDayProxy.list[16002].conNum / BaseData.EventTaskBaseMap[16002].ConNum + "/" + BaseData.EventTaskBaseMap[16002].Limit;
		//设置红点逻辑
		updateGetAwardRed();
		//渲染砸彩蛋用户的道具数量
		updatePropNum();
		//渲染魅力值 及进度条
		updateCharmNum();
		//显示任务界面
		showTaskOrEggBg(1);
		//隐藏预览奖励界面
		newYearDayExchangePanel.hide();
		//彩蛋活动公告
		NewYearDayHornPanel.show(FEATURE_TIME_KEY.NEW_YEAR);
	}

	/**关闭新春日界面*/
	public override void hide()
	{
		// Destroys the GameObject instead of hiding it, so nothing, including isInit and the
		// reward lists, is kept between openings.
		Destroy(base.gameObject);
	}

	/**渲染砸彩蛋用户的道具数量*/
	public void updatePropNum()
	{
		//渲染到两个文本框
		Txt_propNum1.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 91) + "/" + nDrawNeedNum;
		Txt_propNum2.text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 91) + "/" + nDrawNeedNum;
		//设置进度充足时显示红色提示 否则不显示
		Utils.FindChild(Btn_wantBreakEgg.transform, "Img_red").gameObject.SetActive(Model.userVo.getItemValue(ITEM_TYPE.ITEM, 91) >= nDrawNeedNum);
	}

	/**渲染魅力值 及进度条*/
	public void updateCharmNum()
	{
		Txt_charmNum.text = Proxy.newYearDayProxy.SpecalValue + "/" + Proxy.newYearDayProxy.TotalValue;
		// Splits TotalValue into four equal heart segments. For example, TotalValue 400 and
		// SpecalValue 250 give 100 per heart, nHeartNum 2 and pRemain 50: hearts 0 and 1 are full,
		// heart 2 is half filled and heart 3 is empty. When SpecalValue is at or above TotalValue,
		// nHeartNum is at least 4 and every heart is full.
		int pPerScrollHeart = Proxy.newYearDayProxy.TotalValue / 4;
		int nHeartNum = Proxy.newYearDayProxy.SpecalValue / pPerScrollHeart;

		int pRemain = Proxy.newYearDayProxy.SpecalValue % pPerScrollHeart;
		for (int i = 0; i < Img_heartArr.Count; i++)
		{
			Img_heartArr[i].fillAmount = 0;
		}
		for (int i = 0; i < Img_heartArr.Count; i++)
		{
			if (nHeartNum > i)
			{
				Img_heartArr[i].fillAmount = 1;
			}
			else if (nHeartNum == i)
			{
				Img_heartArr[i].fillAmount = pRemain * 1f / pPerScrollHeart;
			}
			else
			{
				Img_heartArr[i].fillAmount = 0;
			}
		}
		
	}

	/**设置红点逻辑*/
	public void updateGetAwardRed()
	{
		// Owning at least one of item 92 turns on both red dots and changes the label from "查看奖励"
		// to "领取奖励".
		Utils.FindChild(Btn_AwardReview.transform, "Img_red").gameObject.SetActive(Model.userVo.getItemValue(ITEM_TYPE.ITEM, 92) >= 1);
		Utils.FindChildByType<UILabel>(Btn_AwardReview.transform, "Label").text = Model.userVo.getItemValue(ITEM_TYPE.ITEM, 92) >= 1 ? "领取奖励" : "查看奖励";
		Utils.FindChild(Btn_returnTask.transform, "Img_red").gameObject.SetActive(Model.userVo.getItemValue(ITEM_TYPE.ITEM, 92) >= 1);
	}

	/**显示砸蛋界面上下按钮*/
	public void showDownBtn(bool bShow)
	{
		Btn_draw.SetActive(bShow);
		Btn_returnTask.SetActive(bShow);
	}

	/**显示任务图片或者砸蛋图片 显示对应界面的上下按钮*/
	public void showTaskOrEggBg(int ty)
	{
		// Everything is hidden first and then only the chosen view's parts are shown; a ty other
		// than 1 or 2 leaves all of them hidden.
		Img_taskBg.SetActive(false);
		Img_eggBg.SetActive(false);
		Img_propNum2Bg.SetActive(false);
		Btn_AwardReview.SetActive(false);
		Btn_draw.SetActive(false);
		Btn_returnTask.SetActive(false);
		//任务界面
		if (ty == 1)
		{
			Img_taskBg.SetActive(true);
			Btn_AwardReview.SetActive(true);
		}
		//砸蛋界面
		else if (ty == 2)
		{
			Img_eggBg.SetActive(true);
			Img_propNum2Bg.SetActive(true);
			Btn_draw.SetActive(true);
			Btn_returnTask.SetActive(true);
			// Clearing nDrawIndex makes showEggAward lay out all six eggs unbroken, each with a
			// random reward.
			nDrawIndex = -1;
			showEggAward();
			showDownBtn(true);
		}
	}

	/**入参是展示取回的最后一批道具 要知道显示逻辑 需要展示的列表中需要把对应的领取过的数据排除掉*/
	public void showEggAward(CommonItem rewardItemVo = null)
	{
		// Works on a copy so that the removals below don't shrink rewardItemVoArr.
		List<CommonItem> tmpRewardItemVoArr = new List<CommonItem>();
		for (int i = 0; i < rewardItemVoArr.Count; i++)
		{
			tmpRewardItemVoArr.Add(rewardItemVoArr[i]);
		}
		// Removes the first pool entry whose type, id and count match the won reward, so no other
		// egg shows the same entry again.
		if (nDrawIndex != -1 && rewardItemVo != null)
		{
			for (int i = 0; i < tmpRewardItemVoArr.Count; i++)
			{
				if (tmpRewardItemVoArr[i].ItemType == rewardItemVo.ItemType && tmpRewardItemVoArr[i].ItemId == rewardItemVo.ItemId && tmpRewardItemVoArr[i].ItemNum == rewardItemVo.ItemNum)
				{
					tmpRewardItemVoArr.RemoveAt(i);
					break;
				}
			}
		}

		//重置蛋的状态 以及展示逻辑
		for (int i = 0; i < 6; i++)
		{
			Img_eggNormalArr[i].gameObject.SetActive(false);
			Img_eggBreakArr[i].SetActive(false);
			Img_eggNormalAlphaArr[i].SetActive(false);
			//展示砸蛋效果
			if (i == nDrawIndex)
			{
				Img_eggBreakArr[i].SetActive(true);
				rewardItemArr[i].updateData(new RewardItemVo(rewardItemVo));
				breakRewardItemArr[i].updateData(new RewardItemVo(rewardItemVo));
			}
			else
			{
				//展示无砸蛋效果
				Img_eggNormalAlphaArr[i].SetActive(true);
				Img_eggNormalArr[i].gameObject.SetActive(false);

				Img_eggNormalAlphaArr[i].SetActive(true);
				Img_eggBreakArr[i].SetActive(false);
				// Random.Range with ints excludes its upper bound. Each pick is removed from the
				// pool, so no two eggs show the same entry, which means the pool needs at least
				// six entries.
				int randomIndex = Random.Range(0, tmpRewardItemVoArr.Count);

				rewardItemArr[i].updateData(new RewardItemVo(tmpRewardItemVoArr[randomIndex]));
				breakRewardItemArr[i].updateData(new RewardItemVo(tmpRewardItemVoArr[randomIndex]));
				tmpRewardItemVoArr.RemoveAt(randomIndex);
			}
		}
	}

	/**砸蛋后晃蛋动效*/
	private void runEggAct(Utils.CallFunc callFunc)
	{
		// Stops every coroutine on this component, which cancels any pending shuffle steps and any
		// pending playEggBreakEffect callbacks.
		StopAllCoroutines();
		float delayTime = 0.15f;
		int runCnt = 10;
		for (int i = 0; i < runCnt; i++)
		{
			int index = i;
			//延时在后
			StartCoroutine(Utils.callFuncAfterDelayTime(i * delayTime, delegate() {

				for (int j = 0; j < EggTweenPosArr.Count; j++)
				{
					EggTweenPosArr[j].from = EggTweenPosArr[j].to;
					// On the last step every egg goes back to its own starting point; callFunc is
					// called inside the j loop, so it runs once per egg.
					if (index == runCnt - 1)
					{
						EggTweenPosArr[j].to = EggPosArr[j];
						if (callFunc != null)
						{
							callFunc();
						}
					}
					else
					{
						EggTweenPosArr[j].to = EggPosArr[Random.Range(0, 6)];
						// Picks again until the target differs from the current spot, so every egg
						// moves on each step.
						while (EggTweenPosArr[j].from == EggTweenPosArr[j].to)
						{
							EggTweenPosArr[j].to = EggPosArr[Random.Range(0, 6)];
						}
					}
					EggTweenPosArr[j].duration = delayTime;
					// Resetting tweenFactor to 0 makes PlayForward start again from the new from
					// position.
					EggTweenPosArr[j].tweenFactor = 0;
					EggTweenPosArr[j].PlayForward();
				}
			}));
		}
	}

	/**更新砸蛋后的效果*/
	public void playEggBreakEffect(Utils.CallFunc callFunc)
	{
		// Keeps the egg index in a local so the delayed callbacks use this egg even if nDrawIndex
		// changes later.
		int openIndex = nDrawIndex;
		//隐藏砸裂的彩蛋
		Img_eggBreakArr[openIndex].SetActive(false);
		//隐藏砸蛋后的道具
		Img_eggNormalAlphaArr[openIndex].SetActive(false);
		//展示完整彩蛋
		Img_eggNormalArr[openIndex].gameObject.SetActive(true);
		Effect_hammer.transform.localPosition = new Vector2(EggPosArr[openIndex].x + 60, EggPosArr[openIndex].y + 193);
		Effect_hammer.gameObject.SetActive(true);
		Effect_hammer.ResetToBeginning();
		Effect_hammer.Play();

		// Timeline: the hammer plays from 0 to 0.3 s, the open flash from 0.25 to 0.35 s, the
		// intact egg is swapped for Effect_Egg at 0.3 s, Effect_Break starts at 0.4 s, and at 0.6
		// s both effects hide and callFunc runs.
		StartCoroutine(Utils.callFuncAfterDelayTime(0.3f, delegate ()
		{
			Effect_hammer.gameObject.SetActive(false);
		}));

		StartCoroutine(Utils.callFuncAfterDelayTime(0.25f, delegate ()
		{
			Effect_open.transform.localPosition = new Vector2(EggPosArr[openIndex].x, EggPosArr[openIndex].y + 145);
			Effect_open.gameObject.SetActive(true);
			Effect_open.ResetToBeginning();
			Effect_open.Play();

			StartCoroutine(Utils.callFuncAfterDelayTime(0.1f, delegate ()
			{
				Effect_open.gameObject.SetActive(false);
			}));
		}));

		StartCoroutine(Utils.callFuncAfterDelayTime(0.3f, delegate ()
		{
			Img_eggNormalArr[openIndex].gameObject.SetActive(false);
			Effect_Egg.transform.localPosition = new Vector2(EggPosArr[openIndex].x, EggPosArr[openIndex].y + 135);
			Effect_Egg.gameObject.SetActive(true);
			Effect_Egg.ResetToBeginning();
			Effect_Egg.Play();

			StartCoroutine(Utils.callFuncAfterDelayTime(0.3f, delegate ()
			{
				Effect_Egg.gameObject.SetActive(false);
				Effect_Break.gameObject.SetActive(false);
				if (callFunc != null)
				{
					callFunc();
				}
			}));

			StartCoroutine(Utils.callFuncAfterDelayTime(0.1f, delegate ()
			{
				Effect_Break.transform.localPosition = new Vector2(EggPosArr[openIndex].x, EggPosArr[openIndex].y + 75);
				Effect_Break.gameObject.SetActive(true);
				Effect_Break.ResetToBeginning();
				Effect_Break.Play();
			}));
		}));
	}

	/**右下角显示魅力值 每次显示需要考虑到连续展现的问题*/
	public void showAdd(int addValue)
	{
		// Uses NGUI colour tags: the label is drawn in FFE538, the value in 00FF36, and [-] closes
		// the colour.
		addGrid.addData(new LimitActivityCommonAddItemVo(string.Format("[FFE538]魅力值[00FF36]{0}[-]",addValue), false));
	}

}
