/*
 * Holds the title and message text that CommonNoticTipView's show displays.
 */
using protocol;
using UnityEngine;

public class CommonNoticTipProxy : UIProxy<CommonNoticTipView>
{
    public string titleStr;
    public string noticStr;
    
}
