/*
 * Holds three dynamic battle overlays: per-hero bars, damage items and PvE hero items, each a
 * DataDynamic set up once with its item type. Callers add and remove entries through the methods
 * below, and hide clears all three.
 */
using UnityEngine;

public class BattleInfoPanel : MonoBehaviour
{
	public DataDynamic heroInfos;
	
	public DataDynamic damageInfos;

	public DataDynamic pveHeroInfos;
	
	private bool isInit = false;
	
	private void init()
	{
		if (isInit == true)
		{
			return;
		}
		
		isInit = true;
		
		Utils.addUIItemComponent(this, new string[]{ "heroInfos", "damageInfos", "pveHeroInfos" }, string.Empty);
		
		heroInfos.init(typeof(BattleHeroItem));
		
		damageInfos.init(typeof(BattleDamageItem));

		pveHeroInfos.init(typeof(BattlePveHeroItem));
	}
	
	private void Awake()
	{
		init();
	}
	
	public void show()
	{
		init();
		
		gameObject.SetActive(true);
		
		redraw();
	}
	
	public void hide()
	{
		gameObject.SetActive(false);
		
		heroInfos.clearAll();
		
		damageInfos.clearAll();

		pveHeroInfos.clearAll();
	}
	
	public void redraw()
	{
	}
	
	public void addHeroItem(HeroController hc)
	{
		// The HeroController itself is the data, and each BattleHeroItem receives it in
		// updateData.
		heroInfos.addData(hc);
	}
	
	public void clearHeroItem(HeroController hc)
	{
		heroInfos.clearData(hc);
	}
	
	public void addDamageItem(DmgDetail dmgDetail)
	{
		damageInfos.addData(new BattleDamageItemVo(dmgDetail));
	}

	public void addPveHeroItem(HeroBase hc)
	{
		pveHeroInfos.addData (hc);
	}

	public void clearPveHeroItem(HeroBase hc)
	{
		pveHeroInfos.clearData (hc);
	}
}
