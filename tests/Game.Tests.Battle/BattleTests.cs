extern alias Player;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("StandInServers")]
public class BattleTests
{
    Application.LogCallback log;

    /// <summary>Starts the servers (battles of 2 s: 60 relayed frames, then BattleFinish) and the client, up to the main city; returns the errors logged.</summary>
    List<string> start()
    {
        GameReset.Run();
        GameReset.NewPlayerFolder();
        GameReset.StartServers(2);
        Proxy.battlePrepareProxy = null;   // made again by this start's Proxy.init
        List<string> errors = new List<string>();
        log = (text, stack, type) =>
        {
            if (type == LogType.Exception || type == LogType.Error) errors.Add(text + "\n" + stack);
        };
        Application.logMessageReceived += log;
        // the NetManager singleton outlives other tests of the collection: no change left pending from them
        NetManager.Instance.gameServerConnectChanged = NetManager.Instance.battleServerConnectChanged = NetManager.Instance.isOfflineChanged = false;
        BattleScene.Hook();
        Player::Program.StartScene();
        Assert.True(EngineLoop.RunUntil(() => Proxy.battlePrepareProxy != null && Model.userVo?.commonUser != null, 3000), string.Join("\n", errors));
        EngineLoop.RunUntil(() => false, 60);
        return errors;
    }

    void stop()
    {
        Application.logMessageReceived -= log;
        EngineLoop.RealTime = false;
        StandInServers.Stop();
        EngineLoop.Reset();
    }

    /// <summary>Prepare of the battle type, then goBattle: TeamCreate, TeamBeginMatch; alone, the stand-in matches it alone after a few seconds of real time.</summary>
    static void match(Func<bool> matched, List<string> errors)
    {
        Proxy.battlePrepareProxy.show();
        EngineLoop.RunUntil(() => false, 5);
        EngineLoop.RealTime = true;
        Proxy.battlePrepareProxy.view.goBattle();
        Assert.True(EngineLoop.RunUntil(matched, 600), string.Join("\n", errors));
        EngineLoop.RealTime = false;
        EngineLoop.RunUntil(() => false, 10);
    }

    [Fact]
    public void ABanPickBattleGoesThroughBanPickAndReadyToTheLoading()
    {
        List<string> errors = start();
        try
        {
            // the season mode drafts by ban/pick
            Model.battleVo.setTheBattleType(protocol.BATTLE_TYPE.MAX_RANK, protocol.TEAM_TYPE.NORMAL__);
            match(() => Proxy.battleBanProxy.view != null && Proxy.battleBanProxy.view.gameObject.activeInHierarchy
                && Proxy.battleBanProxy.commonBanPickStep.banPickStatus == protocol.BATTLE_BAN_PICK_STATUS.BAN, errors);
            errors.Clear();
            // the audience's ban slot (held by every player's view) of the side banning: this player's
            View.battleBanView.battleBanObserverBanPanel.show();
            // ban hero 2 as its item's click selects it, then the ban button: BattleBan; the other side bans too
            // (in real time: a step taken stays a moment)
            Proxy.battleBanProxy.selectedHeroId = 2;
            Proxy.battleBanProxy.selectedSkinId = Model.userVo.getBaseSkinId(2);
            EngineLoop.RealTime = true;
            View.battleBanView.battleBanPreparePanel.btnForbidden.SendMessage("OnClick");
            Assert.True(EngineLoop.RunUntil(() => Proxy.battleBanProxy.commonBanPickStep.banPickStatus == protocol.BATTLE_BAN_PICK_STATUS.PICK, 600), string.Join("\n", errors));
            Assert.True(View.battleBanView.battleBanSelectPanel.gameObject.activeInHierarchy);
            // the slot shows the banned hero from its BAN_ switch
            Assert.Equal(Proxy.heroProxy.getSkinShowIcon(Model.userVo.getBaseSkinId(2)), View.battleBanView.battleBanObserverBanPanel.battleBanObserverItem.icon.spriteName);
            // pick hero 1: BattlePick
            Proxy.battleBanProxy.selectedHeroId = 1;
            View.battleBanView.battleBanSelectPanel.btnSure.SendMessage("OnClick");
            Assert.True(EngineLoop.RunUntil(() => Proxy.battleBanProxy.commonBanPickStep.banPickStatus == protocol.BATTLE_BAN_PICK_STATUS.PER_READY, 600), string.Join("\n", errors));
            Assert.Equal(1, Model.battleVo.getBattleUserVo(Model.userVo.uid).battleData.heroId);
            // the gear skills chosen: BattlePreReady, then the loading
            Proxy.battleBanProxy.changeArmySkill();
            Assert.True(EngineLoop.RunUntil(() => Proxy.battleLoadingProxy.view != null && Proxy.battleLoadingProxy.view.gameObject.activeInHierarchy, 300), string.Join("\n", errors));
            Assert.Empty(errors);
        }
        finally
        {
            stop();
        }
    }

    [Fact]
    public void ABattleFromTheMainCityRelaysAndStepsFramesMovesTheHeroAndEndsOnBattleFinish()
    {
        List<string> errors = start();
        try
        {
            // main city -> battle prepare -> goBattle (TeamCreate, TeamBeginMatch) -> select
            Model.battleVo.battleType = protocol.BATTLE_TYPE.ONE_VS_ONE;
            match(() => Proxy.battleSelectProxy.view != null && Proxy.battleSelectProxy.view.gameObject.activeInHierarchy, errors);
            errors.Clear();
            // pick hero 1 as its list item's click does (the blank prefab has no item template), then confirm
            Proxy.battleSelectProxy.setEquipSkinId(Model.userVo.getBaseSkinId(1));
            Proxy.battleSelectProxy.selectSkin();
            EngineLoop.RunUntil(() => false, 10);
            View.battleSelectView.battleSelectUserPanel.btnSure.SendMessage("OnClick");

            // loading -> battle scene -> heroes -> BattleBegin; the player's own loading row shows its progress before the begin
            bool ownRowMoved = false;
            Assert.True(EngineLoop.RunUntil(() =>
            {
                foreach (BattleLoadingItem row in Proxy.battleLoadingProxy.view?.GetComponentsInChildren<BattleLoadingItem>() ?? new BattleLoadingItem[0])
                {
                    ownRowMoved |= row.battleLoadingItemVo?.uid == Model.userVo.uid && int.TryParse(row.labLoading.text.TrimEnd('%'), out int percent) && percent > 0;
                }
                return SingtonMgr.gameManager.GameState == GameState.fighting;
            }, 1200), string.Join("\n", errors));
            Assert.True(ownRowMoved, "the player's own loading row showed a percent above 0");
            HeroController hero = HeroManger.Instance.getMyHero();
            Assert.NotNull(hero);
            int frame = AppDelegate.curFrame;
            float x = hero.transform.position.x;
            Input.SetKey(KeyCode.D, true);
            EngineLoop.RunUntil(() => false, 30);
            Input.SetKey(KeyCode.D, false);
            Assert.True(AppDelegate.curFrame > frame, "frames stepped");
            Assert.True(hero.transform.position.x > x, "the hero moved right: " + x + " -> " + hero.transform.position.x);

            // a passive buff of a type a timed buff already holds (the towers' 10032) is stored and takes the effect
            BuffBase timed = new BuffBase();
            timed.Type = 10032;
            timed.Effect = 1f;
            timed.Time = 600f;
            hero.buffManager.addBuff(timed);
            Assert.True(EngineLoop.RunUntil(() => hero.buffManager.getBuffBase(10032) != null, 30));
            BuffBase passive = new BuffBase();
            passive.Type = 10032;
            passive.Effect = 2f;
            passive.Time = -1f;
            hero.buffManager.addBeBuff(passive);
            Assert.Same(passive, hero.buffManager.getBeBuffBase(10032));
            Assert.Equal(2f, hero.buffManager.getBuffEffect(10032));

            // J fires a bullet that flies
            int bullets = SingtonMgr.bulletFactory.BulletList.Count;
            Input.SetKey(KeyCode.J, true);
            Assert.True(EngineLoop.RunUntil(() => SingtonMgr.bulletFactory.BulletList.Count > bullets, 30), "a bullet was fired");
            Input.SetKey(KeyCode.J, false);
            AttackController bullet = SingtonMgr.bulletFactory.BulletList[SingtonMgr.bulletFactory.BulletList.Count - 1];
            float from = bullet.transform.position.x;
            EngineLoop.RunUntil(() => false, 4);
            Assert.True(bullet.transform.position.x != from, "the bullet flies");

            // the boss slam (2541) around its caster, past its delay: the caster in its own circle takes no hit
            BuffBase slam = (BuffBase)typeof(HeroBase).Assembly.GetType("SkillFactory").GetMethod("createBuff2540")
                .Invoke(null, new object[] { hero, new BuffBaseVo { Id = 2541, Effect = 250 } });
            float hp = (float)hero.getAttrManager().CurHp;
            slam.startFunc();
            EngineLoop.RunUntil(() => false, 4);
            slam.endFunc();
            Assert.Equal(hp, (float)hero.getAttrManager().CurHp);

            // the end: BattleEnd's reply (level, gains) on the result screen, then the stats screen
            Assert.True(EngineLoop.RunUntil(() => SingtonMgr.gameManager.GameState == GameState.result, 600), string.Join("\n", errors));
            Assert.True(EngineLoop.RunUntil(() => Proxy.battleRewardProxy.view != null && Proxy.battleRewardProxy.view.gameObject.activeInHierarchy
                && Proxy.battleRewardProxy.battleEndResponse != null, 600), string.Join("\n", errors));
            Assert.Equal("+" + Proxy.battleRewardProxy.battleEndResponse.addExp, Proxy.battleRewardProxy.view.battleRewardUserPanel.labAdd.text);
            Proxy.battleRewardProxy.view.btnContinue.SendMessage("OnClick");
            Assert.True(EngineLoop.RunUntil(() => Proxy.battleDataProxy.view != null && Proxy.battleDataProxy.view.gameObject.activeInHierarchy, 60));
            // the stats screen's rows: the player's own row shows its name
            string name = Model.battleVo.getBattleUserVo(AppDelegate.UID).battleData.name;
            Assert.True(EngineLoop.RunUntil(() => Proxy.battleDataProxy.view.teamGrid.views.Length > 0 &&
                ((BattleDataItem)((BattleDataDetailTeamItem)Proxy.battleDataProxy.view.teamGrid.views[0]).dataGrid.views[0]).labName.text == name, 60));
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally
        {
            stop();
        }
    }
}
