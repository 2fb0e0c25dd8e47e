/*
 * Carries the diamond shortfalls, star count and triggering button that HeroStarBottom fills in
 * before opening the exchange tip.
 */
using UnityEngine;
using protocol;
public class HeroStarExchangeTipProxy : UIProxy<HeroStarExchangeTipView>
{
    public int diamNum = 0;

    public int diamNumQuick = 0;

    public int starNum;

    public HeroStarQuickTip showSwitch; 

}
