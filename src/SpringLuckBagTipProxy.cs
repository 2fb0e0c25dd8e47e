/*
 * Proxy for SpringLuckBagTipView, with a public isShow flag that nothing here sets.
 */
using UnityEngine;

public class SpringLuckBagTipProxy : UIProxy<SpringLuckBagTipView>
{
    public bool isShow;

    public SpringLuckBagTipProxy()
    {
        
    }
}
