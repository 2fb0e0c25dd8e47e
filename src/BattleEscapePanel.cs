/*
 * Drives the escape mode side panel. OnEnable subscribes to game-time and ore events, which update
 * the countdown and the door progress bar, and OnDisable removes the same listeners. show hides
 * the bar and redraws. What is listed depends on the local player's team: team 1 sees its revives
 * left and four hold items, and team 2 sees one escape row per team 1 player.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class BattleEscapePanel : MonoBehaviour
{
    public UISlider doorProgress;
    public UILabel labRevive;
    public UILabel labTime;
    public DataGroup escapeGrid;
    public DataGroup holdGrid;
    private bool isInit;
    public List<BattleHoldItemVo> holdList = new List<BattleHoldItemVo>();
    public List<BattleEscapeItemVo> escapeList = new List<BattleEscapeItemVo>();

    private void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labTime" }, "record");
        Utils.setUiItemWithSameName(this, new string[] { "escapeGrid", "holdGrid", "labRevive", "doorProgress" }, "");
        this.holdGrid.init(this.holdList, typeof(BattleHoldItem));
        this.escapeGrid.init(this.escapeList, typeof(BattleEscapeItem));
    }

    private void Awake()
    {
        this.init();
    }

    void OnEnable()
    {
        // The listeners exist only while the panel is enabled, so a disabled panel receives none
        // of these events.
        Model.eventManager.addEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged, 0);
        Model.eventManager.addEventListener(BaseEvent.ShowOre, onShowOre, 0);
        Model.eventManager.addEventListener(BaseEvent.HideOre, onHideOre, 0);
        Model.eventManager.addEventListener(BaseEvent.OreHpUpdate, onOreHpUpdate, 0);

    }

    void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
        Model.eventManager.removeEventListener(BaseEvent.ShowOre, onShowOre);
        Model.eventManager.removeEventListener(BaseEvent.HideOre, onHideOre);
        Model.eventManager.removeEventListener(BaseEvent.OreHpUpdate, onOreHpUpdate);
    }

    private void onGameTimeChanged(GameEventArgs e)
    {
        redrawTime();
    }

    private void onShowOre(GameEventArgs e)
    {
        Ore ore = e.data as Ore;
        doorProgress.gameObject.SetActive(true);
        float hpPercent = ore.oreAttr.getHpPercent();
        // A zero or negative percentage is skipped, and the bar keeps its last value. For example,
        // 45 becomes a slider value of 0.45.
        if (hpPercent <= 0)
        {
            return;
        }
        doorProgress.value = hpPercent / 100f;
    }

    private void onHideOre(GameEventArgs e)
    {
        Ore ore = e.data as Ore;
        doorProgress.gameObject.SetActive(false);

    }

    private void onOreHpUpdate(GameEventArgs e)
    {
        OreAttr oreAttr = e.data as OreAttr;
        float hpPercent = oreAttr.getHpPercent();
        if (hpPercent <= 0)
        {
            return;
        }
        doorProgress.value = hpPercent / 100f;
    }

    public void show()
    {
        this.init();
        base.gameObject.SetActive(true);
        // The bar stays hidden until a ShowOre event arrives.
        doorProgress.gameObject.SetActive(false);
        this.redraw();
    }

    public void hide()
    {
        base.gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawTime();
        this.redrawHoldGrid();
        this.redrawReviveInfo();
    }

    private void redrawTime()
    {
        // Only the minutes and seconds parts are shown, so 3725 seconds shows as 02:05.
        TimeSpan ts = TimeSpan.FromSeconds(SingtonMgr.gameManager.getRemainTime()); 
        labTime.text =  string.Format("{0:D2}:{1:D2}", ts.Minutes, ts.Seconds);
    }

    public void redrawReviveInfo()
    {
        redrawRevive();
        this.redrawEscapeGrid();
    }

    private void redrawRevive()
    {
        string info = string.Empty;
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        // Only team 1 players get a revive count. For other teams, or when the hero is not found,
        // the label is emptied.
        if (battleUserVo.tId == 1)
        {
            HeroController hero = HeroManger.Instance.getHeroById(battleUserVo.uid);
            if (hero != null)
            {
                int remainDeadTimes = hero.maxDeadTimes - hero.deadTimes;
                info = string.Format("剩余复活次数：{0}次", remainDeadTimes);
            }
        }

        labRevive.text = info;
    }

    private void redrawHoldGrid()
    {
        holdList.Clear();
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        if (battleUserVo.tId == 1)
        {
            // Four entries, with first arguments 1 to 4 and second argument 1, are listed only for
            // team 1. For other teams the grid is flushed empty.
            this.holdList.Add(new BattleHoldItemVo(1, 1));
            this.holdList.Add(new BattleHoldItemVo(2, 1));
            this.holdList.Add(new BattleHoldItemVo(3, 1));
            this.holdList.Add(new BattleHoldItemVo(4, 1));
        }
        this.holdGrid.flushData();
    }

    private void redrawEscapeGrid()
    {
        escapeList.Clear();
        BattleUserVo battleUserVo = Model.battleVo.getBattleUserVo(Model.userVo.uid);
        // Team 2 players get one row per team 1 user, each built from that hero's current state.
        if (battleUserVo.tId == 2)
        {
            List<BattleUserVo> vos = Model.battleVo.getBattleUserVos(1);
            for (int i = 0; i < vos.Count; i++)
            {
                escapeList.Add(new BattleEscapeItemVo(vos[i].uid));
            }
        }

        this.escapeGrid.flushData();
    }




}
