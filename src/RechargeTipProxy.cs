/*
 * Holds the message for the recharge prompt and launches the payment step. show(string) stores a
 * custom message before opening. reset restores the default both at init and whenever the view
 * hides.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;

public class RechargeTipProxy : UIProxy<RechargeTipView>
{

    public string showStrTip;

    private string defaultStrTip = "您当前的钻石不足，是否前往充值？";

    protected override void init()
    {
        base.init();
        reset();
    }

    public void show(string showStrTip)
    {
        this.showStrTip = showStrTip;
        show();
    }

    public void reset()
    {
        showStrTip = defaultStrTip;
    }

    public void goToRecharge()
    {
        string _rechargeUrl = getRechargeUrl();
        // Account, server and role are URL-escaped, and a random value from 0 to 9,999,999 is
        // appended. The query is then passed as an argument to an executable in the data folder's
        // parent.
        string url = "https://pay.example/wpay.html?pay_union=YOUR_PAY_UNION_ID&username=" + WWW.EscapeURL(View.netWebManager.netWebPara.platformParams.account) + "&server=" + WWW.EscapeURL("" + View.netWebManager.netWebPara.platformParams.serverid)
            + "&role=" + WWW.EscapeURL(Model.userVo.commonUser.name) + "&pay_money=10&rand=" + UnityEngine.Random.Range(0,10000000);
        System.Diagnostics.Process.Start(Application.dataPath + "/../webPay4399.exe", url);
    }

    public string getRechargeUrl()
    {
        UserInfoPlat _userInfo = View.netWebManager.netWebPara.platformParams;
        string _name = Model.userVo.commonUser.name;
        string url = string.Format("https://pay.example/wpay.html?pay_union=YOUR_PAY_UNION_ID&username={0}&server={1}&role={2}&pay_money=50", _userInfo.account, _userInfo.serverid, _name);

        return url;
    }
}
