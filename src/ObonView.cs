/*
 * Drives the event panel. Awake binds child widgets by path and sets up three grids. show clears
 * isDrawing, spawns ten walkers and redraws. A release click checks the cost and sends a draw
 * request. ObonProxy passes the result to draw, which tweens the player's marker from the old
 * progress to the new. When the tween finishes, onRunFinish clears isDrawing, shows the reward tip
 * and redraws everything. Progress maps linearly onto x between beginX and endX.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObonView : UIBaseView
{
	public UILabel labSelfName;
	public UILabel labTime;
	public UILabel labTip;
	public UILabel labCost;
	public GameObject btnClose;
	public GameObject btnRelease;
	public ObonHornPanel obonHornPanel;
	public DataGroup getGrid;
	public DataDynamic addGrid;
	public DataDynamic runGrid;
	public TweenPosition selfRun;
	/// <summary>
	/// This same instance is bound to getGrid in Awake; redrawGetGrid clears and refills it in
	/// place before flushData, so it must not be replaced.
	/// </summary>
	public List<BaseAttrItemVo> getList = new List<BaseAttrItemVo>();
	private const int beginX = -355;
	private const int endX = 150;

	void Awake()
	{
		Utils.addUIItemComponent(this, new string[] { "obonHornPanel" }, string.Empty);
		Utils.setUiItemWithSameName(this, new string[]{"labTip"}, "tip");
		Utils.setUiItemWithSameName(this, new string[] { "labSelfName" }, "run/selfRun");
		Utils.setUiItemWithSameName(this, new string[] {"selfRun", "runGrid" }, "run");
		Utils.setUiItemWithSameName(this, new string[] { "getGrid" }, "get");
		Utils.setUiItemWithSameName(this, new string[] { "labCost" }, "cost");
		Utils.setUiItemWithSameName(this, new string[] { "addGrid", "btnClose", "labTime", "btnRelease" }, string.Empty);
		getGrid.init(getList, typeof(BaseAttrItem));
		addGrid.init(typeof(ObonAddItem));
		this.runGrid.init(typeof(ObonRunItem));
		// The marker stays still until draw sets from and to and enables the tween.
		selfRun.enabled = false;
		EventDelegate.Add(selfRun.onFinished, onRunFinish);
		UIEventListener.Get(btnClose).onClick = onClickClose;
		UIEventListener.Get(btnRelease).onClick = onClickRelease;
	}

	private void onRunFinish()
	{
		Proxy.obonProxy.isDrawing = false;
		Proxy.rewardTipProxy.show();
		this.redraw();
	}


	private void onClickClose(GameObject go)
	{
		if (Proxy.obonProxy.isDrawing)
		{
			Proxy.textTipProxy.addText("正在播放动画！");
			return;
		}
		Proxy.obonProxy.hide();
	}

	private void onClickRelease(GameObject go)
	{
		if (Proxy.obonProxy.isDrawing)
		{
			Proxy.textTipProxy.addText("正在播放动画");
			return;
		}
		// If the player holds fewer than the required cost items, no request is sent.
		if (!Proxy.userProxy.costItemEnough(Proxy.obonProxy.costItemType, Proxy.obonProxy.costItemId, Proxy.obonProxy.costItemNum, true))
		{
			return;
		}
		// The response arrives in ObonProxy.onEventDraw, which calls draw when the panel is
		// visible.
		new EventDrawRqst(protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL, false, 0, 0).send();
	}

	public override void show()
	{
		base.show();
		Proxy.obonProxy.isDrawing = false;
		this.obonHornPanel.show();
		this.initRun();
		this.redraw();
	}
	/// <summary>
	/// Hiding destroys the whole panel object; the proxy's next show has to create it again.
	/// </summary>
	public override void hide()
	{
		Destroy(this.gameObject);
		if (this.runGrid != null)
		{
			this.runGrid.clearAll();
		}
	}
	/// <summary>
	/// Ten walkers are added, each with its own random start and speed.
	/// </summary>
	private void initRun()
	{
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo()); 
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo());
		runGrid.addData(new ObonRunItemVo());
	}
	public void draw(int oldValue, int addValue, bool isBig)
	{
		this.redrawCost();
		// With no gain, the reward tip shows at once, isDrawing is never set and no redraw
		// follows; otherwise the tip waits for onRunFinish.
		if (addValue <= 0)
		{
			Proxy.rewardTipProxy.show();
			return;
		}
		Proxy.obonProxy.isDrawing = true;
		addGrid.addData(new ObonAddItemVo(addValue, isBig));
		// The gain popup is placed at the marker's position before it moves, so it appears where
		// the run starts.
		addGrid.transform.position = selfRun.transform.position;
		selfRun.from = getCurrentPosition(oldValue);
		selfRun.to = getCurrentPosition(oldValue + addValue);
		selfRun.ResetToBeginning();
		selfRun.enabled = true;
	}

	public Vector3 getSelfRunPosition()
	{
		return selfRun.transform.position;
	}

	public void redraw()
	{
		redrawGetGrid();
		redrawTime();
		redrawSelfRun();
		redrawCost();
		redrawTip();
		redrawName();
	}
	private void redrawGetGrid()
	{
		getList.Clear();
		// Lists every task of event 3 as "taken/limit", using 0 taken when the proxy has no entry
		// for that task id.
		using (var it = BaseData.EventTaskBaseMap.Values.GetEnumerator())
		{
			while (it.MoveNext())
			{
				var item = it.Current;
				if (item.EventId == 3)
				{
					var temp = Proxy.obonProxy.getCommonEventTask(item.Id);
					string value = string.Format("{0}/{1}", temp != null ? temp.takeNum : 0, item.Limit);
					getList.Add(new BaseAttrItemVo(item.dsc, value, "#ffffff", "#4ffa4f"));
				}
			}
		}
		getGrid.flushData();
	}
	private void redrawTime()
	{
		var temp = Model.featureVo.getCommonFeatureTime(protocol.FEATURE_TIME_KEY.ZHONGYUAN_FESTIVAL);
		var beginTime = Proxy.timeProxy.getDateTime(temp.beginTime);
		var endTime = Proxy.timeProxy.getDateTime(temp.endTime);
		labTime.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", beginTime.Year, beginTime.Month, beginTime.Day, endTime.Year, endTime.Month, endTime.Day);
	}

	private void redrawSelfRun()
	{
		this.selfRun.transform.localPosition = getCurrentPosition(Proxy.obonProxy.specialValue);
	}

	/// <summary>
	/// The ratio is clamped to 0..1 before mapping. For example, with totalDistance 1000 and value
	/// 250, the ratio is 0.25 and x is -355 + 505 × 0.25 = -228.75; values past the goal stay at x
	/// = 150.
	/// </summary>
	private Vector3 getCurrentPosition(int value)
	{
		float temp = (float)value / (float)Proxy.obonProxy.totalDistance;

		temp = Math.Min(1f, Math.Max(0f, temp));

		temp = beginX + (endX - beginX) * temp;
		return new Vector3(temp, -48f, 0f);
	}

	public void redrawCost()
	{
		// Shows owned count over the count one draw needs.
		labCost.text = string.Format("{0}/{1}", Model.userVo.getItemValue(Proxy.obonProxy.costItemType, Proxy.obonProxy.costItemId), Proxy.obonProxy.costItemNum);
	}

	private void redrawTip()
	{
		// Remaining distance; at 0 or below the completion text replaces the distance count.
		int tempValue = Proxy.obonProxy.totalDistance - Proxy.obonProxy.specialValue;
		if (tempValue <= 0)
		{
			labTip.text = "已成功护送小僵尸回家，送上皮肤：[ffff00]诸葛亮·复生[ffffff]以表谢意";
		}
		else
		{
			labTip.text = string.Format("距离小僵尸家还有[9a9eff]{0}米[-]", tempValue);
		}
	}

	private void redrawName()
	{
		labSelfName.text = Model.userVo.commonUser.name;
	}
}
