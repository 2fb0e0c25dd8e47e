using UnityEngine;
using SGF;
using protocol;

/// <summary>
/// Holds the wheel tip state; the card items read selectedId and ItemType from it.
/// </summary>
public class TurnTableTipProxy : UIProxy<TurnTableTipView>
{
	public bool isStart;
	public int selectedId;
	public ITEM_TYPE ItemType;
	public int id;

	public TurnTableTipProxy ()
	{
	}
}
