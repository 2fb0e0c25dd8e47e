/*
 * Runs the battle loading screen: team columns, a random tip, a loading percentage and the start
 * of the battle scene load. show picks the map from the battle type, starts the scene load, and
 * starts a coroutine that raises the percentage once a second. The coroutine reports each value to
 * the server and to the player cards. The percentage is capped by how far the real loading has
 * got. Reaching 100 hands over to BattleLoadingProxy.enterBattle.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class BattleLoadingView : ModuleBaseView
{
    public DataGroup teamGrid;
    public UILabel labTip;
    /// <summary>
    /// Shown and reported percentage; BattleLoadingProxy reads it to decide whether the battle can
    /// start.
    /// </summary>
    public int loadingPercent;

    /// <summary>
    /// Set by the scene-load callback; lifts the percentage cap from 80 to 90.
    /// </summary>
    private bool isBattleSceneLoaded;

    public List<BattleLoadingTeamItemVo> teamList = new List<BattleLoadingTeamItemVo>();
    
    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "teamGrid"});
        Utils.setUiItemWithSameName(this, new string[] { "labTip" }, "tip");

        teamGrid.init(teamList, typeof(BattleLoadingTeamItem));
    }

    public override void show()
    {
        base.show();
        redraw();
        // The flags are reset before loading starts, so state left over from the last battle
        // cannot start this one early.
        Proxy.battleLoadingProxy.isBattleBegin = false;
        isBattleSceneLoaded = false;
        StartCoroutine(sendLoadingPercent());

        string mapName = "battle";
        switch (SingtonMgr.gameManager.BattleType)
        {
            case BATTLE_TYPE.STRONG_HOLD:
                mapName = "battle2";
                break;
            case BATTLE_TYPE.ONE_VS_ONE:
            case BATTLE_TYPE.HERO_CHALLENGE:
                mapName = "battle3";
                break;
            case BATTLE_TYPE.RANK_BATTLE:
                if(SingtonMgr.gameManager.mapId==0)
                    mapName = "battle4";
                else
                    mapName = "battle14";
                break;
            case BATTLE_TYPE.DESTROY:
                mapName = "battle5";
                break;
            case BATTLE_TYPE.ORE_CAR:
                if (SingtonMgr.gameManager.mapId == 0)
                {
                    mapName = "battle6";
                }
                else
                    mapName = "battle16";
                break;
            case BATTLE_TYPE.PROTECT:
                mapName = "battle8";
                break;
            case BATTLE_TYPE.CLONE:
                mapName = "battle5";
                break;
            case BATTLE_TYPE.SPECIAL_TASK:
                mapName = "battle9";
                break;
            case BATTLE_TYPE.PLUNDER:
                // PLUNDER seeds Random with the battle id, so the same id always picks the same
                // map from battle10, battle11 and battle12; the seed also sets the later random
                // values in this view.
                UnityEngine.Random.seed = Convert.ToInt32(SingtonMgr.gameManager.BattleId);
                int battleValue = UnityEngine.Random.Range(0, 3) + 10;
                mapName = "battle" + battleValue;
                break;
            case BATTLE_TYPE.ESCAPE:
                mapName = "battle13";
                break;
            case BATTLE_TYPE.ONE_VS_ALL:
                mapName = "battle15";
                break;
        }

        // A non-empty configured map name overrides the choice for every battle type.
        if(Constant.strBattleMap != string.Empty)
        {
            mapName = Constant.strBattleMap;
        }

        // 保存mapName
        Model.battleVo.battleMap = mapName;

        new BattleInitCmd(mapName,mapName, delegate
        {
            isBattleSceneLoaded = true;
        }).execute();
    }

    public override void hide()
    {
        base.hide();
    }

    /// <summary>
    /// Starts at 5 to 14 percent and adds 20 to 39 every second, capped at 80 until the scene
    /// loads, 90 until the hero loads, then 100. For example 10, then 40, then 70, then 80 while
    /// the scene is still loading.
    /// </summary>
    IEnumerator sendLoadingPercent()
    {
        // 让进度条能多动
        loadingPercent = UnityEngine.Random.Range(5, 15);

        new BattleLoadingRqst(loadingPercent).send();
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LoadingPercent, loadingPercent));

        while (true)
        {
            yield return new WaitForSeconds(1.0f);

            loadingPercent += UnityEngine.Random.Range(20, 40);
            if(null != SingtonMgr.gameManager.GameMap && SingtonMgr.gameManager.GameMap.isHeroLoaded)
            {
                loadingPercent = Math.Min(100, loadingPercent);
            }
            else if(isBattleSceneLoaded)
            {
                loadingPercent = Math.Min(90, loadingPercent);
            }
            else
            {
                loadingPercent = Math.Min(80, loadingPercent);
            }

            new BattleLoadingRqst(loadingPercent).send();
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.LoadingPercent, loadingPercent));
            // Stops after reporting 100; the battle starts only once battle-begin has also
            // arrived.
            if (loadingPercent >= 100)
            {
                Proxy.battleLoadingProxy.enterBattle();
                break;
            }
        }
    }

    public void redraw()
    {
        redrawTip();
        redrawHeroGrid();
    }

    private void redrawTip()
    {
        // Picks a whole number from 1 up to one less than the tip table's entry count and uses it
        // as a key, so each such key must be in the table.
        int randomNum = UnityEngine.Random.Range(1, BaseData.LoadingBaseMap.Count);
        labTip.text = String.Format("[F6FF00FF]小提示：[-][00FCFFFF]{0}[-]", BaseData.LoadingBaseMap[randomNum].Describe);
    }

    /// <summary>
    /// Rebuilds the two team columns in the bound list, then redraws the grid.
    /// </summary>
    private void redrawHeroGrid()
    {
        teamList.Clear();

        teamList.Add(new BattleLoadingTeamItemVo(1));
        teamList.Add(new BattleLoadingTeamItemVo(2));
        
        teamGrid.flushData();
    }
}
