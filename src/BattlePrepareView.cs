/*
 * Drives the team-preparation screen shown before a battle. Awake binds child widgets by name and
 * wires the button and hover handlers; show resets per-entry state and calls redraw, which picks
 * panels, user slots and competition widgets from Model.battleVo's battle and team types. Pressing
 * start runs goBattle's chain of checks, sends a team-create request if no team exists, then a
 * coroutine waits for Proxy.battlePrepareProxy.teamId to become nonzero before sending the match
 * request. Most shared state lives in Proxy.battlePrepareProxy flags such as isBeginMatch,
 * isCreatTeam and teamId. While enabled, a Timing event refreshes the buff timers and the
 * COMPETITION_V2 status text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using protocol;
using UnityEngine;

public class BattlePrepareView : ModuleBaseView
{
	public BattlePrepareInvitePanel       battlePrepareInvitePanel;
	public BattlePrepareChatPanel         battlePrepareChatPanel;
	public BattlePrepareCompetitionV2TipPanel battlePrepareCompetitionV2TipPanel;
	public HeroPkPanel                    heroPkPanel;
	public BattlePrepareChatSimplePanel   battlePrepareChatSimplePanel;
	public BattlePrepareCompetitionPanel  battlePrepareCompetition;
	public BattlePrepareArmyPanel         battlePrepareArmyPanel;
	public BattlePrepareHeroPanel         battlePrepareHeroPanel;
	public UILabel                        timeLabel;
	/// <summary>
	/// Seconds left on the auto-prepare countdown: show sets it to 10, delayPrepareCountdown counts
	/// it down, and onClickPrepare zeroes it.
	/// </summary>
	private int                           countTimeTIp;
	public GameObject                     btnStart;
	public GameObject                     btnBack;
	public GameObject                     newTip;
	public GameObject                     user;
	public GameObject                     btnPrepare;
	/// <summary>
	/// Backing list for userGrid. redrawUserGrid rebuilds it in place with at least five entries
	/// and then calls flushData, so the grid keeps the same list instance bound in Awake.
	/// </summary>
	public List<BattlePrepareUserItemVo>  userList = new List<BattlePrepareUserItemVo>();
	public DataGroup                      userGrid;
	public UISprite                       personal;
	public BattlePrepareRoomOpen          RoomOpen;
	public HeroStarGoodPanel              heroStarGoodPanel;
	public UISprite                       vs;
	public GameObject                     competitionItem;
	public GameObject                     competitionItemV2;
	public UILabel                        competitionText;
	public UILabel                        competitionBottomText;
	public UILabel                        competitionTimeText;
	public UILabel                        labStart;
	public UILabel                        armyBattleBottomText;
	public UILabel                        competitionV2BottomTextNum;
	public UILabel                        competitionV2TimeText;
	public UILabel                        competitionV2RoundTxt;
	public UILabel                        competitionV2BottomText;
	public UISprite                       competitionV2Text;

	public UIGrid                         addPropInfoGrid;
	public GameObject                     sprAddExpProp;
	public GameObject                     sprAddSilverProp;
	public UILabel                        labAddExpProp;
	public UILabel                        labAddSilverProp;

	void Awake()
	{
		// Each string matches a field name of this class, so renaming a field means renaming its
		// entry here too.
		Utils.addUIItemComponent(this, new string[]
		{
			"battlePrepareHeroPanel",
			"battlePrepareChatPanel",
			"battlePrepareChatSimplePanel",
			"RoomOpen",
			"heroPkPanel",
			"heroStarGoodPanel",
			"battlePrepareInvitePanel",
			"battlePrepareCompetition",
			"battlePrepareArmyPanel",
            "addPropInfoGrid",
			"battlePrepareCompetitionV2TipPanel"
		});

		Utils.setUiItemWithSameName(this,
			new[]
			{
				"btnBack",
				"btnStart",
				"vs",
				"newTip",
				"user",
				"btnPrepare",
				"timeLabel",
				"armyBattleBottomText",
			});
		// The extra argument names the child path the item is searched under; for example,
		// labStart is looked up below btnStart.
		Utils.setUiItemWithSameName(this, new[] {"userGrid"}, "user");
		Utils.setUiItemWithSameName(this, new[] {"labStart"}, "btnStart");
		Utils.setUiItemWithSameName(this, new[] {"personal"}, "currentModel");
		Utils.setUiItemWithSameName(this, new[] {"competitionItem", "competitionItemV2"});
		Utils.setUiItemWithSameName(this, new[] {"competitionText", "competitionBottomText", "competitionTimeText"}, "competitionItem");
		Utils.setUiItemWithSameName(this, new[] {"competitionV2TimeText", "competitionV2Text", "competitionV2RoundTxt", "competitionV2BottomText"}, "competitionItemV2");

		Utils.setUiItemWithSameName(this, new[] {"labAddExpProp"}, "addPropInfoGrid/sprAddExpProp");
		Utils.setUiItemWithSameName(this, new[] {"labAddSilverProp"}, "addPropInfoGrid/sprAddSilverProp");
		Utils.setUiItemWithSameName(this, new[] {"sprAddExpProp"}, "addPropInfoGrid");
		Utils.setUiItemWithSameName(this, new[] {"sprAddSilverProp"}, "addPropInfoGrid");

		// The rank widgets are found directly, and FindChild's result is used at once, so a
		// GB_MilitaryRank child must exist under this view.
		GB_MilitaryRank = Utils.FindChild(transform, "GB_MilitaryRank").gameObject;
		competitionV2BottomTextNum = Utils.FindChildByType<UILabel>(competitionItemV2.transform, "competitionV2BottomTextNum");
		scoreLabel2 = Utils.FindChildByType<UILabel>(GB_MilitaryRank.transform, "scoreLabel2");
		scoreLabel3 = Utils.FindChildByType<UILabel>(GB_MilitaryRank.transform, "scoreLabel3");
		Img_MilitaryRank = Utils.FindChildByType<UISprite>(GB_MilitaryRank.transform, "Img_MilitaryRank");

		// Binds userList to the BattlePrepareUserItem item type; later redraws only mutate this
		// list and flush it.
		userGrid.init(userList, typeof (BattlePrepareUserItem));
		UIEventListener.Get(btnBack).onClick     = onClickBack;
		UIEventListener.Get(btnStart).onClick    = onClickStart;
		UIEventListener.Get(btnPrepare).onClick  = onClickPrepare;

		// Both buff icons share one handler, which tells them apart by GameObject name, so these
		// objects must keep their names.
		UIEventListener.Get(sprAddExpProp).onHover = onHoverItem;
		UIEventListener.Get(sprAddSilverProp).onHover = onHoverItem;
		// The icons start hidden. updateAddPropInfo shows each one on Timing events while its
		// countdown is positive, and Reposition re-lays out the grid after the visibility change.
		sprAddExpProp.gameObject.SetActive(false);
		sprAddSilverProp.gameObject.SetActive(false);
		addPropInfoGrid.Reposition();

	}

	/// <summary>
	/// Tells the server this player is ready, hides the prepare button and ends the auto-prepare
	/// countdown.
	/// </summary>
	private void onClickPrepare(GameObject go)
	{
		new BaseRqst(MSG.TeamReady).send();
		StopCoroutine("delayPrepareCountdown");
		// Zeroing the counter makes delayPrepareCountdown's loop exit at its next check, after
		// which it clears the label.
		countTimeTIp             = 0;
		timeLabel.text           = string.Empty;
		btnPrepare.gameObject.SetActive(false);
	}

	/// <summary>
	/// Started by hideStart. It ticks once a second from countTimeTIp, so with 10 the label reads
	/// 9, 8 and so on down to 0, then it is cleared. Reaching zero sends nothing by itself.
	/// </summary>
	private IEnumerator delayPrepareCountdown()
	{
		while (countTimeTIp > 0)
		{
			yield return new WaitForSeconds(1f);
			countTimeTIp--;
			timeLabel.text = string.Format("{0}秒后进入自动准备", countTimeTIp);
			timeLabel.gameObject.SetActive(true);
		}
		timeLabel.text = string.Empty;
	}

	/// <summary>
	/// Marks the exit as self-initiated and sends TeamExit only when a team exists. In a final
	/// COMPETITION no exit request is sent. It then resets teamId, hides the proxy and destroys
	/// this view.
	/// </summary>
	private void onClickBack(GameObject go)
	{
		Proxy.battlePrepareProxy.isSelfExit = true;
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION && Proxy.battlePrepareProxy.competitionBattleInfoResponse.isFinal)
		{
		}
		else if (Proxy.battlePrepareProxy.isCreatTeam)
		{
			new BaseRqst(MSG.TeamExit).send();
		}
		// A teamId of 0 is the no-team value that waitForCreateTeam polls against.
		Proxy.battlePrepareProxy.teamId = 0;
		Proxy.battlePrepareProxy.hide();
		Destroy(gameObject);
	}



	void onClickStart(GameObject go)
	{
		goBattle();
	}

	/// <summary>
	/// Runs the checks in order; the first one that fails shows a tip (or the V2 tip panel) and
	/// returns. The checks are: no hero chosen for HERO_CHALLENGE, COMPETITION not running, a
	/// non-playable V2 step, DIY team sizes, any non-leader not ready, and a match already begun.
	/// Only after all of them pass does it create a team if needed, set isBeginMatch and start the
	/// wait.
	/// </summary>
	public void goBattle()
	{
		if (Model.battleVo.battleType == BATTLE_TYPE.HERO_CHALLENGE && Proxy.battlePrepareProxy.selectedSkinId == 0)
		{
			Proxy.textTipProxy.addText("请选择要挑战的英雄！");
			return;
		}
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION && !Proxy.battlePrepareProxy.competitionBattleInfoResponse.isOn)
		{
			Proxy.textTipProxy.addText("不在比赛时间内");
			return;
		}

		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2)
		{
			// The default step, WaitResult, FinalResult, UnSign, UnStart or the promoted flag all
			// open the tip panel instead of matching; any other step continues.
			if (Proxy.battlePrepareProxy.CompetitionV2Step == default(COMPETITIONV2STEP) || Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.WaitResult || Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.FinalResult)
			{
				battlePrepareCompetitionV2TipPanel.show();
				return;
			}
			else if (Proxy.battlePrepareProxy.BCompetitionV2ShowPromoted)
			{
				battlePrepareCompetitionV2TipPanel.show();
				return;
			}
			else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnSign)
			{
				battlePrepareCompetitionV2TipPanel.show();
				return;
			}
			else if (Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnStart)
			{
				//报名已满，等待开赛
				battlePrepareCompetitionV2TipPanel.show();
				return;
			}
		}

		if (Model.battleVo.teamType == TEAM_TYPE.DIY)
		{
			if (Model.battleVo.isBanPick)
			{
				// Ban-pick DIY rooms need at least five players on each side, so a 5 vs 4 room is
				// refused.
				if (Proxy.battlePrepareProxy.teamUsers1 == null || Proxy.battlePrepareProxy.teamUsers2 == null || Proxy.battlePrepareProxy.teamUsers1.Count < 5 || Proxy.battlePrepareProxy.teamUsers2.Count < 5)
				{
					Proxy.textTipProxy.addText("队伍人数不足");
					return;
				}


			}
			else
			{
				// Other DIY rooms need only one player per side; a null list on either side also
				// blocks.
				if (Proxy.battlePrepareProxy.teamUsers1 == null || Proxy.battlePrepareProxy.teamUsers2 == null || Proxy.battlePrepareProxy.teamUsers1.Count <= 0 || Proxy.battlePrepareProxy.teamUsers2.Count <= 0)
				{
					Proxy.textTipProxy.addText("队伍人数不足");
					return;
				}
			}
		}
		//全员准备
		if (Proxy.battlePrepareProxy.teamUserList != null)
		{
			// The leader is exempt from the ready check; a single non-ready member blocks the
			// start.
			TeamUser temp = Proxy.battlePrepareProxy.teamUserList.Find(x => !x.isReady&& !x.isLeader);
			if (temp != null)
			{
				Proxy.textTipProxy.addText("所有玩家必须处于准备状态");
				return;
			}
		}
		//征讨并发追加验证
		if (Proxy.battlePrepareProxy.isBeginMatch == true)
		{
			return;
		}

		if (Proxy.battlePrepareProxy.isCreatTeam == true)
		{

		}
		else
		{
			// Only sent when no team exists yet. In both branches waitForCreateTeam polls teamId,
			// so matching waits until it is nonzero.
			new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick).send();
		}
		// 所有不满足的条件都返回，剩下来的都需要排队，所以这里一率开始排队
		Proxy.battlePrepareProxy.isBeginMatch = true;
		// The handle is kept so StopWaitForCreatTeam can cancel this exact coroutine.
		waitForCreateTeamCoroutine = StartCoroutine(waitForCreateTeam());
	}

	private Coroutine waitForCreateTeamCoroutine;

	/// <summary>
	/// Stops the wait started in goBattle, if it is still running, so no match request is sent.
	/// </summary>
	public void StopWaitForCreatTeam()
	{
		if (waitForCreateTeamCoroutine != null)
		{
			StopCoroutine(waitForCreateTeamCoroutine);
			waitForCreateTeamCoroutine = null;
			Proxy.battlePrepareProxy.isBeginMatch = false;
		}
	}

	/// <summary>
	/// Returns as soon as teamId is nonzero, then clears its own handle and sends the match
	/// request. PLUNDER passes the selected army id and level; every other type passes zeros.
	/// </summary>
	private IEnumerator waitForCreateTeam()
	{
		yield return new WaitUntil(() => Proxy.battlePrepareProxy.teamId != 0);
		waitForCreateTeamCoroutine = null;
		Proxy.battlePrepareProxy.isBeginMatch = true;
		// 征讨需要传递选择攻打军队的ID以及已移除的将领队伍ID
		if (Model.battleVo.battleType == BATTLE_TYPE.PLUNDER)
		{
			new TeamBeginMatchRqst(Proxy.battlePrepareProxy.selectedArmyId, Proxy.battlePrepareProxy.armyLevel).send();
		}
		else
		{
			new TeamBeginMatchRqst(0, 0).send();
		}
	}

	private bool isSetChat;

	/// <summary>
	/// The Return key only sets a flag, and Update consumes it. Because of this, several OnGUI
	/// passes in one frame still lead to a single changeChat call.
	/// </summary>
	private void OnGUI()
	{
		if (Input.anyKeyDown)
		{
			Event e = Event.current;

			if (e.isKey && e.keyCode == KeyCode.Return)
			{
				isSetChat = true;
			}

		}

	}

	void Update()
	{
		if (isSetChat == true)
		{
			isSetChat = false;
			Proxy.battlePrepareProxy.changeChat();
		}
	}

	/// <summary>
	/// Resets per-entry state (countdown to 10, tab, selected skin, team chat, buttons,
	/// isBeginMatch, isSelfExit). redraw and updateMilitaryRank run last, so they see the reset
	/// values.
	/// </summary>
	public override void show()
	{
		base.show();
		countTimeTIp = 10;
		//数据填充
		timeLabel.text                        = string.Empty;
		Proxy.battlePrepareProxy.selectedTab  = HeroStarTabEnum.Alone; //之前的TabPanel下次进来，重置回单排tab
		Proxy.battlePrepareProxy.selectedSkinId = 0;

		Proxy.chatProxy.clearChatList(CHAT_Type.TEAM);
		// The new-tip marker is never shown in COMPETITION_V2.
		newTip.SetActive(Proxy.indexSceneProxy.showNewTip() && !(Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2));
		initChat();
		btnStart.SetActive(true);
		btnPrepare.SetActive(false);
		//右上头像-针对玩家身上钱币
		ITEM_TYPE[]       itemTypeArr = new ITEM_TYPE[]
		{
			ITEM_TYPE.DIAM, ITEM_TYPE.GOLD, ITEM_TYPE.COIN, ITEM_TYPE.ITEM, ITEM_TYPE.ITEM
		};
		// Builds five currency entries for the money bar: the first three by type alone, and
		// entries 3 and 4 as ITEM with ids 203 and 204.
		List<CommonItem> commonItemList = new List<CommonItem>();
		CommonItem       temp           = null;
		for (int i = 0; i < itemTypeArr.Length; i++)
		{
			temp         = new CommonItem();
			temp.ItemType = itemTypeArr[i];

			if (i == 3)
			{
				temp.ItemId = 203;
			}
			else if (i == 4)
			{
				temp.ItemId = 204;
			}
			commonItemList.Add(temp);
		}
		Proxy.userMoneyProxy.show(commonItemList);

		// The friend tip appears only for battle types other than the four listed, at a fixed
		// local scale and position.
		if (Model.battleVo.battleType != BATTLE_TYPE.COMPETITION &&
			Model.battleVo.battleType != BATTLE_TYPE.PLUNDER &&
			Model.battleVo.battleType != BATTLE_TYPE.HERO_CHALLENGE && Model.battleVo.battleType != BATTLE_TYPE.COMPETITION_V2)
		{
			Proxy.friendTipProxy.show();
			Proxy.friendTipProxy.view.gameObject.transform.localScale    = new Vector3(1, 1, 1);
			Proxy.friendTipProxy.view.gameObject.transform.localPosition = new Vector3(60.16f, -13.5f, 0);
		}

		Proxy.battlePrepareProxy.isBeginMatch = false;//第一次进来，重置
		Proxy.battlePrepareProxy.isSelfExit   = false;//第一次进来，重置
		redraw();
		updateMilitaryRank();
	}

	private GameObject GB_MilitaryRank;
	private UILabel    scoreLabel2;
	private UILabel    scoreLabel3;
	private UISprite   Img_MilitaryRank;

	/// <summary>
	/// Only MATCH shows the rank block. A RankId missing from RankBaseMap falls back to type 1 and
	/// an empty name, giving sprite "1_RankLayer"; the score always shows.
	/// </summary>
	void updateMilitaryRank()
	{
		if (Model.battleVo.battleType == BATTLE_TYPE.MATCH)
		{
			int rankId = Model.userVo.commonArenaUser.RankId;
			int rankScore = Model.userVo.commonArenaUser.RankScore;
			RankBaseVo rankBaseVo = BaseData.RankBaseMap.ContainsKey(rankId) ? BaseData.RankBaseMap[rankId] : null;
			int type = rankBaseVo != null ? rankBaseVo.Type : 1;
			Img_MilitaryRank.spriteName = string.Format("{0}_RankLayer", type);
			scoreLabel2.text = rankBaseVo != null ? rankBaseVo.Name : string.Empty;
			scoreLabel3.text = string.Format("{0}军功", rankScore);

			GB_MilitaryRank.SetActive(true);
		}
		else
		{
			GB_MilitaryRank.SetActive(false);
		}
	}

	/// <summary>
	/// Closes the countdown tip if it is showing, plus the money, friend and match-board proxies
	/// opened around this view.
	/// </summary>
	public override void hide()
	{
		base.hide();
		if (Proxy.countdownTipProxy.isShow)
		{
			Proxy.countdownTipProxy.hide();
		}

		StopCoroutine(waitForCreateTeam());
		Proxy.userMoneyProxy.hide();
		Proxy.friendTipProxy.hide();
		Proxy.matchBoardTipProxy.hide();
	}

	/// <summary>
	/// Clears team chat, posts one system line saying Enter opens chat, and starts in the simple
	/// chat panel.
	/// </summary>
	private void initChat()
	{
		Proxy.chatProxy.clearChatList(CHAT_Type.TEAM);
		ChatInfo info = new ChatInfo();
		info.infoType = CHAT_INFO_TYPE.SYSTEM;
		info.text     = "【系统】欢迎进入组队，点击Enter（回车）键可进行聊天。";
		Proxy.chatProxy.onOtherChatAsyn(CHAT_Type.TEAM, info);
		battlePrepareChatSimplePanel.show();
		battlePrepareChatPanel.hide();
	}

	/// <summary>
	/// Swaps the start button for the prepare button and its countdown. COMPETITION gets neither
	/// button back here.
	/// </summary>
	public void hideStart()
	{
		btnStart.SetActive(false);
		newTip.SetActive(false);
		if (Model.battleVo.battleType != BATTLE_TYPE.COMPETITION)
		{
			btnPrepare.SetActive(true);
			StartCoroutine(delayPrepareCountdown());
		}
	}

	/// <summary>
	/// In room layout (see IsRoomOpen) the vs mark and user grid are hidden and RoomOpen is shown.
	/// Otherwise the user grid shows with either the star panel (PROTECT) or the hero PK panel.
	/// Each remaining panel and the start text are then chosen by battle type.
	/// </summary>
	public void redraw()
	{
		personal.spriteName = string.Format("type_{0}", (int) Model.battleVo.battleType);
		personal.MakePixelPerfect();
		if (IsRoomOpen() == true)
		{
			vs.gameObject.SetActive(false);
			user.SetActive(false);
			RoomOpen.show();
			heroPkPanel.hide();
			heroStarGoodPanel.hide();
		}
		else
		{
			RoomOpen.hide();
			user.SetActive(true);
			redrawUserGrid();
			if (Model.battleVo.battleType == BATTLE_TYPE.PROTECT)
			{
				heroStarGoodPanel.show();
				heroPkPanel.hide();
			}
			else
			{
				heroStarGoodPanel.hide();
				heroPkPanel.show();
			}
		}
		//招募
		if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK)
		{
			battlePrepareInvitePanel.show();
		}
		else
		{
			battlePrepareInvitePanel.hide();
		}
		//精英赛
		if (Model.battleVo.battleType == BATTLE_TYPE.HERO_CHALLENGE)
		{
			battlePrepareHeroPanel.show();
		}
		else
		{
			battlePrepareHeroPanel.hide();
		}
		//争霸赛Panel
		redrawCompetitionPanel();
		this.redrawCompetitionPanelV2();
		//军队征讨Panel
		redrawBattlePrepareArmyPanel();
		redrawTheBtnStartText();

	}

	private void redrawTheBtnStartText()
	{
		if (Model.battleVo.battleType == BATTLE_TYPE.PLUNDER)
		{
			labStart.text = "搜索军队";
		}
		else
		{
			labStart.text = "开始游戏";
		}
	}

	private void redrawBattlePrepareArmyPanel()
	{
		if (Model.battleVo.battleType == BATTLE_TYPE.PLUNDER)
		{
			battlePrepareArmyPanel.show();
			armyBattleBottomText.text = string.Format("今日剩余掠夺次数：{0}/{1}", Proxy.battlePrepareProxy.armyPlunderNum, Proxy.battlePrepareProxy.armyPlunderLimitNum);
		}
		else
		{
			battlePrepareArmyPanel.hide();
			armyBattleBottomText.text = string.Empty;
		}
	}

	/// <summary>
	/// For a non-final COMPETITION, requests the first 20 rank entries and shows the competition
	/// panel; any other case hides it.
	/// </summary>
	private void redrawCompetitionPanel()
	{
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION && !Proxy.battlePrepareProxy.competitionBattleInfoResponse.isFinal)
		{
			Proxy.rankProxy.isResetPosition = true;
			Proxy.rankProxy.scrollInt       = 20;
			new CompetitionRankListRqst(1, Proxy.rankProxy.scrollInt).send();
			battlePrepareCompetition.show();
		}
		else
		{
			battlePrepareCompetition.hide();
		}


		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION)
		{
			competitionItem.SetActive(true);
			if (!Proxy.battlePrepareProxy.competitionBattleInfoResponse.isFinal)
			{
				// Remaining battles are limit minus used; for example, a limit of 5 with 2 used
				// shows "3/5".
				competitionBottomText.text =
					string.Format("本日剩余次数[4eff00]{0}/{1}",
						Proxy.battlePrepareProxy.competitionBattleInfoResponse.limitBattleNum - Proxy.battlePrepareProxy.competitionBattleInfoResponse.battleNum,
						Proxy.battlePrepareProxy.competitionBattleInfoResponse.limitBattleNum);
				// TopCompetitionBaseMap is indexed directly, so the current competitionId must be
				// a key in it.
				competitionTimeText.text = BaseData.TopCompetitionBaseMap[Proxy.pvpCountdownTipProxy.infoResponse.competitionId].ScoreCsTime;
				competitionText.text = "积分赛";
			}
			else
			{
				// Divides 8 by round, so round must be nonzero here. Round 2 gives "1/4", and
				// round 8 gives "1/1".
				competitionText.text =
					string.Format("1/{0}决赛", 8/Proxy.pvpCountdownTipProxy.infoResponse.round);
				competitionTimeText.text = Proxy.pvpCountdownTipProxy.getTheCompetitionTime(true);
				//这个需要倒计时
				StopCoroutine(timePrepareEndCountdown());
				// Restarts the final countdown; in this phase both the prepare and start buttons
				// are hidden.
				StartCoroutine(timePrepareEndCountdown());

				btnPrepare.SetActive(false);
				btnStart.SetActive(false);
			}
		}
		else
		{
			competitionItem.SetActive(false);
		}

	}

	/// <summary>
	/// Rewrites the bottom text every second while finalCompetitionUnix is still ahead, and stops
	/// once the span is zero or less, without a final rewrite.
	/// </summary>
	private IEnumerator timePrepareEndCountdown()
	{
		WaitForSeconds time = new WaitForSeconds(1);

		while (Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix).TotalSeconds > 0)
		{
			redrawTheEndTime();
			yield return time;
		}
	}

	private void redrawTheEndTime()
	{
		var timeSpan = Proxy.timeProxy.getTimeSpan(Proxy.pvpCountdownTipProxy.infoResponse.finalCompetitionUnix);
		// Only Minutes and Seconds are shown, so a span of 1h 2m 5s reads "02:05".
		competitionBottomText.text = string.Format("开战倒计时[4eff00]{0:00}:{1:00}", timeSpan.Minutes, timeSpan.Seconds);

	}

	/// <summary>
	/// Room layout applies to DIY teams, SPECIAL_TASK and final COMPETITION.
	/// </summary>
	private bool IsRoomOpen()
	{
		if (Model.battleVo.teamType == TEAM_TYPE.DIY ||
			Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK ||
			(Model.battleVo.battleType == BATTLE_TYPE.COMPETITION && Proxy.battlePrepareProxy.competitionBattleInfoResponse.isFinal))
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// With no team (null or empty list), the slots are this user plus four empty ones. Otherwise
	/// this user is moved to index 0, the list is copied into teamUserListCopy, and it is padded to
	/// five. Battle-type rules then null out or replace slots.
	/// </summary>
	public void redrawUserGrid()
	{
		userList.Clear();
		List<TeamUser> teamUserList = Proxy.battlePrepareProxy.teamUserList;
		if (teamUserList != null)
		{
			if (teamUserList.Count == 0)
			{
				userList.Add(new BattlePrepareUserItemVo(Model.userVo.uid, Model.userVo.commonUser, true));

				for (int i = 0; i < 4; i++)
				{
					userList.Add(new BattlePrepareUserItemVo());
				}
			}
			else
			{
				//如果是竞技队PK 自己回不来
				teamUserList.Sort((a, b) =>
				{
					if (a.uid.Equals(Model.userVo.uid))
					{
						return 1;
					}
					else if (b.uid.Equals(Model.userVo.uid))
					{
						return 1;
					}
					else
					{
						return 0;
					}
				});

				TeamUser tempUser = teamUserList[0];
				// First throws if this user is missing, so a non-empty team list must contain the
				// current uid.
				int      swapInt  = teamUserList.IndexOf(teamUserList.First(a => a.uid == Model.userVo.uid));

				//如果自己是已经准备好的。不在显示准备按钮
				if (teamUserList.First(a => a.uid == Model.userVo.uid).isReady)
				{
					btnPrepare.SetActive(false);
				}


				// Swaps this user into the first slot; for example, [A, Me, B] gives swapInt 1 and
				// becomes [Me, A, B].
				if (swapInt != 0)
				{
					teamUserList[0]       = teamUserList[swapInt];
					teamUserList[swapInt] = tempUser;
				}
				// isLeader is taken from the entry now at index 0, which is this user.
				Proxy.battlePrepareProxy.isLeader = teamUserList[0].isLeader;
				for (int i = 0; i < teamUserList.Count; i++)
				{
					userList.Add(new BattlePrepareUserItemVo(teamUserList[i]));

				}

				Proxy.battlePrepareProxy.teamUserListCopy = new List<TeamUser>(Proxy.battlePrepareProxy.teamUserList);

				// With 3 members this adds 2 empty slots; with more than five the count is
				// negative and nothing is added.
				int emptySlotNum = 5 - userList.Count;
				for (int i = 0; i < emptySlotNum; i++)
				{
					userList.Add(new BattlePrepareUserItemVo());
				}
			}
		}
		else
		{
			userList.Add(new BattlePrepareUserItemVo(Model.userVo.uid, Model.userVo.commonUser, true));
			for (int i = 0; i < 4; i++)
			{
				userList.Add(new BattlePrepareUserItemVo());
			}
		}
		// userList has at least five entries at this point, so indices 1 to 4 are valid. Solo
		// types null out slots 1 to 4, and PROTECT keeps two slots.
		if (Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ONE)
		{
			userList[1] = null;
			userList[2] = null;
			userList[3] = null;
			userList[4] = null;
		}
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2)
		{
			userList[1] = null;
			userList[2] = null;
			userList[3] = null;
			userList[4] = null;
		}
		if (Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ALL)
		{
			userList[1] = null;
			userList[2] = null;
			userList[3] = null;
			userList[4] = null;
		}
		if (Model.battleVo.battleType == BATTLE_TYPE.ESCAPE)
		{
			userList[1] = null;
			userList[2] = null;
			userList[3] = null;
			userList[4] = null;
		}
		if (Model.battleVo.battleType == BATTLE_TYPE.PROTECT)
		{
			userList[2] = null;
			userList[3] = null;
			userList[4] = null;
		}
		if (Model.battleVo.battleType == BATTLE_TYPE.HERO_CHALLENGE)
		{
			SkinIdBaseVo skinBaseVo = BaseData.SkinIdBaseMap.ContainsKey(Proxy.battlePrepareProxy.selectedSkinId) ? BaseData.SkinIdBaseMap[Proxy.battlePrepareProxy.selectedSkinId] : null;
			// A selectedSkinId of 0 (as reset in show) or an unknown id gives an empty first slot.
			userList[0] = skinBaseVo == null ? new BattlePrepareUserItemVo() : new BattlePrepareUserItemVo(skinBaseVo.Name, skinBaseVo.Id);
			userList[1] = null;
			userList[2] = null;
			userList[3] = null;
			userList[4] = null;
		}
		// Solo layouts shift the grid 12 units right; all others reset it to the origin.
		if (Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ONE || Model.battleVo.battleType == BATTLE_TYPE.ONE_VS_ALL || Model.battleVo.battleType == BATTLE_TYPE.ESCAPE)
		{
			userGrid.gameObject.GetComponent<Transform>().localPosition = new Vector3(12, 0, 0);
		}
		else
		{
			userGrid.gameObject.GetComponent<Transform>().localPosition = new Vector3(0, 0, 0);
		}
		userGrid.flushData();
	}

	/// <summary>
	/// Writes the same plunder-count text as redrawBattlePrepareArmyPanel without a full redraw.
	/// </summary>
	public void refreshArmyPlunder()
	{
		armyBattleBottomText.text = string.Format("今日剩余掠夺次数：{0}/{1}", Proxy.battlePrepareProxy.armyPlunderNum, Proxy.battlePrepareProxy.armyPlunderLimitNum);
	}

	/// <summary>
	/// Subscribing on enable and unsubscribing on disable, which also runs on destroy, stops Timing
	/// ticks from reaching an inactive view.
	/// </summary>
	private void OnEnable()
	{
		Model.eventManager.addEventListener(BaseEvent.Timing, onTiming);
	}

	private void OnDisable()
	{
		Model.eventManager.removeEventListener(BaseEvent.Timing, onTiming);
	}

	private void onTiming(GameEventArgs e)
	{
		//国庆活动增加 buff
		updateAddPropInfo();
		this.updateCompetitionV2Time();
	}

	//国庆增加buff图标
	private void updateAddPropInfo()
	{
		// Index 0 drives the exp icon and index 1 the silver icon, so the list needs at least two
		// entries. Values are seconds: 3725 shows "01:02:05". Only the Hours component is used, so
		// whole days are not shown.
		if (Proxy.indexSceneProxy.loginResponseData.doubleBuffCountdownList[0] > 0)
		{
			sprAddExpProp.gameObject.SetActive(true);
			TimeSpan timeSpan = TimeSpan.FromSeconds(Proxy.indexSceneProxy.loginResponseData.doubleBuffCountdownList[0]);
			labAddExpProp.text = string.Format("今日:{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
		else
		{
			sprAddExpProp.gameObject.SetActive(false);
		}

		if (Proxy.indexSceneProxy.loginResponseData.doubleBuffCountdownList[1] > 0)
		{
			sprAddSilverProp.gameObject.SetActive(true);
			TimeSpan timeSpan = TimeSpan.FromSeconds(Proxy.indexSceneProxy.loginResponseData.doubleBuffCountdownList[1]);
			labAddSilverProp.text = string.Format("今日:{0:00}:{1:00}:{2:00}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
		else
		{
			sprAddSilverProp.gameObject.SetActive(false);
		}


		addPropInfoGrid.Reposition();
	}

	private void onHoverItem(GameObject go, bool isHover)
	{
		if (isHover)
		{
			switch (go.name)
			{
				case "sprAddExpProp":
					// Shows the description tip at the icon's position with a 20-unit downward
					// offset; leaving the icon hides it.
					Proxy.descTipProxy.show(13, 33, go.transform.position, new Vector3(0, -20, 0), true);
					break;
				case "sprAddSilverProp":
					Proxy.descTipProxy.show(13, 34, go.transform.position, new Vector3(0, -20, 0), true);
					break;
			}
		}
		else
		{
			Proxy.descTipProxy.hide();
		}
	}

	/// <summary>
	/// 刷新争霸赛界面
	/// </summary>
	private void redrawCompetitionPanelV2()
	{
		// Shown only for COMPETITION_V2; any other type hides the V2 item, the tip panel and the
		// competition panel.
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2)
		{
			competitionV2RoundTxt.text = string.Empty;
			competitionV2Text.gameObject.SetActive(false);
			if (Proxy.battlePrepareProxy.CompetitionV2RoundFromToInfoStrArr.Count > 0)
			{
				competitionV2Text.gameObject.SetActive(true);
				// Round is clamped to the last available text. With Round 5 and four strings,
				// index 3 is used, along with sprite "Img_competitionV2Title4".
				int round = Mathf.Min(Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round, Proxy.battlePrepareProxy.CompetitionV2RoundFromToInfoStrArr.Count - 1);
				competitionV2Text.spriteName = string.Format("Img_competitionV2Title{0}", round+1);
				competitionV2RoundTxt.text = "(" + Proxy.battlePrepareProxy.CompetitionV2RoundFromToInfoStrArr[round] + ")";
			}

			// Rounds 0 and 1 share a color; rounds above 3 keep whatever color was set before.
			switch (Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round)
			{
				case 0:
				case 1:
					competitionV2RoundTxt.color = Utils.hexToColor("8cfff3");
					break;
				case 2:
					competitionV2RoundTxt.color = Utils.hexToColor("35ff8b");
					break;
				case 3:
					competitionV2RoundTxt.color = Utils.hexToColor("ffce00");
					break;
				default:
					break;
			}

			//当前拥有次数
			int cnt = 0;
			CompetitionPlayer player = Proxy.battlePrepareProxy.getSelfCompetitionV2Player();
			if (player != null)
			{
				cnt = player.RoundCount;
			}
			competitionV2BottomTextNum.text = string.Empty;
			if (Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round < Proxy.battlePrepareProxy.CompetitionV2RoundBattleNumArr.Count)
			{
				competitionV2BottomTextNum.text =
					string.Format("{0}/{1}",
						Proxy.battlePrepareProxy.CompetitionV2RoundBattleNumArr[Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round] - cnt,
						Proxy.battlePrepareProxy.CompetitionV2RoundBattleNumArr[Proxy.battlePrepareProxy.CompetitionV2StatusResponse.Round]);
			}
			competitionItemV2.SetActive(true);
			updateCompetitionV2Time();

			//报名已满，等待开赛
			if (Proxy.battlePrepareProxy.BNotChangeCompetitionV2TipVisibleStatusWhenSignUpFull && Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnStart)
			{
				//维持不变，当前是显示就显示，不显示就不显示
				if (battlePrepareCompetitionV2TipPanel.gameObject.activeInHierarchy)
				{
					battlePrepareCompetitionV2TipPanel.show();
				}
			}
			else
			{
				battlePrepareCompetitionV2TipPanel.hide();
				if (Proxy.battlePrepareProxy.CompetitionV2Step == default(COMPETITIONV2STEP)
					|| Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnSign 
					|| Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.UnStart 
					|| Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.WaitResult 
					|| Proxy.battlePrepareProxy.CompetitionV2Step == COMPETITIONV2STEP.FinalResult)
				{
					battlePrepareCompetitionV2TipPanel.show();
				}
			}
			battlePrepareCompetition.show();

			// The tip panel is redrawn only while it is visible.
			if (battlePrepareCompetitionV2TipPanel.gameObject.activeInHierarchy)
			{
				battlePrepareCompetitionV2TipPanel.redraw();
			}
		}
		else
		{
			competitionItemV2.SetActive(false);
			battlePrepareCompetitionV2TipPanel.hide();
			battlePrepareCompetition.hide();
		}

	}

	/// <summary>
	/// 每1s被调用一次
	/// </summary>
	private void updateCompetitionV2Time()
	{
		if (Model.battleVo.battleType == BATTLE_TYPE.COMPETITION_V2)
		{
			//提示条都可以隐藏
			competitionV2BottomText.gameObject.SetActive(false);
			//刷新时间
			switch (Proxy.battlePrepareProxy.CompetitionV2Step)
			{
				case COMPETITIONV2STEP.UnOpen:
					long nextTime = Proxy.battlePrepareProxy.getNextCompetitionV2OpenTime();
					//距开赛：05:32 距正式开赛时间在半小时之内才显示
					if (Proxy.indexSceneProxy.isBattleLevelOpen(BATTLE_TYPE.COMPETITION_V2) && nextTime > 0 && nextTime < 30*60)
					{
						competitionV2TimeText.text = string.Format("距开赛：{0}", Proxy.timeProxy.getTimeRemainType3(nextTime));
					}
					else
					{
						competitionV2TimeText.text = "争霸赛暂未开赛";
					}
					break;
				case COMPETITIONV2STEP.UnSign:
					competitionV2TimeText.text = "争霸赛可报名";
					break;
				case COMPETITIONV2STEP.UnStart:
					competitionV2TimeText.text = "争霸赛等待开赛";
					break;
				case COMPETITIONV2STEP.UnStop:
					competitionV2BottomText.gameObject.SetActive(true);
					competitionV2TimeText.text = string.Format("本轮剩余：{0}",Proxy.timeProxy.getTimeRemainType3(Proxy.battlePrepareProxy.getCurRoundOverTime()));
					break;
				case COMPETITIONV2STEP.WaitResult:
					competitionV2TimeText.text = string.Format("距结算完毕：{0}", Proxy.timeProxy.getTimeRemainType3(Proxy.battlePrepareProxy.getHadBattleOverWaitResultTime()));
					//还没打完最后一场，不断刷新距离结束关卡时间
					break;
				case COMPETITIONV2STEP.FinalResult:
					competitionV2TimeText.text = "争霸赛已结算";
					break;
			}
		}
	}
}
