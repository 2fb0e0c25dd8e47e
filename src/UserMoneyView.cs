/*
 * Draws the currency bar from UserMoneyProxy: show places the bar, sets its panel depth and
 * rebuilds moneyList for the DataGroup, while hide also resets the proxy to its defaults.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The currency bar: one UserMoneyItem per currency the screen asked for.
/// </summary>
public class UserMoneyView : UIBaseView
{
    public DataGroup moneyGrid;
    public List<UserMoneyItemVo> moneyList = new List<UserMoneyItemVo>();

    private UIPanel panel;
    private int baseDepth;

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "moneyGrid" });
        moneyGrid.init(moneyList, typeof(UserMoneyItem));
        panel = GetComponent<UIPanel>();
        // The prefab's own depth, used whenever the proxy's depth is below 0.
        baseDepth = panel.depth;
    }

    public override void show()
    {
        base.show();
        redraw();
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.resetShow();
    }

    public void redraw()
    {
        UserMoneyProxy proxy = Proxy.userMoneyProxy;
        transform.localPosition = proxy.position;
        panel.depth = proxy.depth >= 0 ? proxy.depth : baseDepth;
        // moneyList is the list the grid was given in Awake, so it is refilled in place before
        // flushData.
        moneyList.Clear();
        foreach (protocol.CommonItem commonItem in proxy.getShowItems())
        {
            moneyList.Add(new UserMoneyItemVo(commonItem));
        }
        moneyGrid.flushData();
    }
}
