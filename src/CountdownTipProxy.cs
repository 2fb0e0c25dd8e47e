/*
 * Proxy for CountdownTipView: the view sets isShow on show and hide, and showCancel reveals the
 * view's cancel button.
 */
using protocol;
using UnityEngine;

public class CountdownTipProxy : UIProxy<CountdownTipView>
{
    public bool isShow;

    public CountdownTipProxy()
    {
    }

    public void showCancel()
    {
        view.showCancel();
    }
}
