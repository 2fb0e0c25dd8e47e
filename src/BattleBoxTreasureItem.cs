/*
 * Renders one box slot as locked, empty or holding a box. For a held box it runs a once-per-second
 * countdown to the ready time, which also prices opening early in diamonds. Clicking open records
 * the slot in BattleBoxProxy.selectedTreasureBoxId and sends the award request. It sends directly
 * when the countdown is done, or otherwise after costItemEnough approves the current diamCost.
 * updateData, the coroutine and the click handler all share time and diamCost.
 */
using System;
using System.Collections;
using UnityEngine;
using protocol;

public class BattleBoxTreasureItem : BaseItemRender
{
    public GameObject openState;
    public GameObject unopenState;
    public GameObject putInState;
    public UILabel unopenText;
    public UISprite treasure;
    public UISprite treasureMask;
    public UILabel timeText;
    public UILabel openText;
    public UILabel iconCostText;
    public GameObject diamOpen;
    public GameObject unopenBtn;
    public GameObject rechargeBtn;

    private BattleBoxTreasureItemVo vo;
    private bool isInit;
    TimeSpan time;
    int diamCost;

    public BattleBoxTreasureItem()
    {
    }

    /// <summary>
    /// Binds child widgets by name under their parent paths and hooks up both buttons. The isInit
    /// guard makes the repeated calls from updateData do this only once.
    /// </summary>
    protected virtual void init()
    {
        if (isInit)
            return;

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "openState", "unopenState", "putInState" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "unopenText" }, "unopenState");
        Utils.setUiItemWithSameName(this, new string[] {"treasure", "treasureMask", "timeText", "openText", "diamOpen", "unopenBtn" }, "openState");
        Utils.setUiItemWithSameName(this, new string[] { "iconCostText" }, "openState/diamOpen");
        Utils.setUiItemWithSameName(this, new string[] { "rechargeBtn" }, "unopenState");

        UIEventListener.Get(unopenBtn).onClick = OnClickOpen;
        UIEventListener.Get(rechargeBtn).onClick = OnUnopenClick;
    }

    void OnClickOpen(GameObject go)
    {
        // Set before either send so that the award reply handler clears this slot.
        Proxy.battleBoxProxy.selectedTreasureBoxId = vo.index;
        // time is refreshed by updateData and by each coroutine tick, so this check sees the
        // latest tick's value.
        if (time.TotalSeconds <= 0)
        {
            new BattleBoxAwardRqst(vo.index).send();
        }
        else
        {
            if (Proxy.userProxy.costItemEnough(ITEM_TYPE.DIAM, diamCost, true))
            {
                new BattleBoxAwardRqst(vo.index).send();
            }   
        }
    }

    void OnUnopenClick(GameObject go)
    {
        Proxy.battleBoxProxy.selectedBoxId = vo.index;
        Proxy.rechargeTipProxy.show();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        vo = data as BattleBoxTreasureItemVo;

        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        openState.SetActive(false);
        unopenState.SetActive(false);
        putInState.SetActive(false);

        if (!vo.isOpen)
        {
            unopenState.SetActive(true);
            unopenText.text = "VIP2开启";
        }
        else if (vo.boxTypeId <= 0)
        {
            putInState.SetActive(true);
        }
        else
        {
            openState.SetActive(true);
            // For example, boxTypeId 3 selects sprite "box3".
            treasure.spriteName = string.Format("box{0}", vo.boxTypeId);
            // A span that timeProxy derives from vo.time. Zero or less is treated as ready.
            time = Proxy.timeProxy.getTimeSpan(vo.time);

            if (time.TotalSeconds <= 0)
            {
                openText.gameObject.SetActive(true);
                treasureMask.gameObject.SetActive(false);
                diamOpen.SetActive(false);
                // The format prints argument 2 first, so the label reads hours:minutes:seconds,
                // all zero here.
                timeText.text = string.Format("{2:00}:{1:00}:{0:00}", 0, 0, 0);
            }
            else
            {
                openText.gameObject.SetActive(false);
                treasureMask.gameObject.SetActive(true);
                diamOpen.SetActive(true);
                redrawCountdown();
                StopCoroutine(delayTreasureBoxCountdown());
                StartCoroutine(delayTreasureBoxCountdown());
            }
        }
    }

    /// <summary>
    /// Every second it recomputes time from vo.time and redraws. Once time reaches zero it swaps
    /// the diamond button for the ready text.
    /// </summary>
    IEnumerator delayTreasureBoxCountdown()
    {
        WaitForSeconds waits = new WaitForSeconds(1f);
        while (time.TotalSeconds > 0)
        {
            yield return waits;
            time = Proxy.timeProxy.getTimeSpan(vo.time);
            redrawCountdown();
        }
        diamOpen.SetActive(false);
        openText.gameObject.SetActive(true);
    }

    void redrawCountdown()
    {
        // Arguments are passed as seconds, minutes, hours and printed in reverse, so 1h 2m 5s
        // shows 01:02:05. Hours excludes whole days.
        timeText.text = string.Format("{2:00}:{1:00}:{0:00}", time.Seconds, time.Minutes, time.Hours);
        // The cost is piecewise linear and rounded up. It is 0 when done, 1 under 5 minutes, then
        // rises from 2 at 5 minutes toward 13 at one hour (1800 s gives ceil(6+1)=7). From 12 at
        // one hour it climbs to 88 at eight hours (14400 s gives ceil(32.57+12)=45). It then
        // reaches 245 at 24 hours.
        diamCost = (int)(time.TotalSeconds <= 0 ? 0 : time.TotalSeconds < 5 * 60 ? 1d :  time.TotalSeconds < 60 * 60 ? Math.Ceiling(((13 - 1) / (60d * 60d)) * time.TotalSeconds + 1) : time.TotalSeconds < 8 * 60 * 60 ? Math.Ceiling(((88 - 12) / (60d * 60d * 8d - 60d * 60d)) * (time.TotalSeconds - 3600) + 12) : Math.Ceiling(((245 - 88) / (60d * 60d * (24d - 8d))) * (time.TotalSeconds - 60 * 60d * 8d) + 88) );
        iconCostText.text = diamCost.ToString();
    }
}
