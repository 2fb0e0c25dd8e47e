/*
 * Shows the player's current skin during ban/pick: its name, its hero model and, when
 * Utils.getHeroPetModelItemVo returns data, a second pet model. init runs once; it binds the label
 * and model and adds a HeroModelItem at runtime to the child named heroPetModelItem.
 */
using System;
using UnityEngine;

public class BattleBanAdjustPanel : MonoBehaviour
{
	/* 自动生成代码，请勿修改 start */
	public UILabel labName;
	public HeroModelItem heroModelItem;
	public HeroModelItem heroPetModelItem;
	/* 自动生成代码，请勿修改 end */

	private Boolean isInit = false;

	private void init()
	{
		if (isInit)
		{
			return;
		}
		isInit = true;
		/* 自动生成代码，请勿修改 start */
		this.addUIItemComponent(new String[] { "heroModelItem"}, "");
		this.setUiItemWithSameName(new String[] { "labName" }, "");
		heroPetModelItem = Utils.FindChild(transform, "heroPetModelItem").gameObject.AddComponent<HeroModelItem>();
		/* 自动生成代码，请勿修改 end */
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
		if (heroModelItem != null)
		{
			heroModelItem.hide();
		}
		if (heroPetModelItem != null)
		{
			heroPetModelItem.hide();
		}
	}

	public void redraw()
	{
		BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
		SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[battleUserVo.battleData.skinId];
		HeroModelItemVo heroModelItemVo = new HeroModelItemVo(battleUserVo.battleData.skinId);

		labName.text = skinIdBaseVo.Name;
		heroModelItem.show(heroModelItemVo);
		// The pet model is hidden first, so a skin without pet data leaves none showing. Hero ids
		// 34 and 78 move it; other heroes keep its last position.
		heroPetModelItem.hide();
		switch (battleUserVo.battleData.heroId)
		{
			case 34:
				heroPetModelItem.transform.localPosition = new Vector3(-122, -22, 0);
				break;
			case 78:
				heroPetModelItem.transform.localPosition = new Vector3(-139, 200, 0);
				break;
		}
		HeroModelItemVo heroPetModelItemVo = Utils.getHeroPetModelItemVo(battleUserVo.battleData.skinId);
		if (heroPetModelItemVo != null)
		{
			heroPetModelItem.show(heroPetModelItemVo);
		}
    }
}
