/*
 * UIProxy binding for ArmyTipView, with no members of its own.
 */
using UnityEngine;
using protocol;

public class ArmyTipProxy : UIProxy<ArmyTipView> {
}
