/*
 * Derives a sprite name and tint from an id and a state. init runs from the constructor and again
 * on each matching event, and it reads the battle type each time.
 */
using protocol;
using System;
using UnityEngine;

public class BattleSmallMapHoldItemVo : BattleSmallMapBaseItemVo
{
	public string bg;

	public int id;

	public int state;

	public Color bgColor;

	public BattleSmallMapHoldItemVo(BoxCollider2D boxCollider, int id, int state) : base(boxCollider)
	{
		this.init(id, state);
	}

	public void init(int id, int state)
	{
		this.id = id;
		this.state = state;
		if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
		{
			string text = string.Empty;
			// Ids 1 to 4 map to a letter; any other id leaves it empty.
			int num = this.id;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num == 4)
						{
							text = "d";
						}
					}
					else
					{
						text = "c";
					}
				}
				else
				{
					text = "b";
				}
			}
			else
			{
				text = "a";
			}
			string text2 = string.Empty;
			switch (this.state)
			{
			case 1:
				text2 = "zl";
				break;
			case 2:
				text2 = "zl";
				break;
			case 3:
				text2 = "wf";
				break;
			case 4:
				text2 = "wf";
				break;
			case 5:
				text2 = "df";
				break;
			case 6:
				text2 = "df";
				break;
			}
			this.bg = string.Format("judian_zl_{1}", text2, text);
			// States 1 to 6 pair into three codes, and the first two codes each get their own
			// color; every other state, including one outside 1 to 6, gets the last color.
			this.bgColor = ((!text2.Equals("zl")) ? ((!text2.Equals("wf")) ? Utils.hexToColor("ff0000") : Utils.hexToColor("006BFF")) : Utils.hexToColor("ffffff"));
		}
		else
		{
			// Example: states 1 and 2 give 1, 3 and 4 give 2, 5 and 6 give 3; state 0 also gives
			// 1, because -1/2 truncates to 0.
			this.bg = string.Format("battle_hold_{0}", (state - 1) / 2 + 1);
			this.bgColor = Utils.hexToColor("ffffff");
		}
	}
}
