/*
 * Shows the possible rewards of a lucky treasure box, with a countdown and an open button, all
 * driven by values in Proxy.luckyTreasureTipProxy. redraw fills the reward grid from the gift's
 * entries and sets the title. When isShow is set, it also shows the button and starts a
 * once-per-second coroutine that lowers the proxy's time. Opening or closing hides the proxy and
 * destroys this view's GameObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuckyTreasureTipView : UIBaseView
{
	public List<ArmyShopItemVo> armyShopItemList = new List<ArmyShopItemVo>();
	//物品点击dataGroup
	public DataGroup tabGrid;
	public GameObject btnClose;

	public GameObject btnOpen;
	public UILabel lab;
	public UILabel timeText;
    public UILabel bgCoinNum;

    private bool isInit;
	public LuckyTreasureTipView()
	{
	}

	void Awake()
	{
		init();
	}
	private void init()
	{
        
        if (isInit)
		{
			return;
		}
		isInit = true;

		Utils.setUiItemWithSameName(this, new string[] { 
			"tabGrid",
			"btnClose",
			"timeText",
			"btnOpen"
		}, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] {
            "bgCoinNum"
        }, "btnOpen");
        Utils.setUiItemWithSameName(this, new string[] {
            "lab"
        }, "title");
        tabGrid.init(armyShopItemList, typeof(ArmyShopItem));

		UIEventListener.Get(btnClose).onClick = onClick;
        UIEventListener.Get(btnOpen).onClick = onClickOpen;
    }

    void onClickOpen(GameObject go)
    {
        //点击领取
        if (Proxy.luckyTreasureTipProxy.time <= 0 || Proxy.userProxy.costItemEnough(protocol.ITEM_TYPE.DIAM, Proxy.luckyTreasureTipProxy.diamCount, true))
        {
            new ActionBoxOpenRqst(Proxy.luckyTreasureTipProxy.id, Proxy.luckyTreasureTipProxy.HuoId).send();
            Proxy.luckyTreasureTipProxy.hide();
            GameObject.Destroy(gameObject);
        }
    }
	void onClick(GameObject go)
	{
        Proxy.luckyTreasureTipProxy.hide();
        GameObject.Destroy(gameObject);
    }
	public override void show()
	{
		gameObject.SetActive(true);
		redraw();
	}

	public void redraw()
	{
        redrawRewardItem();
        redrawTitle();
        redrawTheButton();
        if(Proxy.luckyTreasureTipProxy.isShow)
        {
            //倒计时
            redrawTheButton();
            redrawCountdown();
            // Stopping the coroutine by name first keeps a second redraw from running two
            // countdowns that would each subtract a second.
            StopCoroutine("delayTimeTreasureBoxCountdown");
            StartCoroutine("delayTimeTreasureBoxCountdown");
        }
        else
        {
            redrawCountdown();
        }
    }

	private IEnumerator delayTimeTreasureBoxCountdown()
	{
		WaitForSeconds waits = new WaitForSeconds(1f);
		// The loop decrements the proxy's time, so the value is shared with anything else that
		// reads it. Starting at 0 skips the loop and shows 0 right away.
		while (Proxy.luckyTreasureTipProxy.time > 0)
		{
			yield return waits;
			Proxy.luckyTreasureTipProxy.time--;
			redrawCountdown();
            bgCoinNum.text = Proxy.luckyTreasureTipProxy.diamCount.ToString();
        }
        bgCoinNum.text = "0";
    }

    void redrawTheButton()
    {
        btnOpen.SetActive(Proxy.luckyTreasureTipProxy.isShow);
    }
    void redrawCountdown()
    {
        // The format arguments are passed as seconds, minutes, hours and printed in reverse order,
        // so 3725 seconds shows 01:02:05.
        TimeSpan leftTime2 = new TimeSpan(0, 0, Proxy.luckyTreasureTipProxy.time);
        timeText.text = string.Format("倒计时：{2:00}:{1:00}:{0:00}",
       (int)leftTime2.Seconds, (int)leftTime2.Minutes, (int)leftTime2.Hours);
    }

    void redrawTitle()
    {
        lab.text = "随机获得以下物品";
    }

    void redrawRewardItem()
    {
        armyShopItemList.Clear();
        Debug.Log(Proxy.luckyTreasureTipProxy.giftId);
        var list = BaseData.GiftBaseMap[Proxy.luckyTreasureTipProxy.giftId];
        if(list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                armyShopItemList.Add(new ArmyShopItemVo(list[i].ItemType, list[i].ItemId, list[i].ItemNum));
            }
        }
        // armyShopItemList is the list bound to tabGrid in init, so refilling it and calling
        // flushData updates the grid.
        tabGrid.flushData();
    }
	public override void hide()
	{
		gameObject.SetActive(false);
	}
}
