/*
 * Builds the spectator panel: a grid of two team rows, each listing its players with a
 * kills/deaths/assists label and a highlight on the player being followed. BattleObserverPanel
 * fills teamList with one BattleObserverTeamItemVo for each of team ids 1 and 2, then refreshes
 * teamGrid. Each team row renders BattleObserverItem entries from BattleObserverItemVo snapshots.
 * Clicking an entry passes its uid to Proxy.battleProxy.setObserver. That call stores the uid,
 * points the camera at that hero and redraws this panel while it is active. The panel also zooms
 * the battle camera through its buttons or the mouse wheel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Snapshot of one player for an observer row. Every value is read once in the constructor, so
/// changed stats or a new selection appear only when a new vo is built, as redrawTeamGrid does.
/// </summary>
public class BattleObserverItemVo : BaseHeroItemVo
{
    public string labData;
   
    public bool selected;
    public string uid;
    
    public BattleObserverItemVo(int tid, BattleUserVo battleUserVo)
        : base(battleUserVo.battleData.skinId)
    {
        uid = battleUserVo.uid;

        KillData kd = SingtonMgr.gameData.getKillData(uid);
        // For example, 3 kills, 1 death and 5 assists give "3/1/5".
        labData = string.Format("{0}/{1}/{2}", kd.killNum, kd.deadNum, kd.assistNum);
        
        // This player's uid is compared against the uid stored by setObserver. A null stored uid
        // gives false, since Equals is called on this player's uid.
        selected = uid.Equals(Proxy.battleProxy.selectedObserverUID);
    }
}

public class BattleObserverItem : BaseHeroItem
{
    public GameObject bgSelected;
    public GameObject bg;
    public UILabel labData;

    private BattleObserverItemVo battleObserverItemVo;

    public BattleObserverItem()
        : base()
    {

    }
    
    protected override void initItem()
    {
        base.initItem();

        Utils.setUiItemWithSameName(this, new string[] { "labData", "bg", "bgSelected" });

        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        // The click only goes through the proxy. The row's highlight changes once the proxy
        // redraws the panel and this row's vo is rebuilt.
        Proxy.battleProxy.setObserver(battleObserverItemVo.uid);
    }
    
    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        battleObserverItemVo = data as BattleObserverItemVo;
        // A null or wrong-typed entry hides the row instead of leaving old data on it.
        if (battleObserverItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        labData.text = battleObserverItemVo.labData;

        // Exactly one background is visible: bgSelected for the followed player, bg for everyone
        // else.
        bg.SetActive(!battleObserverItemVo.selected);
        bgSelected.SetActive(battleObserverItemVo.selected);
    }
}

public class BattleObserverPanel : MonoBehaviour
{
    public GameObject btnShowData;
    public GameObject btnSetting;
    public GameObject btnEnlarge;
    public GameObject btnReduce;

    public GameObject btn;
    public DataGroup teamGrid;

    private bool isInit = false;

    /// <summary>
    /// teamGrid receives this list at init, and flushData takes no list, so redrawTeamGrid refills
    /// this same object in place.
    /// </summary>
    public List<BattleObserverTeamItemVo> teamList = new List<BattleObserverTeamItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnEnlarge", "btnReduce", "btnShowData", "btnSetting" }, "btn");
        Utils.setUiItemWithSameName(this, new string[] { "teamGrid" });
        
        teamGrid.init(teamList, typeof(BattleObserverTeamItem));
        UIEventListener.Get(btnEnlarge).onClick = onClickEnlarge;
        UIEventListener.Get(btnReduce).onClick = onClickReduce;
        UIEventListener.Get(btnShowData).onClick = onClickShowData;

        UIEventListener.Get(btnSetting).onClick = onClickSetting;
        UIEventListener.Get(btnSetting).onClick = onClickSetting;
    }

    private void onClickEnlarge(GameObject go)
    {
        onEnlarge();
    }

    private void onClickReduce(GameObject go)
    {
        onReduce();
    }

    private void onClickShowData(GameObject go)
    {
        View.battleView.battleDataPanel.show();
    }

    private void onClickSetting(GameObject go)
    {
        View.battleView.battleSetPanel.show();
    }

    /// <summary>
    /// The button and the scroll wheel both come here. The camera zooms first, then EnlargeMap is
    /// dispatched so other listeners can follow.
    /// </summary>
    private void onEnlarge()
    {
        AppDelegate.battleCamera.enlargeMap();
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.EnlargeMap, null));
    }

    private void onReduce()
    {
        AppDelegate.battleCamera.reduceMap();
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ReduceMap, null));
    }

    private void Awake()
    {
        init();
    }

    private void Update()
    {
        // A negative wheel value (scrolling down) enlarges and a positive one reduces; 0 does
        // neither. Update runs only while the panel is active, since hide deactivates it.
        if (Input.GetAxis("Mouse ScrollWheel") < 0)
        {
            onEnlarge();
        }
        if (Input.GetAxis("Mouse ScrollWheel") > 0)
        {
            onReduce();
        }
    }

    public void show()
    {
        // init comes before redraw so the grid is bound before it is filled, whether or not Awake
        // has run.
        init();
        gameObject.SetActive(true);
        redraw();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void redraw()
    {
        redrawTeamGrid();
    }

    private void redrawTeamGrid()
    {
        // Both team vos are rebuilt each time, so each one reads its current players and kill data
        // at construction.
        teamList.Clear();
        teamList.Add(new BattleObserverTeamItemVo(1));
        teamList.Add(new BattleObserverTeamItemVo(2));
        teamGrid.flushData();
    }
}
