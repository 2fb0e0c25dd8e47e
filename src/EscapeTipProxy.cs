/*
 * On login, if the response carries a battleEscape record, the proxy stores it and opens
 * EscapeTipView.
 */
using protocol;
using UnityEngine;

public class EscapeTipProxy : UIProxy<EscapeTipView>
{
    public CommonBattleEscape battleEsacpe;
	public EscapeTipProxy()
	{
	}

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.Login, onLogin);
    }

    void onLogin(GameEventArgs e)
    {
        var t = (e.data as Message).response.loginResponse;
        if (t.battleEscape != null)
        {
            battleEsacpe = t.battleEscape;
            Proxy.escapeTipProxy.show();
        }
    }
}
