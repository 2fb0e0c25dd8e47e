/*
 * Shows details of the skin held in Proxy.battleSelectProxy.selectedSkinId: its name, the hero
 * model and an optional pet model, the hero's two skills, the battle mode and map sprites, an
 * escape or ore-car team badge, the plunder target and the skin bonus. redraw looks up the skin's
 * base data once into skinIdBaseVo, and each redraw step reads that field, so they must run after
 * the lookup. A skin missing from the map yields an empty name, no skills and a null hero model.
 * init is guarded and called from both Awake and show, so it runs once whichever comes first.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class BattleSelectInfoPanel : MonoBehaviour {
	public UILabel labName;
	public UILabel labSkinAdd;
	public UILabel labTargetArmy;
	public UISprite modelBattleType;
	public UISprite modelMap;
	public UISprite modelType;
	public UISprite modelColon;
	public UISprite model5v5;
	public UISprite escapeType;
	public HeroModelItem heroModelItem;
	public HeroModelItem heroPetModelItem;
	public GameObject skinAdd;
	public UITable model;
	public DataGroup skillGrid;

	private SkinIdBaseVo skinIdBaseVo;
	private bool isInit = false;
	public List<BattleSelectSkillItemVo> skillList = new List<BattleSelectSkillItemVo>();
	private void init() {
		if ( isInit ) {
			return;
		}
		isInit = true;
		Utils.addUIItemComponent(this, new string[] { "heroModelItem" });
		heroPetModelItem = Utils.FindChild(transform,"heroPetModelItem").gameObject.AddComponent<HeroModelItem>();
		Utils.setUiItemWithSameName(this, new string[] { "labName" }, "name");
		Utils.setUiItemWithSameName(this, new string[] { "labSkinAdd" }, "skinAdd");
		Utils.setUiItemWithSameName(this, new string[] { "skillGrid", "model", "skinAdd", "labTargetArmy", "escapeType" });
		Utils.setUiItemWithSameName(this, new string[] { "modelType", "modelColon", "model5v5", "modelBattleType", "modelMap" }, "model");
		skillGrid.init(skillList, typeof(BattleSelectSkillItem));
	}
	void Awake () {
		init();
	}
	public void show () {
		init();
		gameObject.SetActive(true);
		redraw();
	}
	public void hide()
	{
		this.gameObject.SetActive(false);
		if (heroModelItem != null)
		{
			heroModelItem.hide();
		}
		if (heroPetModelItem != null)
		{
			heroPetModelItem.hide();
		}
	}


	public void redraw () {
		int skinId = Proxy.battleSelectProxy.selectedSkinId;
		skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
		redrawEscape();
		redrawTargetArmy();
		redrawHeroItem();
		redrawName();
		redrawSkillGrid();
		redrawModel();
		redrawSkinAdd();
	}

	private void redrawEscape () {
		// Escape battles show a badge picked by the player's team id, e.g. battleType_20_1 for
		// team 1; ore-car on map 1 uses battlePlayerType_9_ with the team id. MakePixelPerfect
		// resizes the sprite to fit its new image.
		if ( Model.battleVo.battleType == BATTLE_TYPE.ESCAPE ) {
			BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
			escapeType.spriteName = string.Format("battleType_20_{0}", battleUserVo.tId);
			escapeType.gameObject.SetActive(true);
		} else if ( SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR && SingtonMgr.gameManager.mapId == 1 ) {
			BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
			escapeType.spriteName = string.Format("battlePlayerType_9_{0}", battleUserVo.tId);
			escapeType.gameObject.SetActive(true);
		} else {
			escapeType.gameObject.SetActive(false);
		}
		escapeType.MakePixelPerfect();
	}

	private void redrawTargetArmy () {
		string targetArmyName = string.Empty;
		// Outside plunder battles the text is set empty, which clears any earlier target name.
		if ( Model.battleVo.battleType == BATTLE_TYPE.PLUNDER ) {
			targetArmyName = string.Format("对战军队：{0}", Model.battleVo.plunderArmyName);
		}
		labTargetArmy.text = targetArmyName;
	}

	private void redrawHeroItem () {
		// The pet model is hidden first, so it reappears only when getHeroPetModelItemVo returns a
		// VO for this skin.
		heroPetModelItem.hide();
		HeroModelItemVo heroModelItemVo = null;
		if ( skinIdBaseVo != null ) {
			heroModelItemVo = new HeroModelItemVo(skinIdBaseVo.Id);
			// Hero-specific pet offsets; for other heroes the pet keeps its current position.
			switch (skinIdBaseVo.HeroId)
			{
				case 34:
					heroPetModelItem.transform.localPosition = new Vector3(-155f, -110f, 0);
					break;
				case 78:
					heroPetModelItem.transform.localPosition = new Vector3(-140f, 127f, 0);
					break;
			}
			HeroModelItemVo vo = Utils.getHeroPetModelItemVo(skinIdBaseVo.Id);
			
			if (vo != null)
			{
				heroPetModelItem.show(vo);
			}
		}
		// Called with null when no skin is found.
		heroModelItem.show( heroModelItemVo);
	}

	private void redrawName () {
		labName.text = ( skinIdBaseVo != null ) ? skinIdBaseVo.Name : string.Empty;
	}

	private void redrawSkillGrid () {
		skillList.Clear();
		if ( skinIdBaseVo != null ) {
			// Each hero contributes its Skill1 and Skill2 to the grid, in that order.
			HeroBaseVo heroBaseVo = BaseData.HeroBaseMap[skinIdBaseVo.HeroId];
			skillList.Add(new BattleSelectSkillItemVo(heroBaseVo.Skill1));
			skillList.Add(new BattleSelectSkillItemVo(heroBaseVo.Skill2));
		}
		skillGrid.flushData();
	}

	private void redrawModel () {
		// The whole mode row shows only in TEAM_TYPE.NORMAL__. Its type, colon and 5v5 parts start
		// hidden on each redraw and are shown only for MATCH or MAX_RANK.
		model.gameObject.SetActive(Model.battleVo.teamType == TEAM_TYPE.NORMAL__);
		modelType.gameObject.SetActive(false);
		modelColon.gameObject.SetActive(false);
		model5v5.gameObject.SetActive(false);
		if ( Model.battleVo.battleType == BATTLE_TYPE.MATCH ) {
			modelType.spriteName = "battleType_match";
			modelType.gameObject.SetActive(true);
			modelColon.gameObject.SetActive(true);
			model5v5.gameObject.SetActive(true);
		}
		if ( Model.battleVo.battleType == BATTLE_TYPE.MAX_RANK ) {
			modelType.spriteName = "battleType_rank";
			modelType.gameObject.SetActive(true);
			modelColon.gameObject.SetActive(true);
			model5v5.gameObject.SetActive(true);
		}
		modelBattleType.spriteName = Proxy.battleSelectProxy.getBattleTypeName();
		modelMap.spriteName = Proxy.battleSelectProxy.getMapName();

		modelType.MakePixelPerfect();
		modelBattleType.MakePixelPerfect();
		modelMap.MakePixelPerfect();
		// Reposition lays out the table again after the sprite sizes change.
		model.Reposition();
	}

	private void redrawSkinAdd () {
		int skinId = Proxy.battleSelectProxy.selectedSkinId;
		bool isSkinAdd = Proxy.heroProxy.isSkinAdd(skinId);
		string strSkinAdd = Proxy.heroProxy.getStrSkinAdd(skinId);
		skinAdd.SetActive(isSkinAdd);
		labSkinAdd.text = strSkinAdd;
		// The buy panel sits lower (y -215 instead of -188) when the skin bonus row is visible.
		View.battleSelectView.battleSelectBuyPanel.transform.localPosition = new Vector3(-27.5f, isSkinAdd ? -215 : -188);

	}

	
}
