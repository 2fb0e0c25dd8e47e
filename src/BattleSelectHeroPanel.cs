/*
 * Builds the hero-selection panel of the battle select screen: a two-tab strip, and a scrolling
 * grid that lists either the player's heroes or the skins of the selected hero, plus a row of
 * three recommended heroes. show runs the one-time init, forces the hero tab, loads the
 * recommended hero IDs for the current battle type, then redraws. Selection state lives in
 * Proxy.battleSelectProxy, which both this panel and the tab items read, so the tab must be set
 * there before redraw rebuilds the tab VOs. Clicking a recommended hero updates that state, sends
 * the selection and scrolls the grid to that hero.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using System;

public class BattleSelectHeroPanel : MonoBehaviour {
	public UIScrollView heroItems;
	public DataGroup heroGrid;
	public DataGroup tabGrid;

	public List<BattleSelectHeroTabItemVo> tabList = new List<BattleSelectHeroTabItemVo>();
	public List<BattleSelectHeroItemVo> heroList = new List<BattleSelectHeroItemVo>();
	GameObject Img_recommendBg;
	/// <summary>
	/// Three recommended-hero slots created in init, paired by index with battleRecommendHeroIdArr.
	/// </summary>
	List<BattleSelectHeroItem> battleRecommendHeroArr = new List<BattleSelectHeroItem>();
	List<int> battleRecommendHeroIdArr = new List<int>();

	/// <summary>
	/// Guards init so repeated show calls do not add more item components or click handlers.
	/// </summary>
	private bool isInit = false;
	private Dictionary<BattleSelectHeroTabEnum, string> tabNames = new Dictionary<BattleSelectHeroTabEnum, string>() { {BattleSelectHeroTabEnum.hero, "英雄"}, {BattleSelectHeroTabEnum.skin, "皮肤"} };
	private void init() {
		if ( isInit ) {
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName(this, new string[]{ "heroGrid" }, "heroItems");
		Utils.setUiItemWithSameName(this, new string[]{ "tabGrid", "heroItems" });
		tabGrid.init(tabList, typeof(BattleSelectHeroTabItem));
		heroGrid.init(heroList, typeof(BattleSelectHeroItem));
		Img_recommendBg = Utils.FindChildByType<GameObject>(transform, "Img_recommendBg");
		for (int i = 0; i < 3; i++)
		{
			battleRecommendHeroArr.Add(Utils.FindChildByType<GameObject>(Img_recommendBg.transform, "battleRecommendHeroItem" + (i + 1)).AddComponent<BattleSelectHeroItem>());
			// Copies the loop counter so each click handler reads its own slot; a lambda that
			// captured i directly would see the value left after the loop ends.
			int index = i;
			UIEventListener.Get(battleRecommendHeroArr[i].gameObject).onClick = delegate ( GameObject go ) {
				int heroId = battleRecommendHeroIdArr[index];
				int skinId = Proxy.battleSelectProxy.selectedSkinId;
				int skinHeroId = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId].HeroId : 0;
				// The click does nothing when the selected skin already belongs to this hero, or
				// when the skin tab is open.
				if (skinHeroId == heroId || Proxy.battleSelectProxy.selectedHeroTab !=  BattleSelectHeroTabEnum.hero)
				{
					return;
				}
				// setEquipSkinId turns the hero's base skin into the skin the player has equipped
				// on that hero, if they own the hero.
				Proxy.battleSelectProxy.setEquipSkinId(Model.userVo.getBaseSkinId(heroId));
				View.battleSelectView.redraw();
				View.battleSelectView.battleSelectHeroPanel.redrawTabInfo();
				View.battleArmyView.redraw();
				Proxy.battleSelectProxy.selectSkin();
				// Scroll target groups indices in pairs. For 20 items and j = 14, progress is (7 +
				// 1) / 10 = 0.8. Indices below 12 stay at 0, and the last pair scrolls to 1; when
				// the count is odd, only the last item does.
				float progress = 0f;
				for (int j = 0; j < heroList.Count; j++)
				{
					if (heroList[j].HeroId == heroId)
					{
						progress = (Mathf.Floor(j / 2f) + 1) / Mathf.Ceil(heroList.Count / 2f);
						if (j < 12) {
							progress = 0f;
						} else if (heroList.Count % 2 == 0 && (j == heroList.Count - 1 || j == heroList.Count - 2)) {
							progress = 1f;
						} else if (j == heroList.Count - 1) {
							progress = 1f;
						}
						break;
					}
				}
				heroItems.SetDragAmount(0f, progress, false);
			};
		}

	}

	public void show() {
		init();
		gameObject.SetActive(true);

		// The tab is set in the proxy first because redraw builds the tab VOs from it.
		Proxy.battleSelectProxy.selectedHeroTab = BattleSelectHeroTabEnum.hero;
		setRecommendHeroIdArr();
		redraw();
	}

	/// <summary>
	/// Reads the IDs from the first OpenBaseMap entry whose FightStype matches the current battle
	/// type. The loop stops at that entry even when its RecommendHeroID is empty.
	/// </summary>
	private void setRecommendHeroIdArr() {
		battleRecommendHeroIdArr.Clear();
		var _openBaseMap = BaseData.OpenBaseMap;
		foreach (var keyValue in _openBaseMap)
		{
			if (keyValue.Value.FightStype == (int)SingtonMgr.gameManager.BattleType)
			{
				if (keyValue.Value.RecommendHeroID != string.Empty)
				{
					string heroIdStr = string.Empty;
					// A value with two non-empty halves split by ';' holds one list per side. For
					// ORE_CAR, map 0 uses the first half, and on map 1 team 1 gets the second
					// half. In other battle types team 1 gets the first half and other teams the
					// second. Any other value uses the first half.
					string[] recommendHeroIDArr = keyValue.Value.RecommendHeroID.Split(';');
					if (recommendHeroIDArr.Length == 2 && recommendHeroIDArr[1] != string.Empty)
					{
						BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
						if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR) {
							if (SingtonMgr.gameManager.mapId == 0) {
								heroIdStr = recommendHeroIDArr[0];
							} else if (SingtonMgr.gameManager.mapId == 1) {
								heroIdStr = battleUserVo.tId == 1 ? recommendHeroIDArr[1] : recommendHeroIDArr[0];
							}
						} else {
							heroIdStr = battleUserVo.tId == 1 ? recommendHeroIDArr[0] : recommendHeroIDArr[1];
						}

					}
					else
					{
						heroIdStr = recommendHeroIDArr[0];
					}
					// Example: "3,5,7;9,11,13" for team 1 outside ORE_CAR yields [3, 5, 7].
					var heroId = heroIdStr.Split(',');
					for (int i = 0; i < heroId.Length; i++ )
					{
						battleRecommendHeroIdArr.Add(Utils.ConvertStrToInt(heroId[i]));
					}
				}
				break;
			}
		}
	}

	public void selectTab ( BattleSelectHeroTabEnum battleSelectHeroTabEnum ) {
		if ( Proxy.battleSelectProxy.selectedHeroTab == battleSelectHeroTabEnum ) {
			return;
		}
		// The skin tab lists the skins of the selected skin's hero, so it needs a selected skin;
		// otherwise a tip is shown and the tab stays as it is.
		if ( battleSelectHeroTabEnum == BattleSelectHeroTabEnum.skin && Proxy.battleSelectProxy.selectedSkinId == 0 ) {
			Proxy.textTipProxy.addText("请先选择英雄!");
			return;
		}
		Proxy.battleSelectProxy.selectedHeroTab = battleSelectHeroTabEnum;
		// Entering the skin tab swaps the selected skin for the one equipped on that hero, if the
		// player owns the hero.
		if ( Proxy.battleSelectProxy.selectedHeroTab == BattleSelectHeroTabEnum.skin ) {
			Proxy.battleSelectProxy.setEquipSkinId(Proxy.battleSelectProxy.selectedSkinId);
		}
		redraw();
	}

	public void redraw () {
		redrawTabGrid();
		redrawTabInfo();
        resetHeroPosition();
	}
	private void redrawTabGrid () {
		// Tab VOs are rebuilt on each redraw because each VO fixes its selected flag from the
		// proxy's selectedHeroTab when it is constructed.
		tabList.Clear();
		foreach ( var keyValue in tabNames ) {
			BattleSelectHeroTabEnum battleSelectHeroTabEnum = keyValue.Key;
			string labName = keyValue.Value;
			tabList.Add(new BattleSelectHeroTabItemVo(labName, battleSelectHeroTabEnum));
		}
		tabGrid.flushData();
	}

	public void redrawTabInfo () {
		switch ( Proxy.battleSelectProxy.selectedHeroTab ) {
			case BattleSelectHeroTabEnum.hero:
				redrawHeroGrid();
				break;
			case BattleSelectHeroTabEnum.skin:
				redrawSkinGrid();
				break;
		}
	}

	private void redrawHeroGrid () {
		heroList.Clear();
		List<int> heroIdList = new List<int>();
		// In competition modes the grid lists the proxy's competition heroes as base skin IDs. The
		// player's assigned hero is added to that list first if it is missing.
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION||Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2) {
			int heroId = Model.battleVo.uid2BattleUserVo[Model.userVo.uid].battleData.heroId;
			if (!Proxy.battleSelectProxy.heroList.Contains(heroId)) {
				Proxy.battleSelectProxy.heroList.Add(heroId);
			}
			heroIdList = Proxy.battleSelectProxy.getCompetitionHeroList();
		} else {
			heroIdList = Proxy.heroProxy.getHeroList(0);
		}

		Proxy.heroProxy.returnSkinListSort(heroIdList);


		foreach ( int heroId in heroIdList ) {
			heroList.Add(new BattleSelectHeroItemVo(heroId));
		}
		heroGrid.flushData();
		updateRecommendHero();
	}

	private void redrawSkinGrid () {
		heroList.Clear();

		// An unknown selected skin leaves the grid empty.
		int skinId = Proxy.battleSelectProxy.selectedSkinId;
		if ( BaseData.SkinIdBaseMap.ContainsKey(skinId) ) {
			int heroId = BaseData.SkinIdBaseMap[skinId].HeroId;
			List<int> skinIdList = Proxy.heroProxy.getSkinList(0, heroId, true);
			foreach ( int _skinId in skinIdList ) {
				heroList.Add(new BattleSelectHeroItemVo(_skinId));
			}
		}

		heroGrid.flushData();
	}
    void resetHeroPosition()
    {
        heroItems.ResetPosition();
    }
	private void updateRecommendHero()
	{
		// The recommend row stays hidden in competition modes and when no recommended IDs were
		// loaded.
		Img_recommendBg.SetActive(false);
		if (Model.battleVo.battleType != BATTLE_TYPE.COMPETITION && Model.battleVo.battleType != BATTLE_TYPE.COMPETITION_V2 && battleRecommendHeroIdArr.Count > 0)
		{
			for(int i = 0; i < battleRecommendHeroArr.Count; i++)
			{
					battleRecommendHeroArr[i].updateData(new BattleSelectHeroItemVo(Model.userVo.getBaseSkinId(battleRecommendHeroIdArr[i])));
			}
			Img_recommendBg.SetActive(true);
		}
	}
}
