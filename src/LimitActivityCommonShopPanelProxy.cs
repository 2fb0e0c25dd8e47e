/*
 * Holds state shared by the shop panel: the activity key sent with take requests and the task ids
 * the panel lists.
 */
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class LimitActivityCommonShopPanelProxy : UIProxy<LimitActivityCommonShopPanel>
{
	private FEATURE_TIME_KEY curActivty;
	
	private List<int> shopExchangeTaskIdArr = new List<int>();
	
	public LimitActivityCommonShopPanelProxy() : base()
	{
	}

	public FEATURE_TIME_KEY CurActivty
	{
		get { return curActivty; }
		set { curActivty = value; }
	}

	public List<int> ShopExchangeTaskIdArr
	{
		get { return shopExchangeTaskIdArr; }
		set { shopExchangeTaskIdArr = value; }
	}
}
