/*
 * Tracks which recharge ids the user has already bought. The list is filled from the login
 * response and extended by each recharge response. The view redraws when a new id arrives, so item
 * descriptions for bought ids disappear.
 */
using protocol;
using System.Collections.Generic;

public class QQBlueMoneyProxy : UIProxy<QQBlueMoneyView>
{
    public List<int> moneyList;
    public QQBlueMoneyProxy()
    {
       
    }
    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.Login, new VelvitroEvent(onLogin), EventPriority.PROXY);
        MsgManager.Instance.addEventListener(MSG.Recharge, new VelvitroEvent(onRecharge), EventPriority.PROXY);
    }

    private void onRecharge(GameEventArgs e)
    {
        var response = (e.data as Message).response.rechargeResponse;
        // Duplicate ids are ignored, so the view redraws only when the list actually gains an
        // entry.
        if (moneyList.Contains(response.rechargeId))
        {
            return;
        }
        moneyList.Add(response.rechargeId);
        view.redraw();
        
    }

    void onLogin(GameEventArgs e)
    {
        var response = (e.data as Message).response.loginResponse;
        // Every login replaces the list with a fresh copy of the first-recharge ids.
        moneyList = new List<int>(response.commonFirstRecharge.rechargeList);
    }
}
