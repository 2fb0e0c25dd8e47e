/*
 * Tip panel whose button sends a GrabRedPacketInfo request and then destroys this tip's
 * GameObject. The response to that request opens the luck bag view through SpringLuckBagProxy.
 */
using UnityEngine;
using protocol;

public class SpringLuckBagTipView : UIBaseView
{
    public GameObject btnGo;
    bool isInit;

    void init()
    {
        if (isInit == true)
            return;

        isInit = true;

        Utils.setUiItemWithSameName(this, new string[]
        { 
            "btnGo",
        }, string.Empty);

        UIEventListener.Get(btnGo).onClick = onClickGo;
    }

    void Awake()
    {
        init();
    }

    void onClickGo(GameObject go)
    {
        new BaseRqst(MSG.GrabRedPacketInfo).send();
        Destroy(this.gameObject);
    }
}
