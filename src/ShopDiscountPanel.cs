/*
 * Shows the shop's limited-time discount list: a tip with the offer's date range and a scrolling
 * grid of heroes and skins. The first show sends one request for the discount list. Show then
 * draws at once from whatever the shop proxy already holds. Redraw rebuilds both parts from the
 * proxy and the feature times.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using protocol;

public class ShopDiscountPanel : MonoBehaviour
{
	public UILabel labTip;
	public DataGroup heroGrid;
	
	public GameObject tip;
	public UIScrollView heroItems;
	
	bool isInit = false;
	bool hasRqst = false;
	
	public List<ShopHeroItemVo> heroList = new List<ShopHeroItemVo> ();

    private void init()
    {
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] { "labTip"}, "tip");
		Utils.setUiItemWithSameName (this, new string[] { "tip", "heroItems"}, "");
		Utils.setUiItemWithSameName (this, new string[] { "heroGrid"}, "heroItems");
		
		heroGrid.init (heroList, typeof(ShopHeroItem));
	}

    public void show()
    {
        init();
        gameObject.SetActive(true);
		// hasRqst makes the request go out only on the first show of this panel instance.
		if (hasRqst == false)
		{
			hasRqst = true;
			BaseRqst rqst = new BaseRqst(MSG.ClientJsonGetLimitDis);
			rqst.send();
		}
		
		redraw ();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }
	
	public void redraw()
	{
		redrawTip ();
		redrawHeroGrid ();
	}
	
	private void redrawTip()
	{
		CommonFeatureTime commonFeatureTime = Model.featureVo.getCommonFeatureTime (FEATURE_TIME_KEY.LIMIT_DIS);
		DateTime beginTime = Proxy.timeProxy.getDateTime (commonFeatureTime.beginTime);
		DateTime endTime = Proxy.timeProxy.getDateTime (commonFeatureTime.endTime);
		// Only month and day are shown; the bracketed hex and [-] are NGUI colour markup around
		// the date range.
		labTip.text = string.Format ("以下商品限时特惠[eb1c4b]（{0}月{1}日至{2}月{3}日）[-]", beginTime.Month, beginTime.Day, endTime.Month, endTime.Day);
	}
	
	private void redrawHeroGrid()
	{
		heroList.Clear ();
		ClientJsonGetLimitDisResponse clientJsonGetLimitDisResponse = Proxy.shopProxy.clientJsonGetLimitDisResponse;		
		if (clientJsonGetLimitDisResponse.list != null)
		{
			for (int i = 0; i < clientJsonGetLimitDisResponse.list.Count; i++)
			{
				CommonLimitDis commonLimitDis = clientJsonGetLimitDisResponse.list[i];
				// Heroes are converted to their base skin id and skins are used as they are, so
				// every grid entry is a skin id; other item types are skipped.
				if (commonLimitDis.itemType == ITEM_TYPE.HERO)
				{
					heroList.Add (new ShopHeroItemVo(Model.userVo.getBaseSkinId (commonLimitDis.itemId), true));
				}
				else if (commonLimitDis.itemType == ITEM_TYPE.SKIN)
				{
					heroList.Add (new ShopHeroItemVo(commonLimitDis.itemId, true));
				}
			}
		}
		
		heroGrid.flushData ();
		// Scrolls the view back to its start after the grid content changes.
		heroItems.ResetPosition();
	}
}
