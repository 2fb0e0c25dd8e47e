/*
 * Main luck bag screen: six falling bags, a scrolling log of recent grabs, the ticket counters and
 * the event dates. show runs init, opens the currency bar and then redraws every part from
 * Proxy.springLuckBagPrxoy and Model.featureVo. SpringLuckBagProxy also calls redrawNumText on its
 * own after each grab. Closing hides both the currency bar and the view, and hide destroys the
 * GameObject instead of calling base.hide.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;
public class SpringLuckBagView : ModuleBaseView
{

    public GameObject btnBack;
    public GameObject btnMore;
    public UILabel numText;
    public UILabel num2Text;

    public UILabel timeLabel;

    public UIScrollView luckBagScrollView;
    public DataGroup springLuckBagGroup;
    public DataGroup luckBagGetGroup;
    bool isInit;
    public List<SpringLuckBagItemVo> springLuckBagItemList = new List<SpringLuckBagItemVo>();
    public List<SpringLuckBagNameItemVo> springLuckBagNameList = new List<SpringLuckBagNameItemVo>();

    void init()
    {
        if (isInit == true)
            return;

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        { 
            "btnBack",
            "btnMore",
            "luckBagGetGroup",
            "numText",
            "luckBagScrollView",
            "num2Text"
        }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[]
        { 
            "springLuckBagGroup",
        }, "luckBagScrollView");


        Utils.setUiItemWithSameName(this, new string[]
        { 
            "timeLabel",
        }, "bgGrid");

        luckBagGetGroup.init(springLuckBagItemList, typeof(SpringLuckBagItem));
        springLuckBagGroup.init(springLuckBagNameList, typeof(SpringLuckBagNameItem));

        UIEventListener.Get(btnBack).onClick = onClickClose;
        UIEventListener.Get(btnMore).onClick = onClickMore;
        
    }

    void onClickMore(GameObject go)
    {
        Model.battleVo.setTheBattleType(BATTLE_TYPE.ONE_VS_ALL, TEAM_TYPE.NORMAL__, false);
        Proxy.battlePrepareProxy.show();
    
    }

    void onClickClose(GameObject go)
    {
        Proxy.userMoneyProxy.hide();
        Proxy.springLuckBagPrxoy.hide();
        
    }

    void Awake()
    {
        init();
    }

    public override void show()
    {
        // init is guarded by isInit, so calling it here and in Awake sets up the view only once.
        init();
        Proxy.userMoneyProxy.show();
        base.show();
        redraw();

    }

    public void redraw()
    {
        redrawLuckBagGrid();
        redrawNumText();
        redrawSpringLuckBagScroll();
        redrawTimeGrid();
    }


    void redrawTimeGrid()
    {
        // Begin and end times are server timestamps converted by Proxy.timeProxy; only month and
        // day are shown.
        var commonFeatureTime = Model.featureVo.getCommonFeatureTime(FEATURE_TIME_KEY.GRAB_RED_PACK);
        System.DateTime uconv = Proxy.timeProxy.getDateTime(commonFeatureTime.beginTime);
        System.DateTime vconv = Proxy.timeProxy.getDateTime(commonFeatureTime.endTime);
  

        timeLabel.text = string.Format("1.活动时间:{0}月{1}日至{2}月{3}日", uconv.Month, uconv.Day, vconv.Month, vconv.Day);
    }


    /// <summary>
    /// Rebuilds the name list in place, since springLuckBagGroup was initialised with this list
    /// object, and then scrolls the log back to its start.
    /// </summary>
    void redrawSpringLuckBagScroll()
    {
        springLuckBagNameList.Clear();
        for (int i = 0; i < Proxy.springLuckBagPrxoy.commonGrabRedPacketLogList.Count; i++)
        {
            springLuckBagNameList.Add(new SpringLuckBagNameItemVo(Proxy.springLuckBagPrxoy.commonGrabRedPacketLogList[i]));
        }
        springLuckBagGroup.flushData();
        luckBagScrollView.ResetPosition();
    }

    public void redrawNumText()
    {
        // numText shows the remaining daily count, which the proxy computes as 4 minus today's
        // grabs.
        numText.text = string.Format("今日获取次数{0}/4次", Proxy.springLuckBagPrxoy.luckBagNumRemain);
        num2Text.text = string.Format("剩余抢红包次数：{0}",Proxy.springLuckBagPrxoy.luckBagNum);
    }

    void redrawLuckBagGrid()
    {
        springLuckBagItemList.Clear();
        // The bags carry no data, so six empty VOs just make luckBagGetGroup show six
        // SpringLuckBagItem renderers.
        for (int i = 0; i < 6; i++)
        {
            springLuckBagItemList.Add(new SpringLuckBagItemVo());
        }
        luckBagGetGroup.flushData();

    }

    public override void hide()
    {
        Destroy(gameObject);
    }



}
