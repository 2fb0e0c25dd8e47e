/*
 * Wheel slot renderer for a TurnTableItemVo. It first hides both the item and hero subtrees, then
 * shows one of them by item type. Hero types show the hero icon. Medals show the icon, the count
 * and the level sprites. Any other type shows the icon and count with the level sprites hidden.
 * Sprites are resized only while the turn table proxy is the open module.
 */
using UnityEngine;
using SGF;
using protocol;

public class TurnTableItem : BaseItemRender
{
	public UISprite bgLevel;
	public UISprite level;
	public UISprite experience;
	TurnTableItemVo vo;
	public  GameObject item;
	public  GameObject hero;
	public  UISprite itemBg;
	public  UISprite herpBg;
	public UILabel itemLabel;
	public Texture mask;

	bool isInit;

	public TurnTableItem()
	{
	}

	protected void init()
	{
		if(isInit)
			return;
		isInit = true;
		Utils.setUiItemWithSameName(this,new string[]{"item","hero","experience"},string.Empty);
		Utils.setUiItemWithSameName(this,new string[]{"itemBg","itemLabel","level","bgLevel"},"item");
		Utils.setUiItemWithSameName(this,new string[]{"herpBg"},"hero");
	}

	void Awake()
	{
		init();
	}

	public override void updateData(object data)
	{
		base.updateData(data);
		init();
		vo = data as TurnTableItemVo;

		if(vo == null)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);

		item.SetActive(false);
		if(hero != null)
			hero.SetActive(false);
		// The experience mark shows only for hero test items, as TurnTableItemVo sets it.
		experience.gameObject.SetActive(vo.isShow);

		if(vo.commonItem.ItemType == ITEM_TYPE.HERO 
			|| vo.commonItem.ItemType == ITEM_TYPE.HERO_TEST 
			|| vo.commonItem.ItemType == ITEM_TYPE.HERO_TEST_DAY)
		{
			hero.gameObject.SetActive(true);
			herpBg.spriteName = Proxy.userProxy.getItemIcon(vo.commonItem);

			// The atlas and then its material are cloned before updateItem, giving this sprite its
			// own atlas and material; the shared atlas keeps its own. Each update clones them again.
			if(herpBg.gameObject.GetComponent<ScaleTexcoord>() != null)
			{
				herpBg.atlas = Instantiate(herpBg.atlas) as UIAtlas;
				herpBg.atlas.spriteMaterial = Instantiate(herpBg.atlas.spriteMaterial) as Material;
				herpBg.gameObject.GetComponent<ScaleTexcoord>().updateItem();
			}

		}else if(vo.commonItem.ItemType == ITEM_TYPE.MEDAL_ID)
		{
			item.SetActive(true);
			bgLevel.gameObject.SetActive(true);
			level.gameObject.SetActive(true);
			itemBg.spriteName = Proxy.userProxy.getItemIcon(vo.commonItem);
			itemLabel.text = vo.count.ToString();
			level.spriteName = vo.level;
			bgLevel.spriteName = vo.bgLevel;

			// On the wheel, medal sprites are sized 44×51 and other items 44×44.
			if(BaseUIProxy.currentOpeningModule == Proxy.turnTableProxy)
			{
				itemBg.width = 44;
				itemBg.height = 51;
				level.width = 44;
				level.height = 51;
				bgLevel.width = 44;
				bgLevel.height = 51;
			}

			// The level sprite is lifted 3 units in every module, not only on the wheel.
			level.gameObject.transform.localPosition = new Vector3(0,3,0);
		}else
		{
			item.SetActive(true);
			bgLevel.gameObject.SetActive(false);
			level.gameObject.SetActive(false);
			itemBg.spriteName = Proxy.userProxy.getItemIcon(vo.commonItem);
			itemLabel.text = vo.count.ToString();
			// The level sprite names are still assigned while hidden. For items that are not
			// medals, TurnTableItemVo sets them to empty strings.
			level.spriteName = vo.level;
			bgLevel.spriteName = vo.bgLevel;

			if(BaseUIProxy.currentOpeningModule == Proxy.turnTableProxy)
			{
				itemBg.width = 44;
				itemBg.height = 44;
				level.width = 44;
				level.height = 44;
				bgLevel.width = 44;
				bgLevel.height = 44;
			}
		}
	}
}
