/*
 * Adds an inputText field to ArmyGxTipView's UIProxy, which the view reads to prefill its input
 * each time it is shown.
 */
using protocol;
using UnityEngine;

public class ArmyGxTipProxy : UIProxy<ArmyGxTipView> 
{
	public string inputText;
}
