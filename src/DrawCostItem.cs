/*
 * One cost button of the crystal draw screen. While enabled it listens for Timing events to
 * refresh the free-draw countdown. A click checks that the player can pay, except for a single
 * draw that is currently free, and then sends a CrystalDrawRqst.
 */
using protocol;
using System;
using UnityEngine;

public class DrawCostItem : BaseCostItem
{
    public UILabel free;
    DrawCostItemVo drawCostItemVo;

    public DrawCostItem()
    {
    }

    override protected void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[]{
            "free"}, string.Empty);
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    /// <summary>
    /// Subscribing in OnEnable and removing in OnDisable means only visible items react to the
    /// timer.
    /// </summary>
    void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
    }
    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
    }

    void onTiming(GameEventArgs e)
    {
        redrawFree();
    }

    void onClickItem(GameObject go)
    {
        // The cost check is skipped only for a single draw while DrawProxy reports it free.
        if (drawCostItemVo.isMulti || !Proxy.drawProxy.isFree())
        {
            if (!Proxy.userProxy.costItemEnough(
                    drawCostItemVo.itemType,
                    drawCostItemVo.itemId,
                    drawCostItemVo.count)) {
                return;
            }
        }
        (new CrystalDrawRqst(
            drawCostItemVo.isMulti
        )).send();
    }

    override public void updateData(object data)
    {
        base.updateData(data);
        init();
        drawCostItemVo = data as DrawCostItemVo;
        if (drawCostItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        redrawFree();
    }

    /// <summary>
    /// Multi-draw items have no free timer, so their labels are left as set by the base item.
    /// </summary>
    void redrawFree()
    {
        if (drawCostItemVo.isMulti)
        {
            return;
        }
        TimeSpan freeTimeSpan = Proxy.drawProxy.getFreeTimeSpan();
        // A negative span means the free draw is available now.
        if (freeTimeSpan.TotalSeconds < 0)
        {
            free.text = string.Empty;
            labCount.text = "免费";
        }
        else
        {
            labCount.text = drawCostItemVo.labCount;
            // Days fold into hours, for example 1 day 2 h 3 min 4 s prints "26:03:04".
            free.text = string.Format("{0:00}:{1:00}:{2:00}后免费",
                freeTimeSpan.Days * 24 + freeTimeSpan.Hours,
                freeTimeSpan.Minutes,
                freeTimeSpan.Seconds
            );
        }
    }
}
