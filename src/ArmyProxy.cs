/*
 * Response handling and shared state for the army screens. Each handler casts the event data to a
 * Message, applies the response to Model.armyVo or Model.userVo, and redraws or shows the matching
 * panel under view.armyPanel. Fields such as buyId, reName, noticeName, iconName, goodId and boxId
 * are set before a request and read when its reply arrives. Membership changes end by requesting
 * the member list, whose reply hides the army list and shows the army panel. The helpers at the
 * end map army shop config entries and item types to icons, names and skin ids.
 */
using UnityEngine;
using protocol;
using System.Collections.Generic;
using System.Linq;

public class ArmyProxy : UIProxy<ArmyView> {
	public ArmyTabEnum selectedTab = ArmyTabEnum.menber;
	public ArmyShowType armyShowType = ArmyShowType.BattleScreen;
	public List<ChatInfo>  armyChatInfos = new List<ChatInfo>();
	public List<CommonArmyShop> armyShopList = new List<CommonArmyShop>();

	public int buyId;
	public string reName;
	public string noticeName;
	public string  iconName;
	public long time;
	public int boxId;
	public int goodId;
	public int luckyBagId;
	public int luckyBagType;
	/// <summary>
	/// Set to 20 by the chat tab and passed to ArmyChatInfoListRqst as its second argument.
	/// </summary>
	public int UpItemNum;
	public bool isResetPosition = false;
	public int armyGoodFreeCount;
    public long armyGoodRequest;
    public int armyGoodRequestHelpNum;
	protected override void init()
	{
		base.init ();
		
	}

	void onArmyRequest(GameEventArgs e)
	{
        // Marks a help request as made now; chat history fills the same field from requestUnix.
        armyGoodRequest = Proxy.timeProxy.getTimestampNow();
		Proxy.armyProxy.view.armyPanel.chatPanel.redraw ();
	}



	void onArmySetIconText(GameEventArgs e)
	{
		Model.armyVo.myCommonArmy.iconText = iconName;
		view.armyPanel.chatPanel.armyGxPanel.show();
	}
	
	void onArmyDevoteSend(GameEventArgs e)
	{
		ArmyDevoteSendResponse response = (e.data as Message).response.armyDevoteSendResponse;
		Model.userVo.update (response.commonUpdate);
		
		// Goods other than id 8 are counted per id, with a new entry starting at 1 when none
		// exists.
		if (goodId != 8)
		{
			if (Model.armyVo.devoteNumList.Find(x => x.id == goodId) != null)
				Model.armyVo.devoteNumList.Find(x => x.id == goodId).num += 1;
			else {
				CommonDevoteNum num = new CommonDevoteNum();
				num.id = goodId;
				num.num = 1;
				Model.armyVo.devoteNumList.Add(num);
			}
		}
        // The help counter counts down but never goes below zero.
        if (armyGoodRequestHelpNum > 0)
            armyGoodRequestHelpNum--;

        Model.armyVo.weekDeviteValue = response.weekDevoteValue;
        Model.armyVo.armyWeekDevoteValue = response.armyWeekDevoteValue;

		Proxy.armyProxy.view.armyPanel.armyGoodPanel.redraw (); 
	}

	void onArmyDevoteReward(GameEventArgs e)
	{
		ArmyDevoteRewardResponse response = (e.data as Message).response.armyDevoteRewardResponse;

		Model.userVo.update (response.commonUpdate);
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		// boxId must match an entry in rewardStateList, since the result of Find is used directly.
		Model.armyVo.rewardStateList.Find (x => x.id == boxId).rewardState = true;
		new ClientErrorRqst(response.commonUpdate.addItemList.Find(x=>x.ItemType == ITEM_TYPE.ITEM && x.ItemId == 18).ItemNum.ToString() + "军队物资获得个数" ,0);
		Proxy.armyProxy.view.armyPanel.armyGoodPanel.redraw ();
	}

	void onArmyDevoteInfo(GameEventArgs e)
	{
		ArmyDevoteInfoResponse response = (e.data as Message).response.armyDevoteInfoResponse;
		Model.armyVo.updateArmyDevote (response);
		Proxy.armyProxy.view.armyPanel.armyGoodPanel.show ();
	}

	void onArmyShopBuy(GameEventArgs e)
	{
		ArmyShopBuyResponse response = (e.data as Message).response.armyShopBuyResponse;
        // Marks the bought entry locally instead of fetching the shop list again; buyId must match
        // an entry.
        armyShopList.Find(x => x.id == buyId).isBuy = true;
		Model.userVo.update (response.commonUpdate);
		Proxy.rewardTipProxy.updateReward (response.commonUpdate);
		Proxy.rewardTipProxy.show ();
		Proxy.armyProxy.view.armyPanel.armyShopPanel.redraw ();
	}

	void onArmyShopRefresh(GameEventArgs e)
	{
		ArmyShopRefreshResponse response = (e.data as Message).response.armyShopRefreshResponse;
		armyShopList.Clear ();
		// The reply replaces the list and its refresh time; show on the shop panel then redraws it
		// and restarts its countdown.
		armyShopList = response.list;
		Model.userVo.update (response.commonUpdate);
		time = response.refreshUnix;
		Proxy.armyProxy.view.armyPanel.armyShopPanel.show ();
	}

	void onArmyShopList(GameEventArgs e)
	{
		ArmyShopListResponse response = (e.data as Message).response.armyShopListResponse;
		armyShopList = response.list;
		time = response.refreshUnix;
		Proxy.armyProxy.view.armyPanel.armyShopPanel.show ();
	}
	void onArmyNotice(GameEventArgs e)
	{
		Model.armyVo.myCommonArmy.notice = noticeName;
		view.armyPanel.chatPanel.armyGxPanel.show();
	}

	void onRename(GameEventArgs e)
	{
		ArmyRenameResponse response = (e.data as Message).response.armyRenameResponse;
		Model.userVo.update (response.commonUpdate);
		// The new name comes from reName, set before the request, not from the response.
		Model.armyVo.myCommonArmy.name = reName;
		view.armyPanel.chatPanel.armyGxPanel.show();
	}

	void onArmyListGet(GameEventArgs e)
	{
		ArmyListResponse response = (e.data as Message).response.armyListResponse;
		Model.armyVo.updateArmyList (response.armyList);
		view.armyListPanel.redrawBySwitch ();
	}

	void onRebSend(GameEventArgs e)
	{
		ArmyRedSendResponse response = (e.data as Message).response.armyRedSendResponse;
		Model.userVo.update (response.commonUpdate);
		if (view.armyPanel.armyGoodPanel.isActiveAndEnabled)
		{
			// Lucky bag sends are counted under id luckyBagType + 4, and only while the goods
			// panel is active. An existing entry is incremented and the devote info is requested
			// again.
			if (Model.armyVo.devoteNumList.Find (x => x.id == luckyBagType + 4) == null) {
				CommonDevoteNum num = new CommonDevoteNum ();
				num.num = 1;
				num.id = luckyBagType + 4;
				Model.armyVo.devoteNumList.Add (num);
			} else {
				Model.armyVo.devoteNumList.Find (x => x.id == luckyBagType + 4).num +=1;
				new BaseRqst(MSG.ArmyDevoteInfo).send();
			}
			view.armyPanel.armyGoodPanel.redraw ();
		}
	}

	public void onChatAsyn(GameEventArgs e)
	{
		ChatAsynResponse response = (e.data as Message).response.chatAsynResponse;
		// Chat pushes are dropped unless the army module is open and the message is army chat.
		if (currentOpeningModule != Proxy.armyProxy)
		{
			return;
		}
		if (response.chatType != CHAT_Type.ARMY_)
		{
			return;
		}

		
		// Messages are stored even while the chat panel is hidden, so the list is current when it
		// opens.
		armyChatInfos.Add(response.chatInfo);
		
		if (!view.armyPanel.chatPanel.isActiveAndEnabled)
		{
			return;
		}
		// True only for messages from another user.
		isResetPosition =  response.chatInfo.uid != Model.userVo.uid;
		view.armyPanel.chatPanel.redraw();
	}
	
	private void onChatInfoList(GameEventArgs e)
	{
		ArmyChatInfoListResponse response = (e.data as Message).response.armyChatInfoListResponse;
		// The history is reversed in place before it is copied.
		response.chatInfoList.Reverse ();
        armyGoodRequestHelpNum = response.requestHelpNum;
        armyGoodRequest = response.requestUnix;
		onOtherChatList(response.chatInfoList);
	}

	private void onOtherChatList(List<ChatInfo> chatInfoList)
	{
	
		// Copied so that later appends in onChatAsyn do not change the response's own list.
		armyChatInfos = new List<ChatInfo>(chatInfoList);
		if (view.armyPanel.gameObject.activeInHierarchy)
			view.armyPanel.chatPanel.redraw();
	}

	void onArmyTransfer(GameEventArgs e)
	{
		Model.armyVo.myCommander = 2;
		new BaseRqst(MSG.ArmyUserList).send ();
	}

	void onArmyByKick(GameEventArgs e)
	{
		// A kick only triggers an army info reload while the army module is open.
		if (currentOpeningModule== Proxy.armyProxy)
			new BaseRqst(MSG.ArmyInfo).send ();
	}

	void onArmyKick(GameEventArgs e)
	{
		// Forcing the member tab makes the panel shown by onArmyUserList open on the refreshed
		// member list.
		Proxy.armyProxy.selectedTab = ArmyTabEnum.menber;
		new BaseRqst(MSG.ArmyUserList).send ();
	}

	void onArmyCommanderSet(GameEventArgs e)
	{
		Proxy.armyProxy.selectedTab = ArmyTabEnum.menber;
		new BaseRqst(MSG.ArmyUserList).send ();
	}

	void onExitArmy(GameEventArgs e)
	{
		new BaseRqst(MSG.ArmyInfo).send ();
	}

	void onSearchArmy(GameEventArgs e)
	{
		ArmySearchResponse response = (e.data as Message).response.armySearchResponse;
		Model.armyVo.updateArmyList (response.armyList);
		view.armyListPanel.redrawBySearch ();
	}

	void onArmyCreate(GameEventArgs e)
	{
		ArmyCreateResponse response = (e.data as Message).response.armyCreateResponse;
		Model.armyVo.updateMyCommonArmy (response.army);
		Model.armyVo.updateMyCommander (response.myCommander);
		Model.userVo.update (response.commonUpdate);
		// Requesting the member list leads to onArmyUserList, which switches from the army list to
		// the army panel.
		new BaseRqst (MSG.ArmyUserList).send ();
	}
	
	void onArmyJoin(GameEventArgs e)
	{
		ArmyJoinResponse response = (e.data as Message).response.armyJoinResponse;
		Model.armyVo.updateMyCommonArmy (response.army);
		Model.armyVo.updateMyCommander (response.myCommander);
		Model.userVo.update (response.commonUpdate);
		Model.armyVo.freeCount = response.freeCount;
		new BaseRqst (MSG.ArmyUserList).send ();
	}

	void onArmyUserList(GameEventArgs e)
	{
		view.armyListPanel.hide ();
		ArmyUserListResponse response = (e.data as Message).response.armyUserListResponse;
		Model.armyVo.updateArmyUserList (response.armyUserList);
		view.armyPanel.show ();
	}

	void onArmyList(GameEventArgs e)
	{
		ArmyInfoResponse response = (e.data as Message).response.armyInfoResponse;
		Model.armyVo.update (response);
		
		// Reuses the open view through showArmy; otherwise the army module is opened.
		if (currentOpeningModule == Proxy.armyProxy)
		{
			view.showArmy ();
		}
		else {
			Proxy.armyProxy.show ();
		}
	}


	public string getIcon(int id){
		return Proxy.userProxy.getItemIcon ((ITEM_TYPE)(BaseData.ArmyShopBaseMap [id].Type), BaseData.ArmyShopBaseMap [id].TypeId, false);
	}

	public string getIconName(int id){
		return Proxy.userProxy.getItemName ((ITEM_TYPE)(BaseData.ArmyShopBaseMap[id].Type),BaseData.ArmyShopBaseMap[id].TypeId);
	}
	
	/// <summary>
	/// True for HERO, SKIN, HERO_TEST and HERO_TEST_DAY config entries. isHeroTypeByType takes an
	/// item type directly and also accepts SKIN_TEST.
	/// </summary>
	public bool isHeroType(int id)
	{
		switch( (ITEM_TYPE)(BaseData.ArmyShopBaseMap [id].Type))
		{
		case ITEM_TYPE.HERO:
			return true;
		case ITEM_TYPE.SKIN:
			return true;
		case ITEM_TYPE.HERO_TEST:
			return true;
		case ITEM_TYPE.HERO_TEST_DAY:
			return true;
		}
		return false;
	}
	
	public bool isHeroTypeByType(int id)
	{
		switch( (ITEM_TYPE)(id))
		{
		case ITEM_TYPE.HERO:
			return true;
		case ITEM_TYPE.SKIN:
			return true;
		case ITEM_TYPE.HERO_TEST:
			return true;
		case ITEM_TYPE.HERO_TEST_DAY:
			return true;
		case ITEM_TYPE.SKIN_TEST:
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// HERO and test hero entries resolve to that hero's first skin with Type 1, and First throws
	/// if there is none. SKIN returns TypeId itself, and other types give 0.
	/// </summary>
	public int getSkinId(int id)
	{
		switch( (ITEM_TYPE)(BaseData.ArmyShopBaseMap [id].Type))
		{
		case ITEM_TYPE.HERO:
			return BaseData.SkinIdBaseMap.Where(x=>x.Value.HeroId == BaseData.ArmyShopBaseMap[id].TypeId && x.Value.Type == 1).First().Value.Id;
		case ITEM_TYPE.SKIN:
			return BaseData.ArmyShopBaseMap[id].TypeId;
		case ITEM_TYPE.HERO_TEST:
		case ITEM_TYPE.HERO_TEST_DAY:
			return BaseData.SkinIdBaseMap.Where(x=>x.Value.HeroId == BaseData.ArmyShopBaseMap[id].TypeId && x.Value.Type == 1).First().Value.Id;
		}
		return 0;
	}
	
	/// <summary>
	/// Same mapping as getSkinId but from an item type and item id; SKIN_TEST also returns the item
	/// id.
	/// </summary>
	public int getSkinIdByGiftVO(int id , int itemId)
	{
		switch( (ITEM_TYPE)(id))
		{
		case ITEM_TYPE.HERO:
			return BaseData.SkinIdBaseMap.Where(x=>x.Value.HeroId == itemId && x.Value.Type == 1).First().Value.Id;
		case ITEM_TYPE.SKIN:
			return itemId;
		case ITEM_TYPE.SKIN_TEST:
			return itemId;
		case ITEM_TYPE.HERO_TEST:
		case ITEM_TYPE.HERO_TEST_DAY:
			return BaseData.SkinIdBaseMap.Where(x=>x.Value.HeroId == itemId && x.Value.Type == 1).First().Value.Id;
		}
		return 0;
	}
}
