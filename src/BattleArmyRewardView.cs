/*
 * Result screen shown after a battle. Awake binds the hero model, result panel, time label and two
 * buttons. show displays the panel and redraws the player's skin model and the battle time. Back
 * returns to the main city. Again either re-invites the previous team or returns to the main city
 * and opens battle preparation.
 */
using System;
using System.Collections;
using protocol;
using UnityEngine;

public class BattleArmyRewardView : ModuleBaseView
{
    /* 自动生成代码，请勿修改 start */
    public GameObject btnAgain;
    public GameObject btnBack;
    public HeroModelItem heroModelItem;
    public BattleArmyRewardPanel battleArmyRewardPanel;
    public UILabel labTime;
    /* 自动生成代码，请勿修改 end */

    private void Awake()
    {
        /* 自动生成代码，请勿修改 start */
        this.addUIItemComponent(new String[] { "heroModelItem", "battleArmyRewardPanel" }, "");
        this.setUiItemWithSameName(new String[] { "labTime" }, "time");
        this.setUiItemWithSameName(new String[] { "btnBack", "btnAgain" }, "btn");
        
        UIEventListener.Get(btnBack).onClick = onClickBack;
        UIEventListener.Get(btnAgain).onClick = onClickAgain;
        /* 自动生成代码，请勿修改 end */

    }

    private void onClickBack(GameObject go)
    {
        Proxy.battleArmyRewardProxy.hide();
        new MaincityInitCmd().execute();
        Proxy.battleArmyRewardProxy.hide();
    }

    private void onClickAgain(GameObject go)
    {
        // Only the leader of a team with more than one player recreates the team; everyone else
        // goes straight back to preparation through the callback.
        if (Proxy.battlePrepareProxy.isLeader && Proxy.battlePrepareProxy.teamUserListCopy.Count > 1)
        {
            new TeamCreateRqst(Model.battleVo.battleType, Model.battleVo.teamType, Constant.Version, Model.battleVo.isBanPick).send();
            StartCoroutine(waitForCreateTeam());
        }
        else
        {
            new MaincityInitCmd(delegate()
            {
                Proxy.battleArmyRewardProxy.hide();
                Proxy.battlePrepareProxy.show();
            }).execute();
        }
    }

    private IEnumerator waitForCreateTeam()
    {
        Debug.Log(Proxy.battlePrepareProxy.teamId);
        // Waits for the team-created flag, then invites every member of the copied team list
        // except the player's own uid. The coroutine runs on this view, so it stops if the view's
        // object is deactivated first.
        yield return new WaitUntil(() => Proxy.battlePrepareProxy.isCreatTeam);
        for (int i = 0; i < Proxy.battlePrepareProxy.teamUserListCopy.Count; i++)
        {
            if (Proxy.battlePrepareProxy.teamUserListCopy[i].uid.Equals(Model.userVo.uid))
            {
                continue;
            }
            new TeamApplyRqst(Proxy.battlePrepareProxy.teamUserListCopy[i].uid, Proxy.battlePrepareProxy.teamId, Model.battleVo.battleType, Model.battleVo.teamType, Model.battleVo.isBanPick).send();
        }
        Proxy.textTipProxy.addText("队伍邀请已发送");
        new MaincityInitCmd(delegate()
        {
            Proxy.battleArmyRewardProxy.hide();
            Proxy.battlePrepareProxy.show();
        }).execute();
    }

    override public void show()
    {
        base.show();

        battleArmyRewardPanel.show();
        redraw();
    }

    override public void hide()
    {
        base.hide();
    }

    public void redraw()
    {
        redrawHero();
        redrawTime();
    }

    private void redrawHero()
    {
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(AppDelegate.UID);
        heroModelItem.show(new HeroModelItemVo(battleUserVo.battleData.skinId));
    }

    private void redrawTime()
    {
        TimeSpan timeSpan = new TimeSpan(0, 0, SingtonMgr.gameManager.GameTime);
        // Whole minutes are not wrapped into hours: 3725 seconds gives TotalMinutes 62.08, which
        // is cast to 62, and Seconds 5, so the label reads "62:05".
        labTime.text = string.Format("{0:00}:{1:00}", (int)timeSpan.TotalMinutes, timeSpan.Seconds);
    }
}
