/*
 * Runs a timed draw screen where the player's name marker slides along a track as a progress value
 * grows toward the proxy's totalDistance. Awake attaches the sub-panels, wires the buttons and
 * fills six preview rewards; show and redraw then paint everything from fields on
 * Proxy.endofPeriodWishProxy. A draw button checks the proxy's isDrawing flag and the item cost,
 * then sends EventDrawRqst. The proxy's response handler calls draw, which tweens selfRun from the
 * old value's position to the new one. When the tween ends, onRunFinish clears isDrawing, shows
 * the reward tip and redraws, so isDrawing blocks closing and new draws while the marker moves.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 限时活动界面
/// </summary>
public class EndOfPeriodWishLayer : UIBaseView
{
    //+++++++++++++ ui begin ++++++++++++++
    public UILabel labSelfName;

    public UILabel labTime;

    public UILabel labTip;

    public UILabel labCost;

    public GameObject btnClose;

    public GameObject btnRelease;

    public GameObject btnRelease10;

    public DataGroup getGrid;

    public DataDynamic addGrid;

    public DataDynamic runGrid;

    public TweenPosition selfRun;

    /// <summary>
    /// Backing list bound to getGrid in Awake; redrawGetGrid clears and refills this same instance,
    /// then flushes the grid.
    /// </summary>
    public List<BaseAttrItemVo> getList = new List<BaseAttrItemVo>();

    /// <summary>
    /// 开始展示移动节点
    /// </summary>
    private const int beginX = -355;

    /// <summary>
    /// 结束展示移动节点
    /// </summary>
    private const int endX = 150;
    //+++++++++++++ ui end ++++++++++++++

    private GameObject Btn_AwardReview;
    /// <summary>
    /// Public so the proxy's notice-log handler can reach it and push log entries while it is
    /// active.
    /// </summary>
    public LimitActivityCommonNoticBarPanel EndofPeriodwishHornPanel;
    /// <summary>
    /// Opened by Btn_AwardReview and hidden again on every show.
    /// </summary>
    public EndofPeriodWishExchangePanel EndofPeriodWishExchangePanel;

    // Use this for initialization
    private void Awake()
    {
        // Components are added at runtime to the named children, so Awake must run before show,
        // which calls into both panels.
        EndofPeriodwishHornPanel = Utils.FindChild(transform, "EndofPeriodwishHornPanel").gameObject.AddComponent<LimitActivityCommonNoticBarPanel>();
        EndofPeriodWishExchangePanel = Utils.FindChild(transform, "EndofPeriodWishExchangePanel").gameObject.AddComponent<EndofPeriodWishExchangePanel>();

        Btn_AwardReview = Utils.FindChild(transform, "Btn_AwardReview").gameObject;
        UIEventListener.Get((Btn_AwardReview)).onClick = delegate(GameObject go)
        {
            EndofPeriodWishExchangePanel.show();
        };

        GameObject Btn_addObon = Utils.FindChild(transform, "Btn_addObon").gameObject;
        UIEventListener.Get((Btn_addObon)).onClick = delegate(GameObject go)
        {
            // 101 is the same item id the proxy sets as costItemId.
            Proxy.exchangeTipProxy.show(101);
        };

        GameObject Btn_probability = Utils.FindChild(transform, "Btn_probability").gameObject;
        UIEventListener.Get((Btn_probability)).onClick = delegate(GameObject go)
        {
            Proxy.commonDesTipProxy.TitleStr = "概率公示";
            // The strings come from the proxy's probabilityArr, built once from drop config type
            // 18.
            Proxy.commonDesTipProxy.CommonDesTipArr =Proxy.endofPeriodWishProxy.probabilityArr;
            Proxy.commonDesTipProxy.show();
        };

        // +++++ 设置ui文字 +++++ begin
        Utils.setUiItemWithSameName(this, new[] { "labTip" }, "tip");
        Utils.setUiItemWithSameName(this, new[] { "labSelfName"}, "run/selfRun");
        Utils.setUiItemWithSameName(this, new[] { "selfRun", "runGrid" }, "run");
        Utils.setUiItemWithSameName(this, new[] {"getGrid" }, "get");
        Utils.setUiItemWithSameName(this, new[] {"labCost" }, "cost");
        Utils.setUiItemWithSameName(this, new[] { "addGrid", "btnClose", "labTime", "btnRelease", "btnRelease10" }, string.Empty);
        // +++++ 设置ui文字 +++++ end

        // +++++ 滚动条 +++ begin
        getGrid.init(getList, typeof(BaseAttrItem));
        addGrid.init(typeof(EndofPeriodWishAddItem));
        runGrid.init(typeof(EndofPeriodWishRunItem));
        // Kept disabled so the tween does not play on load; draw enables it only when there is
        // movement to show.
        selfRun.enabled = false;
        // Registers the completion callback that ends the draw animation state.
        EventDelegate.Add(selfRun.onFinished, onRunFinish);
        // +++++ 滚动条 +++ end

        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(btnRelease).onClick = onClickRelease;
        UIEventListener.Get(btnRelease10).onClick = onClickRelease10;
        // +++++++ 预览 ++++++ begin
        List<DropBaseVo> dropBaseVos = new List<DropBaseVo>();
        // Collects every drop entry of type 18, in the order the map enumerates its values.
        foreach (DropBaseVo vo in BaseData.DropBaseMap.Values)
        {
            if (vo.Type == 18)
            {
                dropBaseVos.Add(vo);
            }
        }
        // Indexes dropBaseVos[0..5] directly, so the type-18 config needs at least six entries or
        // this loop throws.
        for (int i = 0; i < 6; i++)
        {
            RewardItem rewardItem = Utils.FindChild(transform, "previewRewardItem" + (i + 1)).gameObject.AddComponent<RewardItem>();
            rewardItem.updateData(new RewardItemVo(dropBaseVos[i].ItemType, dropBaseVos[i].ItemId, dropBaseVos[i].ItemNumMin));
        }
        // +++++++ 预览 ++++++ end
    }
    
    private void onRunFinish()
    {
		// Clearing the flag here re-enables close and draw buttons after the marker stops.
		Proxy.endofPeriodWishProxy.isDrawing = false;
		// isMulite was set by the proxy when the draw response arrived, so a ten-draw result uses
		// the slow reward tip.
		if (Proxy.endofPeriodWishProxy.isMulite) 
		{	
            Proxy.slowRewardTipProxy.show();
		}
		else
		{
            Proxy.rewardTipProxy.show();
		}

        this.redraw();
    }

    private void onClickClose(GameObject go)
    {
		// Closing is refused while the marker tween runs, because onRunFinish would otherwise call
		// redraw on a destroyed view.
		if (Proxy.endofPeriodWishProxy.isDrawing) 
		{
            Proxy.textTipProxy.addText("正在播放动画！");
            return;
		}

        Proxy.endofPeriodWishProxy.hide();
    }
    
	/// <summary>
	/// 单次抽奖
	/// </summary>
	/// <param name="go"></param>
	private void onClickRelease(GameObject go)
	{
		if(Proxy.endofPeriodWishProxy.isDrawing)
		{
			Proxy.textTipProxy.addText("正在播放动画");
			return ;
		}
		
		// Checks the single-draw price; on failure nothing is sent.
		if(!Proxy.userProxy.costItemEnough(Proxy.endofPeriodWishProxy.costItemType,Proxy.endofPeriodWishProxy.costItemId,Proxy.endofPeriodWishProxy.costItemNum,true))
		{
			return ;
		}
		
        // The second argument false marks a single draw; the proxy later reads it back as
        // req.multi.
        EventDrawRqst req = new EventDrawRqst(FEATURE_TIME_KEY.END_OF_PERIOD_WISH, false, 0, 0);
		req.send();
	}
	
	/// <summary>
	/// 十次抽奖
	/// </summary>
	/// <param name="go"></param>
	private void onClickRelease10(GameObject go)
	{
		if(Proxy.endofPeriodWishProxy.isDrawing)
		{
			Proxy.textTipProxy.addText("正在播放动画");
			return ;
		}
		
		// Requires ten times the unit cost, for example 10 items when costItemNum is 1.
		if(!Proxy.userProxy.costItemEnough(Proxy.endofPeriodWishProxy.costItemType,Proxy.endofPeriodWishProxy.costItemId,Proxy.endofPeriodWishProxy.costItemNum*10,true))
		{
			return ;
		}
		
        // true marks a ten-draw request, which makes the proxy set isMulite.
        EventDrawRqst req = new EventDrawRqst(FEATURE_TIME_KEY.END_OF_PERIOD_WISH, true, 0, 0);
		req.send();
	}

    /// <summary>
    /// 显示界面
    /// </summary>
    public override void show()
    {
        base.show();
		// Reset because a previous view may have been closed without the flag being cleared.
		Proxy.endofPeriodWishProxy.isDrawing = false;
        // initRun must come before redraw so the run grid is populated when the marker is
        // positioned.
        initRun();
        redraw();
        //+++ 滚动条 +++ Begin
        EndofPeriodwishHornPanel.show(FEATURE_TIME_KEY.END_OF_PERIOD_WISH);
        EndofPeriodWishExchangePanel.hide();
    }

    /// <summary>
    /// 隐藏界面
    /// </summary>
    public override void hide()
    {
        // Unity defers the actual destruction to the end of the frame, so runGrid is still usable
        // for clearAll on the next line.
        UnityEngine.Object.Destroy(this.gameObject);
        if (runGrid != null)
        {
            runGrid.clearAll();
        }
    }

    /// <summary>
    /// 初始化走动
    /// </summary>
    private void initRun()
    {
        // Adds ten empty run items; hide clears them, so each show starts from ten.
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
        runGrid.addData(new EndofPeriodWishRunItemVo());
    }

    /// <summary>
    /// 抽奖返回的动画
    /// </summary>
    public void draw(int oldValue, int addValue, bool isBig)
    {
        // The cost label is refreshed first so the deducted items show even when no movement
        // follows.
        this.redrawCost();
		// With no progress gained there is nothing to animate: the reward tip is shown at once and
		// isDrawing stays false.
		if(addValue<=0)
		{
            if (Proxy.endofPeriodWishProxy.isMulite)
            {
                Proxy.slowRewardTipProxy.show();
            }
            else
            {
                Proxy.rewardTipProxy.show();
            }
			return ;
		}
        Proxy.endofPeriodWishProxy.isDrawing = true;
        this.addGrid.addData(new EndofPeriodWishAddItemVo(addValue, isBig));
        // The gained-value item appears at the marker's current world position before the marker
        // starts moving.
        this.addGrid.transform.position = this.selfRun.transform.position;
        this.selfRun.from = this.getCurrentPosition(oldValue);
        // For example with totalDistance 100, oldValue 30 and addValue 15, the tween runs from x =
        // -203.5 to x = -127.75.
        this.selfRun.to = this.getCurrentPosition(oldValue + addValue);
        // Rewinds the tween so it plays from the new from value rather than resuming a previous
        // run.
        this.selfRun.ResetToBeginning();
        this.selfRun.enabled = true;
    }

    /// <summary>
    /// 重新绘制
    /// </summary>
	public void redraw() 
	{
        this.redrawGetGrid();
        this.redrawTime();
        this.redrawSelfRun();
        this.redrawCost();
        this.redrawTip();
        this.redrawName();
        this.updateGetAwardRed();
	}

    /// <summary>
    /// 重绘兑换列表
    /// </summary>
    private void redrawGetGrid()
    {
        this.getList.Clear();
        foreach (EventTaskBaseVo vo in BaseData.EventTaskBaseMap.Values)
        {
            // Only tasks of event 18 with ids below 18005 are listed; 18005 and 18006 are read by
            // the proxy as the skin exchange tasks.
            if (vo.EventId == 18)
            {
                if (vo.Id < 18005)
                {
                    CommonEventTask comm = Proxy.endofPeriodWishProxy.getCommonEventTask(vo.Id);
                    // Shows taken count over limit, for example "2/5"; a task the server has not
                    // reported counts as 0 taken.
                    string right = string.Format("{0}/{1}", comm != null ? comm.takeNum : 0, vo.Limit);
                    this.getList.Add(new BaseAttrItemVo(vo.dsc, right, "#ffffff", "#4ffa4f"));
                }
            }
        }
        this.getGrid.flushData();
    }

    /// <summary>
    /// 重描时间
    /// </summary>
	private void redrawTime() 
	{
        CommonFeatureTime cft = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.END_OF_PERIOD_WISH);
        // Dates are printed with zero-padded month and day, for example 2.5 becomes ".02.05".
        DateTime dtStart = Proxy.timeProxy.getDateTime(cft.beginTime);
        DateTime dtEnd = Proxy.timeProxy.getDateTime(cft.endTime);
        this.labTime.text = string.Format("活动时间：{0}.{1:00}.{2:00}-{3}.{4:00}.{5:00}", dtStart.Year, dtStart.Month, dtStart.Day, dtEnd.Year, dtEnd.Month, dtEnd.Day);
    }

    /// <summary>
    /// 重描主角位移
    /// </summary>
    private void redrawSelfRun()
    {
        // Places the marker immediately, with no tween, at the stored progress value.
        this.selfRun.transform.localPosition = this.getCurrentPosition(Proxy.endofPeriodWishProxy.specialValue);
    }

    /// <summary>
    /// 按当前值获取跑马灯位于的位置
    /// </summary>
    /// <param name="value">配置的当前值</param>
    private Vector3 getCurrentPosition(int value)
    {
        //根据配置的特殊值，计算当前特殊值在范围内的比例
        float proportion = (float)value / Proxy.endofPeriodWishProxy.totalDistance;
        //比例不能大于1也不能小于0
        proportion = Math.Min(1, Math.Max(0, proportion));
        //按比例获取x的值
        float nodeX = beginX + (endX - beginX) * proportion;
        // The value is turned into a share of totalDistance clamped to 0..1 and mapped onto
        // -355..150 at fixed y; for example 50 of 100 gives -355 + 505 × 0.5 = -102.5.
        return new Vector3(nodeX, -48f, 0f);
    }

    /// <summary>
    /// 重绘消耗
    /// </summary>
	public void redrawCost() 
	{
        // Shows owned count over the single-draw cost, even after a ten draw.
        this.labCost.text = string.Format("{0}/{1}", Model.userVo.getItemValue(Proxy.endofPeriodWishProxy.costItemType, Proxy.endofPeriodWishProxy.costItemId), Proxy.endofPeriodWishProxy.costItemNum);
	}
	
	/// <summary>
	/// 重绘文字说明
	/// </summary>
	private void redrawTip()
	{
		// Remaining distance; zero or negative means the end was reached or passed.
		int dis = Proxy.endofPeriodWishProxy.totalDistance - Proxy.endofPeriodWishProxy.specialValue;
		if (dis <= 0) 
		{
             labTip.text = "已到达尽头，送上：[ffff00]诸葛亮[ffffff]";

		} 
		else 
		{
             // The bracketed codes are colour tags; [-] ends the colour. With specialValue 30 and
             // totalDistance 100 this shows 30 and 70.
             labTip.text= string.Format("已经飘出[9a9eff]{0}[-]米,距离尽头还有[9a9eff]{1}米[-]",Proxy.endofPeriodWishProxy.specialValue,dis);
		}
	}

    /// <summary>
    /// 重绘自己的名字
    /// </summary>
	private void redrawName() 
	{                
        this.labSelfName.text = Model.userVo.commonUser.name;
	}

    public void updateGetAwardRed()
    {
        // The red dot under the award review button starts hidden and is turned on by the first
        // reward that qualifies.
        GameObject Img_red = Utils.FindChild(Btn_AwardReview.transform,"Img_red").gameObject;
        Img_red.SetActive(false);

        // Index i in ExchangeSkinIdArr is paired with task 18005 + i. A skin qualifies when it is
        // not yet bought and progress has reached that task's ConNum2.
        for (int i = 0; i < 2; i++)
        {
            if (!Model.userVo.isSkinBuy(Proxy.endofPeriodWishProxy.ExchangeSkinIdArr[i]) && Proxy.endofPeriodWishProxy.specialValue >= BaseData.EventTaskBaseMap[18005+i].ConNum2)
            {
                Img_red.SetActive(true);
                break;
            }
        }
    }
}
