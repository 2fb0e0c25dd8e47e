/*
 * Gives ArmyNameJunLingTipView its UIProxy and adds no members of its own.
 */
using protocol;

public class ArmyNameJunLingTipProxy : UIProxy<ArmyNameJunLingTipView> 
{
}
