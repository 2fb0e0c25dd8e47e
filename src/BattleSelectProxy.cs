/*
 * Holds the shared selection state of the battle select screen and reacts to battle server
 * messages and purchase events. That state covers the open tab, the selected skin and hero,
 * whether the player has confirmed, and the competition hero list. reset prepares the state for a
 * new battle. setEquipSkinId and selectSkin are the usual pair: the first picks the skin to use,
 * the second checks it and sends BattleSelHeroRqst. onBattleReadyStatus follows the server status
 * through SEL, SEL_SKIN and LOADING, using currentStatus so entry actions run once per status
 * change. Views read these public fields directly and are redrawn after each change.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class BattleSelectProxy : UIProxy<BattleSelectView> {
	public BattleSelectHeroTabEnum selectedHeroTab;
	public int selectedSkinId = 0;
    public int selectedHeroId = 0;
	/// <summary>
	/// While true, selectSkin rejects skins of a different hero and tab clicks are refused.
	/// </summary>
	public bool hasSure = false;
	public BattleSelectEnum battleSelectEnum;

	/// <summary>
	/// Last status handled by onBattleReadyStatus; it is compared before being overwritten to
	/// detect entry into SEL_SKIN.
	/// </summary>
	private BATTLE_STATUS currentStatus;
	public List<BattleUser> cloneList = new List<BattleUser>();
	//竞技场选过的英雄;
	public List<int> heroList = new List<int>();
	protected override void init () {
		base.init();
		MsgManager.Instance.addEventListener(MSG.BattleLogin, onBattleLogin);
		MsgManager.Instance.addEventListener(MSG.BattleReadyStatus, onBattleReadyStatus);
		MsgManager.Instance.addEventListener(MSG.CompetitionRandHero, onCompetitionRandHero);
		Model.eventManager.addEventListener(BaseEvent.BuyHeroSuccess, onBuyHeroSuccess);
		Model.eventManager.addEventListener(BaseEvent.BuySkinSuccess, onBuySkinSuccess);
		Model.eventManager.addEventListener(BaseEvent.ChatAsyn, onChatAsyn);
	}

    private void onCompetitionRandHero(GameEventArgs e)
    {
        // The server's random pick replaces the whole competition list with one hero, which is
        // also written into the player's battle data before the selection is sent.
        heroList.Clear();
        CompetitionRandHeroResponse msg =
                        ((Message)e.data).response.competitionRandHeroResponse;
		Model.userVo.update(msg.commonUpdate);

        heroList.Add(msg.heroId);
		BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
		battleUserVo.battleData.heroId = msg.heroId;
        selectedHeroId = msg.heroId;
		// Base skin first; setEquipSkinId then swaps in the player's equipped skin for that hero
		// when they own it.
		selectedSkinId = Model.userVo.getBaseSkinId(selectedHeroId);
		setEquipSkinId(selectedSkinId);
		Proxy.battleSelectProxy.selectSkin();
		view.redraw();
		Proxy.battleSelectProxy.view.battleSelectHeroPanel.redraw();
    }

	public List<int> getCompetitionHeroList () {
		// Maps hero IDs to base skin IDs in the same order, e.g. heroes [a, b] give [baseSkin(a),
		// baseSkin(b)].
		List<int> normalSkinId = new List<int>();

		for (int i = 0; i < heroList.Count; i++)
		{
			normalSkinId.Add(Model.userVo.getBaseSkinId(heroList[i]));
		}

		return normalSkinId;
	}

    
	private void onBattleLogin ( GameEventArgs e ) {
		Proxy.countdownTipProxy.hide();
        // Ban-pick matches and observers do not open this view on login.
        if ( !Model.battleVo.isBanPick && !Model.battleVo.isObserver )
        {
            show();
        }
		

	}

	private void onBattleReadyStatus ( GameEventArgs e ) {
		BattleReadyStatusResponse msg = ((Message)e.data).response.battleReadyStatusResponse;
		// Messages arriving while the view is inactive are dropped entirely, so currentStatus is
		// not updated either.
		if (!view.gameObject.activeInHierarchy) {
			return;
		}
		Model.battleVo.updateBattleUserVos(msg.userList);

		// In clone battles each team's users take the first hero listed under their team key in
		// the clone list, along with that hero's base skin.
		if (msg.heroSelList.Count > 0) {
			Model.battleVo.updateBattleCloneList(msg.heroSelList);
			cloneList = new List<BattleUser>();
			foreach (BattleUser battleUser in msg.userList) {
				cloneList.Add(battleUser);
			}
			foreach (BattleUser battleUser in cloneList) {
				if (battleUser.tId == 1) {
					battleUser.heroId = Model.battleVo.cloneList.Find(x => {
						return x.key == 1;
					}).value[0];
					battleUser.skinId = Model.userVo.getBaseSkinId(battleUser.heroId);
				} else if (battleUser.tId == 2) {
					battleUser.heroId = Model.battleVo.cloneList.Find(x => {
						return x.key == 2;
					}).value[0];
					battleUser.skinId = Model.userVo.getBaseSkinId(battleUser.heroId);
				}
			}

			Model.battleVo.updateBattleCloneUserVos(cloneList);

		}
		switch ( msg.status ) {
			case BATTLE_STATUS.SEL:
				view.battleSelectFetterPanel.redraw();
				view.battleSelectUserPanel.redraw();
				break;
			case BATTLE_STATUS.SEL_SKIN:
				view.battleSelectUserPanel.redraw();
				// On the first SEL_SKIN of a clone battle, the player's hero and skin are loaded
				// from their clone user record and confirmed.
				if (currentStatus != BATTLE_STATUS.SEL_SKIN && Model.battleVo.battleType == BATTLE_TYPE.CLONE && Model.battleVo.cloneList.Count > 0) {
					BattleUserVo battleUserVo = Model.battleVo.getBattleCloneUserVo(Model.userVo.uid);
					selectedSkinId = battleUserVo.battleData.skinId;
                    selectedHeroId = battleUserVo.battleData.heroId;
					view.battleSelectUserPanel.onSure();
					view.redraw();
					view.battleSelectHeroPanel.redrawTabInfo();
					if (View.battleArmyView.gameObject.activeInHierarchy)
					{
						View.battleArmyView.redraw();
					}
					view.battleSelectUserPanel.startSelectSkin();
				}
				if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2) {
					view.battleSelectUserPanel.setRandomBtn(false);
				}
				// On the first entry into SEL_SKIN with battleSelectEnum.begin, the player's own
				// hero and skin are loaded from battle data and confirmed. A skin of 0 falls back
				// to the hero's base skin.
				if ( currentStatus != BATTLE_STATUS.SEL_SKIN ) {
					if ( battleSelectEnum == BattleSelectEnum.begin ) {
						BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
						this.selectedSkinId = battleUserVo.battleData.skinId;
                        selectedHeroId = battleUserVo.battleData.heroId;
                        if (selectedSkinId == 0)
                        {
                            selectedSkinId = Model.userVo.getBaseSkinId(selectedHeroId);
                        }
						view.battleSelectUserPanel.onSure();
						view.redraw();
						view.battleSelectHeroPanel.redrawTabInfo();

						if (View.battleArmyView.gameObject.activeInHierarchy)
						{
							View.battleArmyView.redraw();
						}
					}

					view.battleSelectUserPanel.startSelectSkin();
				}
				break;
			case BATTLE_STATUS.LOADING:
				// The equip request is sent only for a skin the player owns.
				if ( Model.userVo.isSkinExist(selectedSkinId) ) {
					new SkinEquipRqst(selectedSkinId).send();
				}
				Proxy.battleArmyProxy.recordSkill();
				Proxy.shopTipProxy.hide();
				Proxy.battleLoadingProxy.show();
				break;
		}
		// Stored after the switch so the checks above compare against the previous status.
		currentStatus = msg.status;
	}

	private void onBuyHeroSuccess ( GameEventArgs e ) {
		// Purchases refresh the screen and resend the selection only while the view is open;
		// selectSkin's ownership check then sees the new purchase.
		if ( view.gameObject.activeInHierarchy ) {
			view.redraw();
			view.battleSelectHeroPanel.redrawTabInfo();
			if (View.battleArmyView.gameObject.activeInHierarchy)
			{
				View.battleArmyView.redraw();
			}
			selectSkin();
		}
	}

	private void onBuySkinSuccess ( GameEventArgs e ) {
		if ( view.gameObject.activeInHierarchy ) {
			view.redraw();
			view.battleSelectHeroPanel.redrawTabInfo();
			if (View.battleArmyView.gameObject.activeInHierarchy)
			{
				View.battleArmyView.redraw();
			}
			selectSkin();
		}
	}

	private void onChatAsyn ( GameEventArgs e ) {
		ChatAsynResponse msg = e.data as ChatAsynResponse;
		// Only battle chat refreshes the record, and only while the chat panel is open.
		if ( msg.chatType != CHAT_Type.BATTLEING_ ) {
			return;
		}
		if ( view.battleSelectChatPanel.gameObject.activeInHierarchy ) {
			view.battleSelectChatPanel.redrawRecord();
		}

	}

	

	public void reset () {
		protocol.BATTLE_TYPE battleType = SingtonMgr.gameManager.BattleType;
        // ONE_VS_ALL starts on the fixed skin 2, passed through setEquipSkinId, with that skin's
        // hero. Other types start with nothing selected. Competition modes then override both with
        // the hero the server assigned and send that selection.
        if (battleType == protocol.BATTLE_TYPE.ONE_VS_ALL)
        {
            selectedSkinId = 2;
            setEquipSkinId(selectedSkinId);
            selectedHeroId = BaseData.SkinIdBaseMap[selectedSkinId].HeroId;
        }
        else
        {
            selectedSkinId = 0;
            selectedHeroId = 0;
        }
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2)
		{
			selectedHeroId = Model.battleVo.uid2BattleUserVo[Model.userVo.uid].battleData.heroId;
			selectedSkinId = Model.userVo.getBaseSkinId(selectedHeroId);
			setEquipSkinId(selectedSkinId);
			Proxy.battleSelectProxy.selectSkin();
		}
		hasSure = false;
		currentStatus = BATTLE_STATUS.SEL;
	}

	public void setEquipSkinId ( int skinId ) {
		// Uses the skin equipped on the hero when the player owns the hero. For example, given a
		// hero's base skin while another of its skins is equipped, selectedSkinId becomes the
		// equipped one. Otherwise the given ID is kept.
		int equipSkinId = skinId;
		SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[skinId];
		CommonHero commonHero = Model.userVo.getCommonHero(skinIdBaseVo.HeroId);
		if ( commonHero != null ) {
			equipSkinId = commonHero.SkinId;
		}
		this.selectedSkinId = equipSkinId;
	}


    /**
     * 59 选英雄及皮肤
     * heroId
     * skinId
     */
	public void selectSkin () {
		// The hero comes from the selected skin; an unknown skin gives 0, and then nothing is
		// sent.
		int heroId = BaseData.SkinIdBaseMap.ContainsKey(selectedSkinId) ? BaseData.SkinIdBaseMap[selectedSkinId].HeroId : 0;
		if ( heroId == 0 ) {
			return;
		}
		// After confirmation, only skins of the confirmed hero may be sent.
		if ( hasSure && heroId != selectedHeroId ) {
			return;
		}
		if ( !NetManager.Instance.isConnected(ServerEnum.battle) ) {
			Debug.LogError("战斗服没连接，无法发送！");
			return;
		}
		// COMPETITION_V2 also accepts the hero's base skin when the player does not own it; other
		// types need the skin to be owned.
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2)
		{
			if (this.selectedSkinId != Model.userVo.getBaseSkinId(heroId) && !Model.userVo.isSkinExist(selectedSkinId))
			{
				return;
			}
		}
		else if (!Model.userVo.isSkinExist(selectedSkinId))
		{
			return;
		}

		// resetHero runs before selectedHeroId is updated, because this comparison needs the
		// previous hero.
		if ( selectedHeroId != heroId ) {
			Proxy.battleArmyProxy.resetHero(heroId);
		}
		selectedHeroId = heroId;
		new BattleSelHeroRqst(heroId, selectedSkinId).send();
	}

	public string getBattleTypeName () {
		// Example: a battle type with value 5 gives "battleType_5". For ORE_CAR the map id is
		// appended, as in "battleType_{type}_1" on map 1.
		string appendBattleType = string.Empty;
		if ( SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR ) {
			appendBattleType = string.Format("_{0}", SingtonMgr.gameManager.mapId);
		}
		return string.Format("battleType_{0}{1}", (int)SingtonMgr.gameManager.BattleType, appendBattleType);
	}

	public string getMapName () {
		// Same pattern, with the map id appended for RANK_BATTLE and ORE_CAR, e.g. "map{type}_0".
		string appendMap = string.Empty;
		if ( SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR ) {
			appendMap = string.Format("_{0}", SingtonMgr.gameManager.mapId);
		}
		return string.Format("map{0}{1}", (int)SingtonMgr.gameManager.BattleType, appendMap);
	}
}
