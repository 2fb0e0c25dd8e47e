/*
 * Turns one friend record into the row state for friend lists shown in the battle-prepare and
 * index-scene screens. The constructor reads the active tab, taking it from a different proxy when
 * the index scene is the open module. From that tab it derives the action button state and which
 * panels show. It also places the name beside whatever VIP badges the base data turned on.
 */
using protocol;
using UnityEngine;

public class BattlePrepareFriendItemVo : BaseFriendItemVo
{
	/// <summary>
	/// True when this friend's uid is among the chats that have new messages.
	/// </summary>
	public bool red;

	public BattlePrepareFriendItemState currentState;

	public ONLINE_STATUS online_Statue;

	public string uid;

	public bool isArmy;

	public int maxRankId;

	public string selectedTab;

	public bool showSendGold;

	public bool showIntimacy;

	public bool showRelationship;

	public FriendInfoVo friendInfoVo;

	public bool showOnline;

	public BattlePrepareFriendItemVo(FriendInfoVo friendInfo, bool isArmy = false)
		: base(friendInfo)
	{
		friendInfoVo = friendInfo;
		uid = friendInfo.uid;
		red = Proxy.chatProxy.newChatList.Contains(uid);
		online_Statue = friendInfo.onlineState;
		this.isArmy = isArmy;
		maxRankId = friendInfo.maxRandId;
		// selectedTab must be set before setCurrentState runs, because that method switches on it.
		selectedTab = Proxy.friendTipProxy.selectedTabIndex;
		if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
		{
			selectedTab = Proxy.friendTip2Proxy.selectedTabIndex;
		}
		setCurrentState(friendInfo);
		showSendGold = false;
		showIntimacy = false;
		showRelationship = false;
		showOnline = true;
		// The flags are reset above, so only the matching tab turns any on. In the index scene's
		// friend list, non-army rows show intimacy and show send-gold only while isSendCoin is
		// false.
		switch (selectedTab)
		{
		case "friendList":
			if (!isArmy && BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
			{
				if (!friendInfo.isSendCoin)
				{
					showSendGold = true;
				}
				showIntimacy = true;
			}
			break;
		case "relationship":
			showRelationship = true;
			showOnline = false;
			break;
		}
		if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
		{
			// showVip wins over the blue VIP flags, and the yearly blue VIP wins over plain blue
			// VIP. For example, with only showBlueVip set in the index scene, the name goes to
			// (-79.5, 23, 0); outside the index scene every position uses y 14.
			namePosition = ((!showVip) ? ((!showBlueVip) ? new Vector3(-97f, 23f, 0f) : ((!showBlueVipYear) ? new Vector3(-79.5f, 23f, 0f) : new Vector3(-64.93f, 23f, 0f))) : new Vector3(-75f, 23f, 0f));
		}
		else
		{
			namePosition = ((!showVip) ? ((!showBlueVip) ? new Vector3(-76f, 14f, 0f) : ((!showBlueVipYear) ? new Vector3(-58.8f, 14f, 0f) : new Vector3(-40.85f, 14f, 0f))) : new Vector3(-46f, 14f, 0f));
		}
	}

	/// <summary>
	/// Picks the row's action from the tab, the online and do-not-disturb flags, and the open
	/// module. A tab not listed, or an online friend-list or message row outside the two modules
	/// checked, leaves currentState unassigned by this method.
	/// </summary>
	private void setCurrentState(FriendInfoVo friendInfo)
	{
		switch (selectedTab)
		{
		case "recentFriend":
			if (friendInfo.onlineState == ONLINE_STATUS.ONLINE)
			{
				if (!friendInfo.isDND)
				{
					// A blue-team player in one-vs-one, one-vs-all or escape battles gets no
					// invite button.
					if (Model.battleVo.teamType == TEAM_TYPE.BLUE && (Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ONE || Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ALL || Model.battleVo.battleType == BATTLE_TYPE.ESCAPE))
					{
						currentState = BattlePrepareFriendItemState.nothing;
					}
					else
					{
						currentState = BattlePrepareFriendItemState.recentinvite;
					}
				}
				else
				{
					currentState = BattlePrepareFriendItemState.nothing;
				}
			}
			else
			{
				currentState = BattlePrepareFriendItemState.nothing;
			}
			break;
		case "friendList":
			if (friendInfo.onlineState == ONLINE_STATUS.ONLINE)
			{
				if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
				{
					currentState = BattlePrepareFriendItemState.nothing;
				}
				else if (BaseUIProxy.currentOpeningModule == Proxy.battlePrepareProxy)
				{
					// Army rows skip the blue-team battle-type check and get recentinvite unless
					// the friend is in do-not-disturb.
					if (isArmy)
					{
						if (!friendInfo.isDND)
						{
							currentState = BattlePrepareFriendItemState.recentinvite;
						}
						else
						{
							currentState = BattlePrepareFriendItemState.nothing;
						}
					}
					else if (!friendInfo.isDND)
					{
						if (Model.battleVo.teamType == TEAM_TYPE.BLUE && (Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ONE || Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ALL || Model.battleVo.battleType == BATTLE_TYPE.ESCAPE))
						{
							currentState = BattlePrepareFriendItemState.nothing;
						}
						else
						{
							currentState = BattlePrepareFriendItemState.invite;
						}
					}
					else
					{
						currentState = BattlePrepareFriendItemState.nothing;
					}
				}
			}
			else
			{
				currentState = BattlePrepareFriendItemState.nothing;
			}
			break;
		case "friendMessage":
			if (friendInfo.onlineState == ONLINE_STATUS.ONLINE)
			{
				if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
				{
					currentState = BattlePrepareFriendItemState.nothing;
				}
				else if (BaseUIProxy.currentOpeningModule == Proxy.battlePrepareProxy)
				{
					currentState = BattlePrepareFriendItemState.nothing;
				}
			}
			else
			{
				currentState = BattlePrepareFriendItemState.nothing;
			}
			break;
		case "addFriend":
			currentState = BattlePrepareFriendItemState.add;
			break;
		case "addedFriend":
			currentState = BattlePrepareFriendItemState.agree;
			break;
		case "banFriend":
			currentState = BattlePrepareFriendItemState.talk;
			break;
		case "relationship":
			currentState = BattlePrepareFriendItemState.nothing;
			break;
		}
	}
}
