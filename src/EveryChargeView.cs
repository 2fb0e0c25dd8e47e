/*
 * Every-charge event window: it shows the event end time and one EveryChargeItem row per config
 * entry, all built from EveryChargeProxy's stored response.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class EveryChargeView : UIBaseView
{
    public UILabel labTime;
    public GameObject rewardItems;
    public GameObject btnClose;
    public DataGroup rewardGrid;
    public List<EveryChargeItemVo> rewardList = new List<EveryChargeItemVo>();

    public EveryChargeView()
    {
    }

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[]{
            "rewardGrid"}, "rewardItems");
        Utils.setUiItemWithSameName(this, new string[]{
			"btnClose",
			"labTime",
            "rewardItems"}, string.Empty);
        rewardGrid.init(rewardList, typeof(EveryChargeItem));
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    void onClickClose(GameObject go)
    {
        Proxy.everyChargeProxy.hide();
    }

    public override void show()
    {
        base.show();
        redraw();
    }
    public override void hide()
    {
        // Hiding destroys the view object rather than calling the base hide, so the proxy's view
        // becomes null.
        Destroy(gameObject);
    }

    // flush data
    public void redraw()
    {
        redrawTime();
        redrawRewardGrid();
    }

    void redrawTime()
    {
		CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.EVERY_CHARGE_ACTION);
		var settime=Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
		// The end time from the event's feature time is shown with month, day, hour and minute
		// padded to two digits.
		labTime.text=string.Format("活动截止时间：{0}年{1:00}月{2:00}日{3:00}时{4:00}分",
                settime.Year, settime.Month,settime.Day,settime.Hour,settime.Minute);
    }

    void redrawRewardGrid()
    {
        rewardList.Clear();
     
        // One row per config key, in the dictionary's key order, rebuilt on every redraw.
        var keys = BaseData.EveryChargeActionBaseMap.Keys;
        foreach(var key in keys)
        {
            rewardList.Add(new EveryChargeItemVo(key));
        }
        rewardGrid.flushData();
    }

}
