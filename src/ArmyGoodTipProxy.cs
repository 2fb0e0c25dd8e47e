/*
 * Gives ArmyGoodTipView its UIProxy and adds no members of its own.
 */
using protocol;
using UnityEngine;

public class ArmyGoodTipProxy : UIProxy<ArmyGoodTipView> 
{
}
