/*
 * A bubble tab with a label, selected if its type is the current tab.
 */
using UnityEngine;

public class UserBubbleTabItemVo : BaseTabItemVo
{
	public int type;

	public UserBubbleTabItemVo (string labName, int type) : base (labName, type == Proxy.userProxy.selectedBubbleTab, 0)
	{
		this.type = type;
	}
}
