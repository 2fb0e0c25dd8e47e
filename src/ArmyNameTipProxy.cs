/*
 * Gives ArmyNameTipView its UIProxy and adds no members of its own.
 */
using protocol;

public class ArmyNameTipProxy : UIProxy<ArmyNameTipView> 
{
}
