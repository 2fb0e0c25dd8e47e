/*
 * Describes and shows one reward cell. ArmyMedalItemVo has two constructors. One takes a shop id,
 * reads the icon and name from Proxy.armyNewProxy and the count from ArmyShopBaseMap, and treats
 * shop Type 9 as a medal. The other takes an item type, item id and count, reads the icon and name
 * from Proxy.userProxy, and treats type 9 as a medal. Medals get a level sprite and a background
 * sprite built from MedalBaseMap. ArmyMedalItem copies these strings onto its sprites and labels.
 * When vo.id is 21 it forces the icon to 66 by 66.
 */
using protocol;
using UnityEngine;

public class ArmyMedalItemVo
{
	public string itemIcon;
	public string itemLabel;
	public string itemNum;
	public string level;
	public string bgLevel;

	/// <summary>
	/// Set only by the three-argument constructor; the shop-id constructor leaves it 0.
	/// </summary>
	public int id;
	public int itemId;

	public ArmyMedalItemVo(int id)
	{
		itemIcon = Proxy.armyNewProxy.getIcon(id);
		itemLabel = Proxy.armyNewProxy.getIconName(id);
		itemNum = BaseData.ArmyShopBaseMap[id].Num.ToString();
		if (BaseData.ArmyShopBaseMap[id].Type == 9) {
			MedalBaseVo vo = BaseData.MedalBaseMap.ContainsKey(BaseData.ArmyShopBaseMap[id].TypeId)? BaseData.MedalBaseMap[BaseData.ArmyShopBaseMap[id].TypeId]: null; 
			// Medal sprite names come from the medal's type and level, e.g. type 2, level 3 gives
			// "medal_2_3" and background "medal_2".
			level = string.Format("medal_{0}_{1}", vo.Type, vo.Lv);
			bgLevel =  string.Format("medal_{0}", vo.Type);
		} else {
			level = string.Empty;
			bgLevel = string.Empty;
		}
	}

	public ArmyMedalItemVo(int id, int itemId, int itemNum)
	{
		this.id = id;
		this.itemId = itemId;
		// The id here is an item type number and is cast to ITEM_TYPE for the lookup.
		itemIcon = Proxy.userProxy.getItemIcon((ITEM_TYPE)id, itemId);
		itemLabel = Proxy.userProxy.getItemName((ITEM_TYPE)id, itemId);
		this.itemNum = itemNum.ToString();
		if (id == 9) {
			MedalBaseVo vo = BaseData.MedalBaseMap.ContainsKey(itemId)? BaseData.MedalBaseMap[itemId]: null; 
			level = string.Format("medal_{0}_{1}", vo.Type, vo.Lv);
			bgLevel =  string.Format("medal_{0}", vo.Type);
		} else {
			level = string.Empty;
			bgLevel = string.Empty;
		}
	}
}

public class ArmyMedalItem : MonoBehaviour
{
	public UISprite itemIcon;
	public UISprite level;
	public UISprite bgLevel;
	public UILabel itemLabel;
	public UILabel itemNum;

	private bool isInit;

	public void hide()
	{
		gameObject.SetActive(false);
	}

	private void Awake()
	{
		init();
	}

	private void init()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[] { "itemIcon", "itemLabel", "itemNum", "level", "bgLevel" }, string.Empty);
	}

	public void show(ArmyMedalItemVo vo)
	{
		gameObject.SetActive(true);
		itemIcon.spriteName = vo.itemIcon;
		// Resizes the icon to the sprite's own size first, so the 66 by 66 override for id 21 has
		// to come after it.
		itemIcon.MakePixelPerfect();
		if (vo.id == 21) {
			itemIcon.width = 66;
			itemIcon.height = 66;
		}
		itemLabel.text = vo.itemLabel;
		itemNum.text = vo.itemNum;
		level.spriteName = vo.level;
		bgLevel.spriteName = vo.bgLevel;
	}
}
