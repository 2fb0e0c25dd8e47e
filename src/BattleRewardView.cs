/*
 * Battle result screen that coordinates the child panels and the three exit buttons. Awake binds
 * the panels and buttons. show calls showReward, which chooses the panel set: SPECIAL_TASK gets
 * only the pve panels, all other types get the user, hero, item and type panels. show then calls
 * redraw, which updates the hero display and switches the UIState layout; that layout treats
 * PROTECT as pve as well, even though showReward gives PROTECT the pvp panel set. The buttons
 * return to the battle data view, start another battle, or go back to the main city.
 */
using System;
using protocol;
using UnityEngine;

public class BattleRewardView 
    : ModuleBaseView
{
    #region UI显示对象

    /// <summary>
    /// Taken from the same GameObject in Awake, so the view needs a UIState component beside it.
    /// </summary>
    private UIState uiState;

    public GameObject btnBack;

    public GameObject btnAgain;

    public GameObject btnContinue;

    public BaseHeroShowItem baseHeroShowItem;

    // 个人信息区
    public BattleRewardUserPanel battleRewardUserPanel;
    public BattleRewardHeroPanel battleRewardHeroPanel;

    // 类型信息区
    public BattleRewardTypePanel battleRewardTypePanel;

    // 战利品区和战斗记录按钮
    public BattleRewardItemPanel battleRewardItemPanel;

    // 行动道具区和说明按钮
    public BattleRewardActionPanel battleRewardActionPanel;

    // 军备区
    public BattleRewardArmyPanel battleRewardArmyPanel;

    // 副本任务区
    public BattleRewardPveRewardPanel battleRewardPveRewardPanel;
    // pve玩法数据区
    public BattleRewardPveDataPanel battleRewardPveDataPanel;

    #endregion

    #region 字段

    /// <summary>
    /// Holds the last layout chosen by redrawState, and its name is used as the UIState key.
    /// </summary>
    private BattleRewardViewState currentViewState;

	#endregion

	#region 函数

	void Awake()
	{
        this.uiState = GetComponent<UIState>();
        Utils.addUIItemComponent(this, new[] 
        {
            "battleRewardPveDataPanel",
            "battleRewardPveRewardPanel",
			"baseHeroShowItem",
			"battleRewardUserPanel",
			"battleRewardHeroPanel",
			"battleRewardTypePanel",
            "battleRewardItemPanel",
			"battleRewardArmyPanel",
            "battleRewardActionPanel"
        }, string.Empty);
        Utils.setUiItemWithSameName(this, new[] 
        {
            "btnContinue",
            "btnAgain",
            "btnBack"
        }, "btn");
        // Handlers are assigned rather than added, so each button has exactly one click handler
        // from this view.
        UIEventListener.Get(btnContinue).onClick = onClickContinue;
        UIEventListener.Get(btnAgain).onClick = onClickAgain;
        UIEventListener.Get(btnBack).onClick = onClickBack;
	}

    /// <summary>
    /// 点击返回战场
    /// </summary>
    /// <param name="go"></param>
    void onClickContinue(GameObject go)
    {
        // Resets the battle data view to normal and clears the recent flag before showing it.
        Proxy.battleDataProxy.currentViewState = BattleDataViewState.normal;
        Proxy.battleDataProxy.bFromRecent = false;
        Proxy.battleDataProxy.show();
    }

    /// <summary>
    /// 点击再战
    /// </summary>
    /// <param name="go"></param>
    void onClickAgain(GameObject go)
    {
        // Competition modes skip the team and challenge checks and go straight to the competition
        // join.
        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION || Model.battleVo.battleType == protocol.BATTLE_TYPE.COMPETITION_V2)
        {
            Proxy.battlePrepareProxy.joinTheCompetitionMode();
        }
        else
        {
            /**英雄挑战次数不能再战*/
            if (Model.battleVo.battleType == protocol.BATTLE_TYPE.HERO_CHALLENGE && Proxy.indexSceneProxy.battleTypeInfoResponse.challengeTimes <=0)
            {
                // The tip is shown and nothing else happens, so the reward screen stays open.
                Proxy.textTipProxy.addText("英雄挑战次数不足！");
                return;
            }
            // A leader with at least one other member in teamUserListCopy recreates the team and
            // invites the others. Everyone else just returns to the main city and opens battle
            // preparation.
            if (Proxy.battlePrepareProxy.isLeader && Proxy.battlePrepareProxy.teamUserListCopy.Count > 1)
            {
                new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick).send();
                // The team request is asynchronous, so invites wait in a coroutine until the new
                // team exists.
                StartCoroutine(waitForCreateTeam());
            }
            else
            {
                new MaincityInitCmd(() => {
                    Proxy.battleRewardProxy.hide();
                    Proxy.battlePrepareProxy.show();
                }).execute();
            }
        }
    }
    
    /// <summary>
    /// WaitUntil polls each frame, and the coroutine stays suspended until isCreatTeam is true. It
    /// then sends one TeamApplyRqst per copied member other than the player, using the new teamId.
    /// After the tip it initialises the main city, and the callback hides this screen and shows
    /// preparation.
    /// </summary>
    System.Collections.IEnumerator waitForCreateTeam()
    {
        Debug.Log(Proxy.battlePrepareProxy.teamId);
        yield return new WaitUntil(() =>
        {
            return Proxy.battlePrepareProxy.isCreatTeam;
        });

        for (int i = 0; i < Proxy.battlePrepareProxy.teamUserListCopy.Count; ++i)
        {
            // The player is in the copied list too and must not invite themselves.
            if (Proxy.battlePrepareProxy.teamUserListCopy[i].uid.Equals(Model.userVo.uid))
            {
                continue;
            }

            new TeamApplyRqst(Proxy.battlePrepareProxy.teamUserListCopy[i].uid, Proxy.battlePrepareProxy.teamId, Model.battleVo.battleType, Model.battleVo.teamType, Model.battleVo.isBanPick).send();
        }
        Proxy.textTipProxy.addText("队伍邀请已发送");
        new MaincityInitCmd(() => {
            Proxy.battleRewardProxy.hide();
            Proxy.battlePrepareProxy.show();
        }).execute();
    }

    /// <summary>
    /// 点击返回
    /// </summary>
    /// <param name="go"></param>
    void onClickBack(GameObject go)
    {
        Proxy.battleRewardProxy.hide();
        // No callback is passed, so nothing is queued to run after the main city init.
        new MaincityInitCmd(null).execute();
        Proxy.battleRewardProxy.hide();
    }

    public override void show()
    {
        base.show();
        // showReward runs before redraw, so panel visibility is settled before the layout state
        // changes.
        this.showReward();
        this.redraw();
    }

    public override void hide()
    {
        base.hide();
    }

    public void showReward()
    {
        var endResponse = Proxy.battleRewardProxy.battleEndResponse;
        if (endResponse == null)
        {
            // A missing response is reported to the server, but the method carries on. Panels are
            // still switched, and the action and army panels are skipped below.
            new ClientErrorRqst("显示战斗奖励界面时没有收到 battleEnd 协议", 0).send();
        }

        if (Model.battleVo.battleType == protocol.BATTLE_TYPE.SPECIAL_TASK)
        {
            battleRewardUserPanel.hide();
            battleRewardHeroPanel.hide();
            battleRewardItemPanel.hide();
            battleRewardTypePanel.hide();
            battleRewardActionPanel.hide();
            battleRewardArmyPanel.hide();
            battleRewardPveRewardPanel.show();
            battleRewardPveDataPanel.show();
        }
        else
        {
            battleRewardUserPanel.show();
            battleRewardHeroPanel.show();
            battleRewardItemPanel.show();
            battleRewardTypePanel.show();
            // The action and army panels start hidden and are shown below only when the response
            // supplies their data.
            battleRewardActionPanel.hide();
            battleRewardArmyPanel.hide();
            battleRewardPveRewardPanel.hide();
            battleRewardPveDataPanel.hide();
        }

        if (endResponse != null)
        {
            System.Collections.Generic.List<BattleRewardItemVo> actionVo = new System.Collections.Generic.List<BattleRewardItemVo>();
            // Always builds exactly two action slots; a slot with no tool holds null, so the panel
            // receives two entries, e.g. one tool gives [tool, null].
            for (int i = 0; i < 2; i++)
            {
                CommonItem commonItem = endResponse.actionToolList.Count > i ? endResponse.actionToolList[i] : null;
                var data = commonItem != null ? new BattleRewardItemVo(commonItem) : null;
                actionVo.Add(data);
            }
          
            if (actionVo != null)
            {
                battleRewardActionPanel.show(actionVo);
            }


            // Only the first army item is shown; with a null or empty list the army panel stays
            // hidden.
            var armyItem = endResponse.armyGoodList != null && endResponse.armyGoodList.Count > 0 ? endResponse.armyGoodList[0] : null;
            var armyBattleItemVO = armyItem != null ? new BattleRewardItemVo(armyItem) : null;
            if (armyBattleItemVO != null)
            {
                battleRewardArmyPanel.show(armyBattleItemVO);
            }

        }
    }

    public void redraw()
    {

        this.redrawHeroShow();
        this.redrawState();
    }

    void redrawHeroShow()
    {
        // Uses the player's own battle entry for the hero's skin and star level.
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        var skinId = battleUserVo.battleData.skinId;
        baseHeroShowItem.updateData(new BaseHeroShowItemVo(skinId, Model.userVo.getStarLevel(battleUserVo.battleData.heroId)));
    }

    void redrawState()
    {
        // Both PROTECT and SPECIAL_TASK use the pve layout, and the enum name is passed to
        // UIState as the state key.
        this.currentViewState = Model.battleVo.battleType == BATTLE_TYPE.PROTECT || Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK
            ? BattleRewardViewState.pve
            : BattleRewardViewState.pvp;
        this.uiState.ChangeToState(currentViewState.ToString());
    }

	#endregion
}
