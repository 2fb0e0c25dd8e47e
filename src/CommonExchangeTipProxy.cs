/*
 * Holds the title and diamNum values that CommonExchangeTipView reads on each show.
 */
using protocol;
using UnityEngine;

public class CommonExchangeTipProxy : UIProxy<CommonExchangeTipView>
{
    public double diamNum;
    public string title;
}
