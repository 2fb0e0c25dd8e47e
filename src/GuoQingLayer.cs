/*
 * Drives the NATIONAL_DAY event screen: the activity period, three exchange entries (tasks
 * 7001–7003) with two hero names each, two progress tasks (7004, 7005), the held count of item 61,
 * a value bar and the announcement strip. The draw buttons check item 61 (1 or 10 units) before
 * sending EventDrawRqst. The public update and effect methods refresh the screen and play popups
 * or bullet animations. A bullet animation plays a line tween, whose finish handler swaps the line
 * for its effect. After 0.6 seconds the effect is hidden and an optional callback runs.
 */
using UnityEngine;
using System;

public class GuoQingLayer : UIBaseView {
	public UILabel Txt_time;
	public UILabel Txt_limit1;
	public UILabel Txt_limit2;
	public UILabel Txt_limit3;
	public UILabel Txt_useHero1_1;
	public UILabel Txt_useHero1_2;
	public UILabel Txt_useHero2_1;
	public UILabel Txt_useHero2_2;
	public UILabel Txt_useHero3_1;
	public UILabel Txt_useHero3_2;
	public UILabel Txt_surplus1;
	public UILabel Txt_surplus2;
	public UILabel Txt_surplus3;
	public UILabel Txt_task1;
	public UILabel Txt_task2;
	public UILabel Txt_task1Loading;
	public UILabel Txt_task2Loading;
	public UILabel Txt_luck;
	public UILabel Txt_lamp;

	public GameObject btnClose;
	public GameObject Btn_exchange1;
	public GameObject Btn_exchange2;
	public GameObject Btn_exchange3;
	public GameObject Img_task1Finish;
	public GameObject Img_task2Finish;
	public GameObject Btn_addLamp;
	public GameObject Btn_drawOne;
	public GameObject Btn_drawTen;
	public GameObject Img_bulletEffect1;
	public GameObject Img_bulletEffect2;
	public GameObject Img_bulletEffect3;

	public GuoQingHornPanel guoQingHornPanel;
	public TweenLoopFill exp;
	public DataDynamic hpGrid;
	public TweenPosition Img_bulletLine1;
	public TweenPosition Img_bulletLine2;
	public TweenPosition Img_bulletLine3;

	void Awake()
	{
		Utils.addUIItemComponent(this, new string[]{"guoQingHornPanel"});
		Utils.setUiItemWithSameName(this, new string[]{"btnClose", 
			"Txt_useHero1_1", "Txt_useHero1_2", "Txt_useHero2_1", "Txt_useHero2_2", "Txt_useHero3_1", "Txt_useHero3_2", 
			"Txt_limit1", "Txt_limit2", "Txt_limit3", "Txt_surplus1", "Txt_surplus2", "Txt_surplus3", 
			"Btn_exchange1", "Btn_exchange2", "Btn_exchange3", "Txt_task1", "Txt_task2", "Btn_drawOne", "Btn_drawTen", 
			"hpGrid", "Img_bulletLine1", "Img_bulletLine2", "Img_bulletLine3", 
			"Img_bulletEffect1", "Img_bulletEffect2", "Img_bulletEffect3"});
		Utils.setUiItemWithSameName(this, new string[]{"Txt_time"}, "Img_timeBg");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task1Loading", "Img_task1Finish"}, "Txt_task1");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_task2Loading", "Img_task2Finish"}, "Txt_task2");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_lamp", "Btn_addLamp"}, "Img_lampBg");
		Utils.setUiItemWithSameName(this, new string[]{"exp"}, "Panel_exp");
		Utils.setUiItemWithSameName(this, new string[]{"Txt_luck"}, "Img_luckBg");
		hpGrid.init(typeof(GuoQingHpItem));

		UIEventListener.Get(btnClose).onClick = (GameObject go) =>
		{
			Proxy.guoQingProxy.hide();
		};

		UIEventListener.Get(Btn_exchange1).onClick = (GameObject go) =>
		{
			// Available shots are conNum divided by the per-shot ConNum, minus takeNum. For conNum
			// 25, ConNum 10 and takeNum 1, that gives 2 − 1 = 1 left. Integer division drops
			// partial progress.
			int countLimit = Proxy.guoQingProxy.list[7001].conNum / BaseData.EventTaskBaseMap[7001].ConNum;
			int countLeft = countLimit - Proxy.guoQingProxy.list[7001].takeNum;
			if(countLeft < 1)
			{
				Proxy.textTipProxy.addText("礼炮不足!");
				return;
			}
			new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.NATIONAL_DAY, 7001, 0).send();
			// Of the three exchanges, only this one starts its bullet animation right after
			// sending, with an empty callback.
			showBulletEffect(1, ()=>{
			});
		};

		UIEventListener.Get(Btn_exchange2).onClick = (GameObject go) =>
		{
			int countLimit = Proxy.guoQingProxy.list[7002].conNum / BaseData.EventTaskBaseMap[7002].ConNum;
			int countLeft = countLimit - Proxy.guoQingProxy.list[7002].takeNum;
			if(countLeft < 1)
			{
				Proxy.textTipProxy.addText("礼炮不足!");
				return;
			}
			new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.NATIONAL_DAY, 7002, 0).send();
		};

		UIEventListener.Get(Btn_exchange3).onClick = (GameObject go) =>
		{
			int countLimit = Proxy.guoQingProxy.list[7003].conNum / BaseData.EventTaskBaseMap[7003].ConNum;
			int countLeft = countLimit - Proxy.guoQingProxy.list[7003].takeNum;
			if(countLeft < 1)
			{
				Proxy.textTipProxy.addText("礼炮不足!");
				return;
			}
			new EventTaskTakeRqst(protocol.FEATURE_TIME_KEY.NATIONAL_DAY, 7003, 0).send();
		};

		UIEventListener.Get(Btn_addLamp).onClick = (GameObject go) =>
		{
			Proxy.exchangeTipProxy.show(61);
		};

		UIEventListener.Get(Btn_drawOne).onClick = (GameObject go) =>
		{
			// costItemEnough is called with true, and a false result aborts. The single draw needs
			// 1 unit of item 61, the ten-draw 10.
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 61, 1, true))
			{
				return;
			}
			new EventDrawRqst(protocol.FEATURE_TIME_KEY.NATIONAL_DAY, false, 0, 0).send();
		};

		UIEventListener.Get(Btn_drawTen).onClick = (GameObject go) =>
		{
			if(!Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.ITEM, 61, 10, true))
			{
				return;
			}
			new EventDrawRqst(protocol.FEATURE_TIME_KEY.NATIONAL_DAY, true, 0, 0).send();
		};

		// Each line tween's finish hides the line and reveals the matching effect.
		Img_bulletLine1.onFinished.Add(new EventDelegate(() => 
		{
			Img_bulletLine1.gameObject.SetActive(false);
			Img_bulletEffect1.SetActive(true);
		}));
		Img_bulletLine2.onFinished.Add(new EventDelegate(() => 
		{
			Img_bulletLine2.gameObject.SetActive(false);
			Img_bulletEffect2.SetActive(true);
		}));
		Img_bulletLine3.onFinished.Add(new EventDelegate(() => 
		{
			Img_bulletLine3.gameObject.SetActive(false);
			Img_bulletEffect3.SetActive(true);
		}));
	}

	public override void show()
	{
		base.show();

		protocol.CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.NATIONAL_DAY);

		System.DateTime startTime = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
		System.DateTime endTime = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
		// The month and day are padded to two digits in both the start and end dates.
		Txt_time.text = string.Format("活动时间:{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", startTime.Year, startTime.Month, startTime.Day, endTime.Year, endTime.Month, endTime.Day);

		// ConNum3 must hold at least two comma-separated integers. The first two are read as hero
		// ids for that exchange's two labels.
		string[] arrHero = BaseData.EventTaskBaseMap[7001].ConNum3.Split(',');
		Txt_useHero1_1.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.HERO, int.Parse(arrHero[0]));
		Txt_useHero1_2.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.HERO, int.Parse(arrHero[1]));
		arrHero = BaseData.EventTaskBaseMap[7002].ConNum3.Split(',');
		Txt_useHero2_1.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.HERO, int.Parse(arrHero[0]));
		Txt_useHero2_2.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.HERO, int.Parse(arrHero[1]));
		arrHero = BaseData.EventTaskBaseMap[7003].ConNum3.Split(',');
		Txt_useHero3_1.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.HERO, int.Parse(arrHero[0]));
		Txt_useHero3_2.text = Proxy.userProxy.getItemName(protocol.ITEM_TYPE.HERO, int.Parse(arrHero[1]));
		updateLimitAndSuplusSalvoById();
		updateTask();
		updateLampNum();
		updateExpScore();
		guoQingHornPanel.show();

		// Every show starts with all bullet lines and effects hidden.
		Img_bulletLine1.gameObject.SetActive(false);
		Img_bulletLine2.gameObject.SetActive(false);
		Img_bulletLine3.gameObject.SetActive(false);
		Img_bulletEffect1.SetActive(false);
		Img_bulletEffect2.SetActive(false);
		Img_bulletEffect3.SetActive(false);
	}

	public void updateLimitAndSuplusSalvoById(int Id = 0)
	{
		// Id 0, the default, refreshes all three entries by recursion. Any other id outside
		// 7001–7003 is computed but updates no label.
		if(Id == 0)
		{
			updateLimitAndSuplusSalvoById(7001);
			updateLimitAndSuplusSalvoById(7002);
			updateLimitAndSuplusSalvoById(7003);
		}
		else
		{
			// The limit label shows earned shots against the configured Limit. The surplus label
			// shows earned shots minus those taken.
			int countLimit = Proxy.guoQingProxy.list[Id].conNum / BaseData.EventTaskBaseMap[Id].ConNum;
			int limit = BaseData.EventTaskBaseMap[Id].Limit;
			int countLeft = countLimit - Proxy.guoQingProxy.list[Id].takeNum;
			switch(Id)
			{
			case 7001:
				Txt_limit1.text = string.Format("{0}/{1}", countLimit, limit);
				Txt_surplus1.text = string.Format("剩余{0}发", countLeft);
				break;
			case 7002:
				Txt_limit2.text = string.Format("{0}/{1}", countLimit, limit);
				Txt_surplus2.text = string.Format("剩余{0}发", countLeft);
				break;
			case 7003:
				Txt_limit3.text = string.Format("{0}/{1}", countLimit, limit);
				Txt_surplus3.text = string.Format("剩余{0}发", countLeft);
				break;
			}
		}
	}

	public void updateTask()
	{
		Txt_task1.text = BaseData.EventTaskBaseMap[7004].dsc;
		Txt_task1Loading.gameObject.SetActive(false);
		Img_task1Finish.gameObject.SetActive(false);
		// Progress is conNum / ConNum. Reaching Limit shows the finished image instead of the
		// counter. For conNum 30, ConNum 10 and Limit 5, the counter shows "3/5".
		int current = Proxy.guoQingProxy.list[7004].conNum / BaseData.EventTaskBaseMap[7004].ConNum;
		if(current >= BaseData.EventTaskBaseMap[7004].Limit)
		{
			Img_task1Finish.gameObject.SetActive(true);
		}
		else
		{
			Txt_task1Loading.text = string.Format("{0}/{1}", current, BaseData.EventTaskBaseMap[7004].Limit);
			Txt_task1Loading.gameObject.SetActive(true);
		}

		Txt_task2.text = BaseData.EventTaskBaseMap[7005].dsc;
		Txt_task2Loading.gameObject.SetActive(false);
		Img_task2Finish.gameObject.SetActive(false);
		current = Proxy.guoQingProxy.list[7005].conNum / BaseData.EventTaskBaseMap[7005].ConNum;
		if(current >= BaseData.EventTaskBaseMap[7005].Limit)
		{
			Img_task2Finish.gameObject.SetActive(true);
		}
		else
		{
			Txt_task2Loading.text = string.Format("{0}/{1}", current, BaseData.EventTaskBaseMap[7005].Limit);
			Txt_task2Loading.gameObject.SetActive(true);
		}
	}

	public void updateLampNum()
	{
		// Shows the held amount of item 61, the same item the draw buttons check.
		Txt_lamp.text = Model.userVo.getItemValue(protocol.ITEM_TYPE.ITEM, 61).ToString();
	}

	public void updateExpScore(bool bShowEffect = false, int addNum = 0)
	{
		if(bShowEffect)
		{
			exp.isTween = true;
			exp.duration = 0.5f;
			// With the effect on, the label first shows the value before the gain (specalValue −
			// addNum). After 0.5 seconds, matching the bar's tween duration, it switches to the
			// current value or the full text.
			int before = Proxy.guoQingProxy.specalValue - addNum;
			Txt_luck.text = before + "/" + Proxy.guoQingProxy.totalValue;
			StartCoroutine(Utils.callFuncAfterDelayTime(0.5f, delegate() 
			{ 
				Txt_luck.text = Proxy.guoQingProxy.specalValue == Proxy.guoQingProxy.totalValue ? "已满!" : Proxy.guoQingProxy.specalValue + "/" + Proxy.guoQingProxy.totalValue;
			}));
		}
		else
		{
			// The full text is shown only when specalValue equals totalValue exactly.
			if(Proxy.guoQingProxy.specalValue == Proxy.guoQingProxy.totalValue)
			{
				Txt_luck.text = "已满!";
			}
			else
			{
				Txt_luck.text = Proxy.guoQingProxy.specalValue + "/" + Proxy.guoQingProxy.totalValue;
			}
		}
		exp.setEndValue((float)Proxy.guoQingProxy.specalValue/(float)Proxy.guoQingProxy.totalValue);
	}

	public void showAddEffect(bool isMult, int addNum)
	{
		if(isMult)
		{
			// A multiple gain is split into ten equal popups 0.5 seconds apart. Integer division
			// drops the remainder, so 95 yields ten popups of 9. Below 10, nothing is shown.
			int perAddNum = addNum / 10;
			if(perAddNum > 0)
			{
				for(int i = 0; i < 10; i++)
				{
					StartCoroutine(Utils.callFuncAfterDelayTime(0.5f*i, delegate() 
					{ 
						hpGrid.addData(new GuoQingHpItemVo(perAddNum));
					}));  
				}
			}
		}
		else
		{
			hpGrid.addData(new GuoQingHpItemVo(addNum));
		}
	}

	public void showBulletEffect(int index, GameUtil.CallFunc func = null)
	{
		TweenPosition tweenLine = null;
		GameObject effect = null;
		// An index outside 1–3 leaves both references null, so nothing plays and func is not
		// called.
		switch(index)
		{
		case 1:
			tweenLine = Img_bulletLine1;
			effect = Img_bulletEffect1;
			break;
		case 2:
			tweenLine = Img_bulletLine2;
			effect = Img_bulletEffect2;
			break;
		case 3:
			tweenLine = Img_bulletLine3;
			effect = Img_bulletEffect3;
			break;
		}
		if(tweenLine != null && effect != null)
		{
			// The tween is reset before playing so a repeat shot starts from the beginning. The
			// effect stays hidden until the finish handler enables it.
			tweenLine.ResetToBeginning();
			tweenLine.PlayForward();
			tweenLine.gameObject.SetActive(true);
			effect.SetActive(false);
			// After 0.6 seconds the effect is hidden and func runs, on a fixed timer independent
			// of the tween.
			StartCoroutine(Utils.callFuncAfterDelayTime(0.6f, delegate() { 
				effect.SetActive(false);
				if(func != null)
				{
					func();
				}
			}));
		}
	}

	public override void hide() {
		// As in GeneralView, hiding destroys the object.
		Destroy (this.gameObject);
	}
}
