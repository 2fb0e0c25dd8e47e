/*
 * Drives the battle score HUD: the two teams' hold scores, the target score, the remaining time
 * and, in STRONG_HOLD battles only, a grid of three hold points. Event listeners for score and
 * time are active only while enabled. show initialises once and then redraws everything. Later
 * JudianScore and GameTimeChanged events update just the scores and the clock.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;


public class BattleScorePanel : MonoBehaviour {
    public UILabel labRightHold;
    public UILabel labTarget;
    public UILabel labHoldTime;
    public UILabel labLeftHold;
    public GameObject bgRecord;
    public DataGroup holdGrid;

    private bool isInit = false;
    public List<BattleHoldItemVo> holdList = new List<BattleHoldItemVo>();


    public BattleScorePanel()
    {

    }
    
    private void init()
    {
        if (isInit)
        {
            return;
        }
        
        isInit = true;
        
        // The labels are found by path under the "record" node.
        Utils.setUiItemWithSameName(this, new string[] {"labHoldTime"}, "record/time");
        Utils.setUiItemWithSameName(this, new string[] {"labTarget"}, "record/target");
        Utils.setUiItemWithSameName(this, new string[] {"labLeftHold","labRightHold","bgRecord"}, "record");
        Utils.setUiItemWithSameName(this, new string[] {"holdGrid"});

        holdGrid.init(holdList, typeof(BattleHoldItem));
    }
    
    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.JudianScore, onJudianScore);
        Model.eventManager.addEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
    }
    
    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.JudianScore, onJudianScore);
        Model.eventManager.removeEventListener(BaseEvent.GameTimeChanged, onGameTimeChanged);
    }

    private void onGameTimeChanged(GameEventArgs e)
    {
        redrawTime();
    }

    private void onJudianScore(GameEventArgs e)
    {
        // The score dictionary is keyed by team id. Team 1 goes to the left label and team 2 to
        // the right.
        Dictionary<int, ObscuredInt> dic = e.data as Dictionary<int, ObscuredInt>;
        labLeftHold.text = dic[1].ToString();
        labRightHold.text = dic[2].ToString();
    }
    
    void Awake()
    {
        init();
    }
    
    public void show()
    {
        init();
        this.gameObject.SetActive(true);
        redraw();
    }
    
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    
    public void redraw()
    {
        redrawTeam();
        redrawHoldGrid();
        redrawTime();
    }
    
    private void redrawTeam()
    {
        BattleUserVo self = Model.battleVo.getBattleUserVo(AppDelegate.UID);
        // For a team 2 player the record background is rotated 180 degrees on x and z.
        float rotate = self.tId == 2 ? 180 : 0;
        Color c1 = Utils.hexToColor("c8f5ff");
        Color c2 = Utils.hexToColor("ffee9d");
        labLeftHold.text = "0";
        labRightHold.text = "0";
 
        // The local player's team label gets the first colour and the other team's label gets the
        // second.
        labLeftHold.color = self.tId == 1 ? c1 : c2;
        labRightHold.color = self.tId == 2 ? c1 : c2;
        
        bgRecord.transform.localEulerAngles = new Vector3(rotate, 0, rotate);
        // The target score comes from the open-base table, indexed by the current battle type.
        labTarget.text = BaseData.OpenBaseMap[(int)SingtonMgr.gameManager.BattleType].Score.ToString();
    }


    private void redrawHoldGrid()
    {
        // The hold grid exists only in STRONG_HOLD. In all other battle types it stays hidden.
        if (SingtonMgr.gameManager.BattleType != protocol.BATTLE_TYPE.STRONG_HOLD)
       {         
          holdGrid.gameObject.SetActive(false);
          return;
       }

        holdGrid.gameObject.SetActive(true);
        holdList.Clear();

        if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.STRONG_HOLD)
        {
            // Three fixed hold items with ids 1 to 3, all with second argument 1.
            holdList.Add(new BattleHoldItemVo(1, 1));
            holdList.Add(new BattleHoldItemVo(2, 1));
            holdList.Add(new BattleHoldItemVo(3, 1));
        }
        holdGrid.flushData();
    }

    private void redrawTime()
    {
        // Remaining seconds are shown as mm:ss, e.g. 125 becomes "02:05". TimeSpan.Minutes
        // excludes hours, so 3700 shows "01:40".
        TimeSpan ts = TimeSpan.FromSeconds(SingtonMgr.gameManager.getRemainTime());
        labHoldTime.text = string.Format("{0:D2}:{1:D2}",ts.Minutes,ts.Seconds);
    }
}
