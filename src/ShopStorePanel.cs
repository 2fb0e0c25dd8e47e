/*
 * Shows the prop store as a scrolling grid. init runs once and collects the Type 1 store config
 * rows, sorted by PId. show requests the server buy counts and draws at once with the cached
 * counts; the reply redraws the grid through ShopProxy.onStoreBuyInfo.
 */
using protocol;
using System.Collections.Generic;
using UnityEngine;

public class ShopStorePanel : MonoBehaviour
{
	/// <summary>
	/// This list is handed to propGrid.init, so refilling it and calling flushData updates the
	/// grid.
	/// </summary>
	private List<ShopStoreItemVo> propList = new List<ShopStoreItemVo>();

	private DataGroup propGrid;

	private UIScrollView propItems;

	private bool isInit;

	private List<StoreBaseVo> _storeBaseVoArr = new List<StoreBaseVo>();

	private void init()
	{
		if (!isInit)
		{
			isInit = true;
			propItems = Utils.FindChildByType<UIScrollView>(base.transform, "propItems");
			propGrid = Utils.FindChildByType<DataGroup>(propItems.transform, "propGrid");
			propGrid.init(propList, typeof(ShopStoreItem));
			foreach (StoreBaseVo value in BaseData.StoreBaseMap.Values)
			{
				if (value.Type == 1)
				{
					_storeBaseVoArr.Add(value);
				}
			}
			_storeBaseVoArr.Sort((StoreBaseVo vo, StoreBaseVo baseVo) => vo.PId.CompareTo(baseVo.PId));
		}
	}

	public void show()
	{
		init();
		base.gameObject.SetActive(value: true);
		new BaseRqst(MSG.StoreBuyInfo).send();
		redrawPropGrid(bFirst: true);
	}

	public void hide()
	{
		base.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// Rebuilds every item from config on each call so the counts read from ShopProxy are current.
	/// Only the first draw resets the scroll, so later redraws keep the position.
	/// </summary>
	public void redrawPropGrid(bool bFirst = false)
	{
		propList.Clear();
		for (int i = 0; i < _storeBaseVoArr.Count; i++)
		{
			propList.Add(new ShopStoreItemVo(_storeBaseVoArr[i]));
		}
		propGrid.flushData();
		if (bFirst)
		{
			propItems.ResetPosition();
		}
	}
}
