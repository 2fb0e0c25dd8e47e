/*
 * Recharge panel. On show it opens the currency tip panel, rebuilds one BlueMoneyItemVo per
 * RechargeBaseMap entry, refreshes the grid and scrolls back to the start. hide closes the tip
 * panel as well. The membership button launches the external pay program with an openvip parameter
 * instead of an item id.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class QQBlueMoneyView : UIBaseView
{
    public GameObject btnBack;
    public GameObject btnMoney;
    public UIScrollView moneyScroll;
    public DataGroup moneyGrid;

    public List<BlueMoneyItemVo> moneyItemList = new List<BlueMoneyItemVo>();
    bool isInit = false;
    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "btnBack", "moneyScroll", "btnMoney" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "moneyGrid" }, "moneyScroll");

        moneyGrid.init(moneyItemList, typeof(BlueMoneyItem));
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnMoney).onClick = onClickMoneyBlue;
    }

    private void onClickMoneyBlue(GameObject go)
    {
        string path = Application.dataPath + "/../webPay.exe";
        string data = "http://minigame.qq.com/plat/social_hall/app_frame/index_v2.html?appid=YOUR_APP_ID&param=openvip";
        Process.Start(path, data);
    }

    private void onClickBack(GameObject go)
    {
        hide();

    }

    void Awake()
    {
        init();
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hideTipPanel();
    }
    public override void show()
    {
        base.show();
        Proxy.userMoneyProxy.showTipPanel(UserMoney.BlueMoneyPanel);

        redraw();
        
    }
    public void redraw()
    {
        moneyItemList.Clear();
        Debug.Log(BaseData.RechargeBaseMap.Count);
        // Keys are read as 1 through Count, so the map must hold consecutive ids starting at 1. A
        // map of 6 entries reads keys 1 to 6.
        for (int i = 1; i <= BaseData.RechargeBaseMap.Count; i++)
        {
            moneyItemList.Add(new BlueMoneyItemVo(BaseData.RechargeBaseMap[i]));
        }
        moneyGrid.flushData();
        moneyScroll.ResetPosition();
    }
}
