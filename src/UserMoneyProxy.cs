using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// The currency bar that screens show at the top. A screen shows it with its own currencies,
/// place and panel depth, or the defaults (diamonds, gold and coins where the lobby has it); hiding
/// the bar puts the defaults back. A tip panel raises the bar above itself with showTipPanel and
/// gives it back with hideTipPanel.
/// </summary>
public class UserMoneyProxy : UIProxy<UserMoneyView>
{
    public static readonly Vector3 defaultPosition = new Vector3(18f, 292f, 0f);

    public List<CommonItem> showItems;
    public Vector3 position = defaultPosition;

    /// <summary>
    /// The depth of the bar's panel; below 0 the panel keeps its own.
    /// </summary>
    public int depth = -1;

    private bool tipShowing;
    private bool shownBeforeTip;
    private int depthBeforeTip;

    public void show(List<CommonItem> items)
    {
        show(defaultPosition, items, -1);
    }

    public void show(Vector3 position)
    {
        show(position, null, -1);
    }

    public void show(Vector3 position, List<CommonItem> items)
    {
        show(position, items, -1);
    }

    public void show(Vector3 position, List<CommonItem> items, int depth)
    {
        this.position = position;
        this.showItems = items;
        this.depth = depth;
        show();
    }

    public void showTipPanel(UserMoney panel)
    {
        showTipPanel((int)panel);
    }

    public void showTipPanel(int depth)
    {
        if (!tipShowing)
        {
            tipShowing = true;
            shownBeforeTip = view != null && view.gameObject.activeSelf;
            depthBeforeTip = this.depth;
        }
        this.depth = depth;
        show();
    }

    /// <summary>
    /// Gives the bar back as it was before showTipPanel: at its former depth, or hidden.
    /// </summary>
    public void hideTipPanel()
    {
        if (!tipShowing)
        {
            return;
        }
        tipShowing = false;
        depth = depthBeforeTip;
        if (shownBeforeTip)
        {
            show();
        }
        else
        {
            hide();
        }
    }

    /// <summary>
    /// The currencies shown: the screen's, or diamonds, gold and coins.
    /// </summary>
    public List<CommonItem> getShowItems()
    {
        if (showItems != null)
        {
            return showItems;
        }
        List<CommonItem> items = new List<CommonItem>();
        foreach (ITEM_TYPE itemType in new ITEM_TYPE[] { ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN })
        {
            CommonItem commonItem = new CommonItem();
            commonItem.ItemType = itemType;
            items.Add(commonItem);
        }
        return items;
    }

    public void resetShow()
    {
        showItems = null;
        position = defaultPosition;
        depth = -1;
    }
}
