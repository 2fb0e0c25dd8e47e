/*
 * Root view of the mail screen. It binds the back button, the empty notice and the mail panel
 * once, and hides the mail proxy on back. It shows and hides Proxy.userMoneyProxy together with
 * itself.
 */
using UnityEngine;

public class MailView : ModuleBaseView
{
    public MailPanel mailPanel;
    public GameObject btnBack;

    public GameObject mailNull;

    private bool isInit;

    void init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnBack", "mailNull" }, string.Empty);
        Utils.addUIItemComponent(this, new string[] { "mailPanel"}, string.Empty);

        UIEventListener.Get(btnBack).onClick = onClickBack;

    }


    void onClickBack(GameObject go)
    {
        Proxy.mailProxy.hide();

    }


    void Awake()
    {
        init();
    }


    public override void show()
    {
        base.show();
        Proxy.userMoneyProxy.show();
    }

    public override void hide()
    {
        base.hide();
        Proxy.userMoneyProxy.hide();
    }

}
