using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Game manager.
/// </summary>
public class GameManager
{
    //GameState values as the pools and the popups read them: 1 in battle; 0 before and 2 after it
    public static class GameStatus { public const int Gameing = global::GameState.fighting; }
    public static class GameStates { public const int START = 0; public const int RESUMED = global::GameState.result; }
    public static class EnumGameState { public const int ADVENTURE = 0; public const int BOASTING = global::GameState.result; }

    private ObscuredInt gameTime = 0;                            //当前游戏时间
    public ObscuredInt maxScore = 0;                                   //游戏获胜分数
    private ObscuredInt totalTime = 0;                                 //游戏总时间
	private int gameType;									//游戏模式类型
    private ObscuredInt gameState = 0;                               //游戏状态   1战斗中  2战斗结束
    private ObscuredBool enterGame = false;                           //是否进入游戏
    private ObscuredInt victoryTeam = 0;                               //获胜队伍ID
	
	public int[] delayTj = new int[4];
	public int[] fpsTj = new int[5];
	
	public bool preEndGame;
	
	public BattleReport battleReport;
	private long battleId;    //战斗ID
	public int mapId;       //地图ID
	
	public long startTicks;  //战斗开始时间
	
	private Map gameMap;   //地图场景
	
	private Camera gameCamera;    //摄像头
	
	private BATTLE_TYPE battleType;   //地图战斗类型
	private ObscuredInt myTeamId;    //我所在的战斗队伍
	
	private Dictionary<int,ObscuredInt> gameScore;    //队伍分数字典
	
	public float curMinute;

    public bool isAllAi;
    public int zrNum;

    //新波次刷怪挑战
    public ObscuredInt curWave = 1;           //怪物当前波数
    public float createMonsterDelay = 0.5F;            //生成怪物间隔
    public ObscuredInt waveMonsterNum = 30;           //每波怪数量
    public int hasCreateMonster = 0;           //已产生怪物个数
    public ObscuredInt waveNum = 10;           //总波数
    public float curDelayTime;          //当前累积时间
    public bool stopCreateMonster;          
	
    public ObscuredFloat nextWaveDelay = 20F;           //强制开始下一波的延时
    public float curNextWaveTime;           //开始下一波延时
	
	public List<Vector2> monsterList;    //怪物波次配置清单
	public List<int> monsterPos;         //怪物位置配置清单
	
	public int syncVal;                 //主控端同步验证值
    public int syncScoreVal;			//主控端积分同步验证
    public int syncHpVal;				//主控端鸡腿血量同步验证
    public int startSyncVal;			//开始验证值
    public int curCheckSyncFrame;          //同步验证当前帧
    public int isSync = 0;               //是否同步
    public int noSyncNum;
    public int sNoSyncNum;
	
	public int  ShowCloneSelectFrame = 0;
	public int  ShowEnemyCloneSelectFrame = 0;
	
	//特殊任务模式数据
	public Dictionary<int,int> taskStates;
	public Dictionary<int,int> targetStates;
	
    public float createMonsterTime;          //累积生产怪物时间
	
	//特殊任务模式当前状态
    public ObscuredInt curTaskId;          
	public bool preNextState;
	
    public int hasCreateNpc = 0;           //已产生npc个数
	
    public Dictionary<int,List<CloneHeroInfo>> selectHeroMap;     //克隆多队伍选择英雄map
    public Dictionary<int,int> curSelectState;       //克隆多队伍选择状态map(teamId - curIdx)
	public Dictionary<int,int> piaoShuNum;
	public Dictionary<int,int> touxiangNum;
	
	public Dictionary<int,int> preBlackNum;
	public float preEndTime;
	
	public int preCreateCopyBossId;
	public Vector3 preCreateCopyBossPos;
	public float nextBossTime;
	
	public int curBossIdx = 1;
	
	public float guajiTime = 0.0F;
	public float noCtrlTime = 0.0F;
	
    public GameManager ()
    {
		gameScore = new Dictionary<int,ObscuredInt>();
        gameScore.Add(1, 0);
        gameScore.Add(2, 0);
		
		selectHeroMap = new Dictionary<int,List<CloneHeroInfo>>();
        selectHeroMap.Add(1, new List<CloneHeroInfo>());
		selectHeroMap.Add(2, new List<CloneHeroInfo>());
		
		curSelectState = new Dictionary<int, int>();
		piaoShuNum = new Dictionary<int, int>();
		preBlackNum = new Dictionary<int, int>();
		
		touxiangNum = new Dictionary<int, int>();
		
		taskStates = new Dictionary<int,int>();
		targetStates = new Dictionary<int,int>();
		
    }

    public int GameTime {
        get {
            return Math.Max(0, Math.Min(totalTime, gameTime));
        }
        set { 
			int orignalValue = gameTime;
            gameTime = value;
            if (gameTime != orignalValue) {
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.GameTimeChanged));
            }
        }
    }

    public ObscuredInt TotalTime {
        get {
            return totalTime;
        }
        set {
            totalTime = value;
        }
    }

    public int GameType {
        get {
            return gameType;
        }
        set {
            gameType = value;
        }
    }

    public ObscuredInt GameState {
        get {
            return gameState;
        }
    }

    public ObscuredBool EnterGame {
        get {
            return enterGame;
        }
        set {
			enterGame = value;
			//进入战斗立即取消一下网络战斗特效（减小延时）
			Proxy.ifUseEffect = !enterGame;
        }
    } 

    public long BattleId {
        get {
            return battleId;
        }
        set {
            battleId = value;
        }
    }

    public Map GameMap {
        get {
            return gameMap;
        }
        set {
            gameMap = value;
        }
    }

    public Camera GameCamera {
        get {
            return gameCamera;
        }
        set {
            gameCamera = value;
        }
    }

    public BATTLE_TYPE BattleType {
        get {
            return battleType;
        }
        set {
            battleType = value;
        }
    }

    public ObscuredInt MyTeamId {
        get {
            return myTeamId;
        }
        set {
            myTeamId = value;
        }
    }

    public Dictionary<int,ObscuredInt> GameScore {
        get {
            return gameScore;
        }   
    }

    public ObscuredInt VictoryTeam {
        get {
            return victoryTeam;
        }
        set {
            victoryTeam = value;
        }
    }
	
	
	//增加新的任务数据
	public void addTaskNum(int taskId, int num){
		if (curTaskId == taskId) {
			
			if(!taskStates.ContainsKey(taskId)){
				return;
			}
			
			taskStates[taskId] += num;
			
			Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.SpecialStageChange));
			
			if (taskStates [taskId] >= targetStates [taskId]) {
				//检测是否到下一轮
				preNextState = true;
			}
		}
	}
	
	//延时结束战斗 队伍1胜利
	public void preEndGameAfterTime(int time){
		preEndTime = time;
		victoryTeam = 1;
	}
	
	public void startNextState(){
		curTaskId = Math.Min (curTaskId + 1, 6);
		
		if (curTaskId == 6) {
			preEndTime = 2.0F;
			preNextState = false;
			return;
		}
		
		if(taskStates.ContainsKey(curTaskId)){
			
			if(curTaskId == 1){
				//大餐模式 
				hideTask2();
				hideTask3();
				hideTask4();
				
				clearMonster();
				
				startTask1();
				
			}else if(curTaskId == 2){
				//后援模式
				hideTask1();
				hideTask3();
				hideTask4();
				
				clearMonster();
				
				startTask2();
				
			}else if(curTaskId == 3){
				//波次挑战模式
				hideTask1();
				hideTask2();
				hideTask4();
				
				clearMonster();
				
				startTask3();
				
			}else if(curTaskId == 4){
				//进口材料模式 
				hideTask1();
				hideTask2();
				hideTask3();
				
				clearMonster();
				
				startTask4();
			}else if(curTaskId == 5){
				hideTask1();
				hideTask2();
				hideTask3();
				hideTask4();
				
				clearMonster();
				startTask5();
			}
		}
		
		preNextState = false;
		
		Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.SpecialStageChange));
	}
	
	public Dictionary<int,int> getTaskStates(){
		
		return this.taskStates;
	}
	
	public int getTaskState(){
		return curTaskId;
	}
	
	public int getTaskNum(){
		if (taskStates.ContainsKey (curTaskId)) {
			return taskStates [curTaskId];
		}
		return 0;
	}
	
	public int getWaveNum(){
		return curWave;
	}
	
	public int getScore(int tId)
	{
		if(gameScore.ContainsKey(tId)){
			return gameScore[tId];
		}
		return 0;
	}
	
	//创建新任务npc
	public NpcHero createNpc(string belongUid,Npc belongNpc = null){
		
		NpcHero chr = HeroManger.Instance.createNpc(hasCreateNpc,belongUid,belongNpc);
		hasCreateNpc ++;
		
		return chr;
	}
	
	//创建敌方英雄
	public HeroController createEnemyHero(int hid,int posId, int ty,string belong = ""){
		
		HeroController chr = HeroManger.Instance.createEnemyHero(hid, posId, ty,belong);
		
		return chr;
	}
	
	//创建随机怪物
	public Monster createNpcMonster(int mid,int posId,bool isBoss,string belong = ""){
		
		Monster chr = HeroManger.Instance.createNpcMonster(hasCreateMonster,mid,posId,isBoss,belong);
		hasCreateMonster++;
		
		return chr;
	}
	
	public void createBossMonster(int mid,Vector3 vec){
		HeroManger.Instance.preCreateBossMonster(hasCreateMonster,mid,vec);
		hasCreateMonster++;
	}
	
	//创建特殊守护城墙怪物
	public void createBoss(){
		HeroManger.Instance.createNpcMonster(hasCreateMonster,100,8,true);
		hasCreateMonster++;
	}
	
	
	#region 新的生产怪物
	
	//提前产生怪物波次数据
	public void preCreateMonster(){
		
		monsterList.Clear();
        monsterPos.Clear();

        UnityEngine.Random.seed = AppDelegate.curFrame + Convert.ToInt32(BattleId);
		
		//队伍数量
		int minId = Model.battleVo.uid2BattleUserVo.Count > 1 ? 5:1;
		
		//固定格子
		int posCount = 2;
		
		//特殊模式
		if(minId == 5){
			posCount = 4;
		}
		
		minId = Math.Min((curWave - 1) * 4 + minId,37);
		
		for(int i=0;i < posCount; i++){
			
			int randPos = UnityEngine.Random.Range(1,gameMap.getRevivePosCount());
			
			while(monsterPos.Contains(randPos)){
				randPos = UnityEngine.Random.Range(1,gameMap.getRevivePosCount());
			}
			
			monsterPos.Add(randPos);
		}
	
		for (int i=0; i<waveMonsterNum; i++) {
			
			Vector2 monInfo;
            monInfo = new Vector2();
            
			monInfo.x = UnityEngine.Random.Range(minId,minId + 4);
			monInfo.y = monsterPos[UnityEngine.Random.Range(0,posCount)];
			
			monsterList.Add(monInfo);
		}
		
	}
	
	//根据序号提前生产好的配置数据生产怪
	public void createMonster(int id){
	
		int monIndex = id % waveMonsterNum;
		
		Vector2 monInfo = monsterList[monIndex];
		
		hasCreateMonster++;
		
		Debug.Log("create Monster   "+Convert.ToInt32 (monInfo.x));
		
		HeroManger.Instance.createMonster(Convert.ToInt32 (monInfo.x),Convert.ToInt32 (monInfo.y),hasCreateMonster >= waveMonsterNum * curWave?true:false);
		
		if(hasCreateMonster >= waveMonsterNum * curWave){
			stopCreateMonster = true;
		}
	}
	
	//创建军团boss
	public void createJunTuanBoss(){
		
        int mid = Model.battleVo.bossIds[this.curBossIdx - 1];
		
        HeroController monHero = HeroManger.Instance.createBossHero(mid,1,false);
	}
	
	//军团模式创建boss副本
	public void preCreateJunTuanBossCopy(int mid,Vector3 vec){
		this.preCreateCopyBossId = mid;
		this.preCreateCopyBossPos = vec;
		
	}
	
	public void createJunTuanBossCopy(){
		
		HeroController monHero = HeroManger.Instance.createBossHero(preCreateCopyBossId,1,true);
	}

	/// <summary>
	/// 开始下一波
	/// </summary>
	public void nextWave(){
		
		curWave++;
		
		if(curWave > waveNum){
			curWave = waveNum + 1;
			return;
		}
		
		//重置生产标志
		stopCreateMonster = false;
		
		curDelayTime = 0F;
		
		//准备内容
		preCreateMonster();

        //通知前端战斗波次改变
        Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.WaveChange));

        curNextWaveTime = 0F;

	}
	#endregion
	
	//任务1开始
	public void startTask1(){
		
		Debug.Log("GameMap.kuangList.Count  "+GameMap.kuangList.Count);
		
		//激活矿坑并产生怪物
		for (int i=0; i<GameMap.kuangList.Count; i++) {
			GameMap.kuangList[i].gameObject.active = true;
			GameMap.kuangList[i].showMonster();
		}
	}
	
	//任务2开始
	public void startTask2(){
		
		for(int i=0; i<GameMap.npcList.Count; i++){
			//后援新增部分
			
			if(GameMap.npcList[i].type == 1 && !GameMap.npcList[i].gameObject.active)  
			{
				GameMap.npcList[i].gameObject.active = true;
				GameMap.npcList[i].showMonster();
			}
			
		}
		
		//创建障碍物
		for(int i=0;i<GameMap.dunList.Count;i++){
			if(GameMap.dunList[i].cType == 1){
				GameMap.dunList[i].gameObject.active = true;
			}
		}
		
	}
	
	//任务3开始
	public void startTask3(){
		for(int i=0; i<GameMap.npcList.Count; i++){
			//后援新增部分
			
			if(GameMap.npcList[i].type >= 3 && !GameMap.npcList[i].gameObject.active)  
			{
				GameMap.npcList[i].gameObject.active = true;
				GameMap.npcList[i].showNpc();
			}
		}
		
	}
	
	//任务4开始
	public void startTask4(){
		for(int i=0; i<GameMap.npcList.Count; i++){
			if(GameMap.npcList[i].type == 2 && !GameMap.npcList[i].gameObject.active)  
			{
				GameMap.npcList[i].gameObject.active = true;
				GameMap.npcList[i].showMonster();
			}
		}
		
		//创建障碍物
		for(int i=0;i<GameMap.dunList.Count;i++){
			if(GameMap.dunList[i].cType == 2){
				GameMap.dunList[i].gameObject.active = true;
			}
		}
	}
	
	public void startTask5(){
		createBoss();
	}
	
	public void clearMonster(){
		foreach(Monster mon in HeroManger.Instance.monsterMap.Values)
		{
			mon.dead(0);
		}
		
		foreach(NpcHero mon in HeroManger.Instance.npcMap.Values)
		{
			mon.dead(0);
		}
		
		foreach(HeroController mon in HeroManger.Instance.enemyHeroMap.Values)
		{
			mon.dead(0);
		}
		
		PoolManager.Instance.clear(null);
	}
	
	//隐藏任务1
	public void hideTask1(){
		
		for (int i=0; i<GameMap.kuangList.Count; i++) {
			GameMap.kuangList[i].gameObject.active = false;
		}
	}
	
	//隐藏任务2
	public void hideTask2(){
		
		for(int i=0; i<GameMap.npcList.Count; i++){
			//后援新增部分
			
			if(GameMap.npcList[i].type == 1)  
			{
				GameMap.npcList[i].gameObject.active = false;
			}
			
		}
		
		//隐藏障碍物
		for(int i=0;i<GameMap.dunList.Count;i++){
			if(GameMap.dunList[i].cType == 1){
				GameMap.dunList[i].gameObject.active = false;
			}
		}
		
	}
	
	//隐藏任务3
	public void hideTask3(){
		for(int i=0; i<GameMap.npcList.Count; i++){
			//后援新增部分
			
			if(GameMap.npcList[i].type >= 3 )  
			{
				GameMap.npcList[i].gameObject.active = false;
			}
		}
		
	}
	
	//隐藏任务4
	public void hideTask4(){
		for(int i=0; i<GameMap.npcList.Count; i++){
			if(GameMap.npcList[i].type == 2)  
			{
				GameMap.npcList[i].gameObject.active = false;
			}
		}
		
		//隐藏障碍物
		for(int i=0;i<GameMap.dunList.Count;i++){
			if(GameMap.dunList[i].cType == 2){
				GameMap.dunList[i].gameObject.active = false;
			}
		}
	}
	
	//战斗模式
	public void mUpdate(float deltTime){
		
		noCtrlTime += deltTime;
		
		if(SingtonMgr.gameManager.noCtrlTime > SingtonMgr.gameManager.guajiTime){
			SingtonMgr.gameManager.guajiTime = SingtonMgr.gameManager.noCtrlTime;
		}
		
		//逃亡模式
		if(this.BattleType == BATTLE_TYPE.ESCAPE){
			escapeUpdate(deltTime);
		}
		
		if(this.BattleType == BATTLE_TYPE.PLUNDER){
			
			if(preCreateCopyBossId != 0){
				createJunTuanBossCopy();
				preCreateCopyBossId = 0;
			}
			
			if(nextBossTime > 0F){
				nextBossTime -= deltTime;
				if(nextBossTime <= 0F){
					createJunTuanBoss();
				}
			}
			
			if(preEndTime > 0F){
				preEndTime -= deltTime;
				if(preEndTime <= 0F){
					preEndGame = true;
				}
			}
		}
		
		//战斗中的副本重复生产
		HeroManger.Instance.createCopyHeroFunc();
		HeroManger.Instance.recoveryCopyHero();
		
		//守护城墙模式  怪物回收机制（优化）
		if(this.BattleType == BATTLE_TYPE.PROTECT){
			HeroManger.Instance.recoveryMonster();
		}
		
		//特殊挑战模式
		if(this.BattleType == BATTLE_TYPE.SPECIAL_TASK){
			
			if(preNextState){
				startNextState();
			}
			
			HeroManger.Instance.recoveryNpc();
			HeroManger.Instance.recoveryNpcMonster();
			HeroManger.Instance.recoveryEnemyHero();
			
			HeroManger.Instance.createBossMonster();
			
			//波次怪物特殊模式（持续生怪物部分）
			if(curTaskId == 3){
				createMonsterTime += deltTime;
				if(HeroManger.Instance.monsterMap.Count <= 20 && createMonsterTime >= 3){
					
					UnityEngine.Random.seed = AppDelegate.curFrame;
					int randPos = UnityEngine.Random.Range(0,11);
					
					createNpcMonster(22,randPos,false);
					
					createMonsterTime = 0.0F;
				}
			}
			
			if(preEndTime > 0F){
				preEndTime -= deltTime;
				if(preEndTime <= 0F){
					Debug.Log("endGame");
					preEndGame = true;
				}
			}
			
		}
		
		if(Model.battleVo.battleType == BATTLE_TYPE.CLONE)
        {
            //作用显示票数选项
            if (ShowCloneSelectFrame > 0)
            {
                //操作显示自己票数
                if(AppDelegate.curFrame - ShowCloneSelectFrame == 180)
                {
                    int pTeamId = (int)this.MyTeamId;
                    int num = HeroManger.Instance.getMyTeamAiNum((int)this.MyTeamId);
					
                    UnityEngine.Random.seed = AppDelegate.curFrame;
					
                    for (int i=0;i<num;i++) {
                        int result = UnityEngine.Random.Range(0, 2);
                        SingtonMgr.gameManager.updatePiaoShu(pTeamId, result);
                    }
					
                }
                if (AppDelegate.curFrame - ShowCloneSelectFrame >= 1800)
                {
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HideCloneSelect));
                    ShowCloneSelectFrame = 0;
                }
            }
            
            //展示对手的选择
            if (ShowEnemyCloneSelectFrame > 0)
            {
                //操作显示对方票数
                if (AppDelegate.curFrame - ShowEnemyCloneSelectFrame == 180)
                {
                    int pTeamId = (int)this.MyTeamId == 1 ? 2 : 1;
					
					int num = HeroManger.Instance.getMyTeamAiNum(pTeamId);
					
                    UnityEngine.Random.seed = AppDelegate.curFrame;

					for (int i=0;i<num;i++) {
						int result = UnityEngine.Random.Range(0, 2);
		                SingtonMgr.gameManager.updatePiaoShu(pTeamId, result);
					}
					
                }

                if (AppDelegate.curFrame - ShowEnemyCloneSelectFrame >= 1800)
                {
                    ShowEnemyCloneSelectFrame = 0;
                }
            }
        
		}
		
		if (battleType != BATTLE_TYPE.PROTECT)
        {
            return;
        }
		
		//积累刷怪延时优化
        if (stopCreateMonster)
        {
            if (HeroManger.Instance.IsAllMonsterDead())
            {
                nextWave();
				
				//是否战斗结束
                if(curWave > waveNum)
				{
					preEndGame = true;
					return;
				}
            }
            else
            {
                //怪物未消灭完 超时强制开始下一波
                curNextWaveTime += deltTime;
				
                if (curNextWaveTime >= nextWaveDelay)
                {
                    nextWave();
                }else{
                	return;
                }
            }
        }
		
		if(curWave <= waveNum && hasCreateMonster <= waveMonsterNum * curWave)
        {
            curDelayTime -= deltTime;

            if (curDelayTime <= 0F)
            {
                createMonster(hasCreateMonster);

                curDelayTime = createMonsterDelay;
            }
        }
		
	}
	
	//车战模式
	public void escapeUpdate(float deltTime){ 
		
		if(preEndTime > 0F){
			preEndTime -= deltTime;
			if(preEndTime <= 0F){
				preEndGame = true;
			}
		}
	}
	
	//开启激活机关数据
	public void openJiguan(){
		
		int curNum = 0;
		
		for(int i=0;i<GameMap.jiguanList.Count;i++){
			
			JiGuan jg = GameMap.jiguanList[i].GetComponent<JiGuan>();
			
			if(jg.curState == 1){
				curNum ++;
			}
		
		}
		
		//开启三个机关
		if(curNum >= 3){
            showTsm();
		}
	}
    public void showTsm()
    {
        gameMap.OreDic[3][1].setAlive();
    }
    
    public void nextBoss(){
    	
    	curBossIdx ++;
    	
    	if(curBossIdx == 6){
			preEndTime = 2.0F;
    	}else{
    		nextBossTime = 2.0F;
    	}
    }
	
	public void checkGameState(){
		
		if(HeroManger.Instance.heroMaps != null){
			
			foreach(HeroController hero in HeroManger.Instance.heroMaps.Values){
				if(hero.TeamId == 1 && hero.autoRevive && !hero.isCopy){
					return;
				}
			}
			
			victoryTeam = 2;
			preEndTime = 2.0F;
			
		}
		
	}
	
	
	//分数计算在同步里面也计算
	public void addScore(int teamId,int addScore){
		
		gameScore[teamId] += addScore;
		
		if(battleType == BATTLE_TYPE.ORE_CAR){
			
			gameScore[teamId] = Math.Min(gameScore[teamId],maxScore);
			
			if(gameScore[teamId] > 1000){
				gameScore[teamId] = 1000;
			}
			
			//16图是例外
			if(Model.battleVo.battleMap != "battle16"){
				if(gameScore[teamId] >= 300){
					
					if(!this.gameMap.OreDic[teamId][1].moveCared){
						
						this.gameMap.OreDic[teamId][1].moveCar();
						
						//boss矿待激活
						foreach(Ore ore in this.gameMap.OreDic[3].Values){
							ore.revive();
						}	
					}
				}
			}
			
		}else if(battleType == BATTLE_TYPE.RANK_BATTLE){
			
			if (gameScore[teamId] > 1000){
				gameScore[teamId] = 1000;
			}
			
		}else if(battleType == BATTLE_TYPE.PROTECT){
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ScoreChange));
			//0分结束战斗
			if(gameScore[1] <= 0){
				preEndGame = true;
			}
			return;
		}else if(battleType == BATTLE_TYPE.HERO_CHALLENGE){
			
			//任意队伍分数达到
			if(gameScore[2] == 6 || gameScore[1] == 1)
			{
				preEndGame = true;
			}
			
		}
		
		if (Model.battleVo.battleType == BATTLE_TYPE.CLONE)
        {
            if (gameScore[teamId] == 20 || gameScore[teamId]==40)
            {
				if(teamId != (int)this.MyTeamId){
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.ShowCloneSelect));
					
					ShowCloneSelectFrame = AppDelegate.curFrame;
					
					piaoShuNum[(int)MyTeamId] = 0;
					
				}else{
					int pTeamId = (int)this.MyTeamId == 1 ? 2 : 1;
					
					piaoShuNum[pTeamId] = 0;
					
					ShowEnemyCloneSelectFrame = AppDelegate.curFrame;
				}
            }
        }
		
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JudianScore, gameScore));
		
		if(maxScore > 0 && gameScore[teamId] >= maxScore){
			preEndGame = true;
		}
	}
	
	public void resetTouxiangNum(){
		
		touxiangNum.Clear();
		touxiangNum.Add(1,0);
        touxiangNum.Add(2,0);
	}
	
	
	//开始战斗过程计时
	public void startGame(int totalTime){
		
		Win32Help.SetImeEnable (false);

		syncVal = 0;
		syncScoreVal = 0;
		syncHpVal = 0;
		
		//开局帧数据计算
		startSyncVal = 0;
		
		//验证的帧
        curCheckSyncFrame = 0;
		isSync = 0;
        noSyncNum = 0;
        sNoSyncNum = 0;
		
        gameState = 1;
        this.TotalTime = totalTime;
        gameTime = 0;
		
		curMinute = 0;
		
		preEndGame = false;
		
		AppDelegate.hasSendZB = false;
		AppDelegate.isZuobi = false;
		
		gameScore[1] = 0;
		gameScore[2] = 0;
		
		ShowCloneSelectFrame = 0;
		ShowEnemyCloneSelectFrame = 0;
		
		//最大限制分数
		OpenBaseVo openVo = BaseData.OpenBaseMap[(int)this.BattleType];
		maxScore = openVo.Score;
		
		curSelectState.Clear();
		curSelectState.Add(1, 0);
		curSelectState.Add(2, 0);
		
		piaoShuNum.Clear();
		piaoShuNum.Add(1, 0);
		piaoShuNum.Add(2, 0);
		
		touxiangNum.Clear();
		touxiangNum.Add(1, 0);
		touxiangNum.Add(2, 0);
		
		preBlackNum.Clear();
		preBlackNum.Add(1, 0);
		preBlackNum.Add(2, 0);
		
		guajiTime = 0.0F;
		noCtrlTime = 0.0F;
		
		for(int i = 0;i<delayTj.Length;i++){
			delayTj[i] = 0;
		}
		for(int i = 0;i<fpsTj.Length;i++){
			fpsTj[i] = 0;
		}
		//数据初始化
		curWave = 1;
		
		if(battleType == BATTLE_TYPE.PROTECT){
			
			
			//开始生成第一个波次内容
	        hasCreateMonster = 0;
	        curDelayTime = 0F;
	        stopCreateMonster = false;

	        monsterList = new List<Vector2>();
	        monsterPos = new List<int>();
			
			preCreateMonster();
			
	        gameScore[1] = 10;
			
	        nextWaveDelay = 20F;
            curNextWaveTime = 0F;

            PrefabManager.Instance.prepareProtectRes();

		}else if(battleType == BATTLE_TYPE.SPECIAL_TASK){
			
			hasCreateNpc = 0;
			hasCreateMonster = 0;
			createMonsterTime = 0.0F;
			curTaskId = 0;
		
			//隐藏所有任务对象
			for(int i=0;i < GameMap.npcList.Count;i++){
				GameMap.npcList[i].gameObject.active = false;
			}
			
			taskStates.Clear();
			targetStates.Clear();
			for(int i=1;i<= BaseData.SpecialTaskBaseMap.Count;i++){
				taskStates.Add(BaseData.SpecialTaskBaseMap[i].Id,0);
				targetStates.Add(BaseData.SpecialTaskBaseMap[i].Id,BaseData.SpecialTaskBaseMap[i].TargetNum);
			}
			
			preNextState = true;
			
			preEndTime = 0.0F;
            PrefabManager.Instance.prepareSpecialSpineRes();
		}else if(this.BattleType == BATTLE_TYPE.PLUNDER){
			curBossIdx = 1;
			nextBossTime = 0.0F;
			
			preCreateCopyBossId = 0;
			createJunTuanBoss();
		}

        if (SingtonMgr.gameManager.MyTeamId == 1)
        {
            if (AppDelegate.battleCamera.GetComponent<CamareController>().mubiao1)
            {
                AppDelegate.battleCamera.GetComponent<CamareController>().mubiao1.active = true;
            }
        }
        else
        {
            if (AppDelegate.battleCamera.GetComponent<CamareController>().mubiao2)
            {
                AppDelegate.battleCamera.GetComponent<CamareController>().mubiao2.active = true;
            }
        }
        
		//开局同步数据发送
		if(!isAllAi){
			sendBattleSyncBegin();
		}
		
		if(Model.battleVo.battleMap == "battle16"){
			//战前初始化护盾（50%）
			foreach(Ore ore in SingtonMgr.gameManager.GameMap.OreDic[1 ].Values){
				
				ore.oreAttr.HuDunHp = (float)ore.oreAttr.maxHuDunHp / 2F;
				
				ore.changeDunObjAlpha((float)ore.oreAttr.HuDunHp / (float)ore.oreAttr.maxHuDunHp);
				
				ore.updateHDBloodBar();
			}
		}
		
        SingtonMgr.gameManager.battleReport.addReport("######", "startGame__" + AppDelegate.curFrame);
	}
	
	//准备替换英雄了
	public void addBlackNum(int tId){
		if(!preBlackNum.ContainsKey(tId)){
			preBlackNum.Add(tId,0);
		}
		
		preBlackNum[tId] ++;
		
		if(preBlackNum[tId] == 6){
			foreach(HeroController hero in HeroManger.Instance.heroMaps.Values){
				if(hero.TeamId == tId)
				{
					//buff增加
					hero.getBuffManager().addBuff(SkillFactory.createBuff(new BuffParam(10041, 1, 3, 0, null), hero));
				}
			}
		}
	}
	
	//自动清除替换英雄
	public void clearBlackNum(int tId){
		
		preBlackNum[tId] = 0;
	}
	
	//清理战斗过程
	public void endGame(){
        syncVal = 0;
        syncScoreVal = 0;
        syncHpVal = 0;
		
        if (BattleType == BATTLE_TYPE.PLUNDER)
        {
            gameState = 2;
        }
        else
        {

            gameState = 2;


            if (battleType == BATTLE_TYPE.HERO_CHALLENGE)
            {
                victoryTeam = gameScore[1] >= 1 ? 1 : 2;
            }
            else if (BattleType != BATTLE_TYPE.ONE_VS_ALL && BattleType != BATTLE_TYPE.ESCAPE)
            {

                if (gameScore[1] == gameScore[2])
                {
					
					
                    if (BattleType == BATTLE_TYPE.ONE_VS_ONE)
                    {
						
						//在1V1模式下 平分时通过伤害量决定胜利者
                        float tempDamageNum = 0;
                        string tempUid = string.Empty;
                        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values)
                        {
                            KillData killData = SingtonMgr.gameData.getKillData(hc.Uid);
                            if (killData != null && killData.damageNum > tempDamageNum) 
                            {
                                tempUid = hc.Uid;
                                tempDamageNum = killData.damageNum;
                            }
                        }
						
						//没有伤害数据时随机判断
                        if (tempUid != string.Empty)
                        {
                            victoryTeam = HeroManger.Instance.getHeroById(tempUid).TeamId;
                        }
                        else
                        {
                            UnityEngine.Random.seed = Convert.ToInt32(BattleId);
                            if (UnityEngine.Random.Range(0, 10) < 5)
                            {
                                victoryTeam = 1;
                            }
                            else
                            {
                                victoryTeam = 2;
                            }
                        }
                    }
                    else
                    {
                        UnityEngine.Random.seed = Convert.ToInt32(BattleId);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            victoryTeam = 1;
                        }
                        else
                        {
                            victoryTeam = 2;
                        }
						
						
                    }
					
					
                }
                else
                {
                    victoryTeam = gameScore[1] >= gameScore[2] ? 1 : 2;
					
                    if(BattleType == BATTLE_TYPE.PROTECT)
                    {
                    	victoryTeam = gameScore[1] > 0 ? 1 : 2;
                    }
                }
				
            }
            else if(BattleType == BATTLE_TYPE.ESCAPE)
            {
				//车战模式
                if (!(SingtonMgr.gameManager.GameMap.OreDic[3][1]).gameObject.active || SingtonMgr.gameManager.GameMap.OreDic[3][1].Alive)
                {
                    victoryTeam = 2;
                }
            }
        }
		
        SingtonMgr.executeFunAfterTimeManager.removeAllExcuteFunAfterTime();
        SingtonMgr.executeFunAfterTimeManager.resetIdStep();

        battleReport.writeReport();

        preEndGame = false;
		
        if(null != gameMap)
		{
			gameMap.isHeroLoaded = false;
		}
	}
	
	//每30秒调用
	public void onThirtySecondPass(int frame){
		
		if(frame != 0){
			curMinute += 0.5F;
		}
		
		if(this.GameState == 1 && !isAllAi){
			sendBattleSyncValue();
		}
		
		createProps();
		
		if(SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE){
			
			//终极模式――云梯模块
			if(curMinute == 0){
				
                createJubei(4, 2);
				createJubei(5, 1);
				
			}else if(curMinute == 1){
	
                createJubei(6, 2);
				createJubei(7, 1);

			}else if(curMinute == 2){

				createJubei(4, 2);
				createJubei(5, 1);

			}else if(curMinute == 3){
				
                createJubei(6, 2);
				createJubei(7, 1);

			}else if(curMinute == 4){

                createJubei(4, 2);
				createJubei(5, 1);
                SingtonMgr.gameManager.GameMap.enableCsmObj();
                Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CsmOpen));

			}else if(curMinute == 5){

				createJubei(7, 1);
				createJubei(6, 2);

			}else if(curMinute == 6){
				
				createJubei(5, 1);
                createJubei(4, 2);
				
			}else if(curMinute == 7){

				createJubei(7, 1);
				createJubei(6, 2);

			}else if(curMinute == 8){

				createJubei(5, 1);
                createJubei(4, 2);
				
			}else if(curMinute == 9){

				createJubei(7, 1);
				createJubei(6, 2);

			}
		}
	}
	
	public void sendBattleSyncValue(){
		
		int tempHp = 0;    //鸡腿剩余血量
        int tempScore = 0; //鸡腿得分
        int tempSyncVal = 0;//同步验证码
		
        foreach (HeroController hc in HeroManger.Instance.heroMaps.Values)
        {
			//复合录入数据
            tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().CurHp);
            tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().Damage);
            tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().ApDamage);
            tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().AdDamage);
            tempHp += Mathf.FloorToInt(hc.getAttrManager().CurHp);
			
        }
        foreach (ObscuredInt score in gameScore.Values)
        {
            tempSyncVal += score;
            tempScore += score;
        }
        //验证的帧
        curCheckSyncFrame = AppDelegate.curFrame;
        syncVal = tempSyncVal;

        syncScoreVal = tempScore;
        syncHpVal = tempHp;
        noSyncNum = 0;
        BattleMsg battleMsg = new BattleMsg();
        battleMsg.uid = AppDelegate.UID;
        battleMsg.ctrl = (int)Operator.SYNC_CHECK;
        battleMsg.hit = (int)syncVal;
        battleMsg.val = (int)curCheckSyncFrame;
        battleMsg.dir = tempHp;
        battleMsg.crit = tempScore;
		
        MsgManager.Instance.sendBattleSyncCheck(battleMsg);
		
	}
	
	//检测同步情况数据
	public void checkSyncValue(int frame,int value,int scoreValue = 0, int hpValue = 0){
		
        if (isSync == 0)
        {
            if (frame == curCheckSyncFrame)
            {
                if (syncVal != value)
                {
                    noSyncNum++;
                    if (zrNum == 2)
                    {

                        isSync = 1;

                        int isWeb = 0;
						
                        #if UNITY_WEBPLAYER
                            isWeb = 1;
                        #endif
                        Debug.LogWarning("不同步");
                        new ClientErrorRqst("不同步| " + syncVal + " - " + value + " |socore: " + syncScoreVal + " - " + scoreValue + " |hp: " + syncHpVal + " - " +
                            hpValue + " | frame:" + frame + " |isWeb: " + isWeb).send();
                    }
                    else if (zrNum > 2 && noSyncNum >= 2)
                    {

                        isSync = 1;
                        int isWeb = 0;
                        #if UNITY_WEBPLAYER
                            isWeb = 1;
                        #endif
                        Debug.LogWarning("不同步");
                        new ClientErrorRqst("不同步| " + syncVal + " - " + value + " |socore: " + syncScoreVal + " - " + scoreValue + " |hp: " + syncHpVal + " - " +
                            hpValue + " | frame:" + frame + " |isWeb: " + isWeb).send();
                        }
                    }
                }
            }
    }
	
	//开局同步数据
	public void sendBattleSyncBegin(){
		int tempSyncVal = 0;//同步验证码
		
		foreach (HeroController hc in HeroManger.Instance.heroMaps.Values)
		{
		//复合录入数据
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().CurHp);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().Damage);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().ApDamage);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().AdDamage);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().AdPen);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().ApPen);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().AdDef);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().ApDef);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().Crit);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().CritDef);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().Accuracy);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().ShootDelay);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().BulletSpeed);
		tempSyncVal += Mathf.FloorToInt(hc.getAttrManager().BulletTime);
			
		}

		this.startSyncVal = tempSyncVal;
	
	
		BattleMsg battleMsg = new BattleMsg();
		battleMsg.uid = AppDelegate.UID;
		battleMsg.ctrl = (int)Operator.BEGIN_SYNC_CHECK;
		battleMsg.hit = startSyncVal;
		
		MsgManager.Instance.sendBattleSyncCheck(battleMsg);
	}
	
	public bool isNeedChangeHero(int tId,int hId){
		
        if (curSelectState[tId] == -1)
        {
            return false;
        }

		if(getCurHeroId(tId) == hId){
			return false;
		}

		Debug.Log("changeHero     ");
		
		return true;
		
	}
	
	public int getCurHeroId(int tId){
		
        return selectHeroMap[tId][curSelectState[tId]].heroId;
	}
	
	public int getCurSkinId(int tId){
		
        return selectHeroMap[tId][curSelectState[tId]].skinId;
	}
	
	public void changeSelectState(int tId){
		
		curSelectState[tId] ++;
	    Debug.Log("投票通过！！！");
		
		if(tId != (int)myTeamId){
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CloneEnemyHeroChange,getCurHeroId(tId)));
			return;
		}
	}
	
	public void updatePiaoShu(int tId,int tp){

		if(tp == 0){
			Debug.Log("反对");
		    if(tId == (int)myTeamId){
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CloneSelectState,false));
		    }
			
		}else{
			
			piaoShuNum[tId] ++;
			
			if(piaoShuNum[tId] == 3){
			//累积票数达到 切换英雄
				changeSelectState(tId);
			}
			
		    if(tId == (int)myTeamId){
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CloneSelectState,true));
		    }
			
		}
		
	}
	
	
	public void updateTouxiang(int tId,int tp){

		if(tp == 0){
			if(tId == (int)myTeamId){
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveQuitVote,false));
			}
		}else{
			touxiangNum[tId] ++;

			if(tId == (int)myTeamId){
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.PveQuitVote,true));
			}
		}
	}
	
	public void sendTouPiao(int tp = 0,int teamId = 1){
		
		Debug.Log("sendTOupiao");
		
		BattleMsg battleMsg = new BattleMsg();
		battleMsg.uid = AppDelegate.UID;
		battleMsg.ctrl = (int)Operator.PIAO_SHENG;
		battleMsg.val = tp;
		battleMsg.hp = teamId;
		
		MsgManager.Instance.sendBattleSyncCheck(battleMsg);
	}
	
	public void sendTouxiang(int tp = 0,int teamId = 1){
		
		Debug.Log("sendTouxiang");
		
		BattleMsg battleMsg = new BattleMsg();
		battleMsg.uid = AppDelegate.UID;
		battleMsg.ctrl = (int)Operator.MAI_YUAN;
		battleMsg.val = tp;
		battleMsg.hp = teamId;
		
		MsgManager.Instance.sendBattleSyncCheck(battleMsg);
	}
		
	//检测开局同步情况数据
	public void checkSyncBegin(int value){
		
        if (startSyncVal != value && isSync == 0)
        {
            sNoSyncNum++;
            //3v3
            if (zrNum == 2)
            {
                isSync = 1;
                new ClientErrorRqst("开局不同步| " + startSyncVal + " - " + value, 0).send();
            }
            else if (zrNum > 2 && sNoSyncNum >= 2)
            {
                isSync = 1;
                new ClientErrorRqst("开局不同步| " + startSyncVal + " - " + value, 0).send();
            }
        }
		
	}
	
	public int getRemainTime(){
		return Mathf.Max(totalTime - gameTime, 0);
	}
	


    //创建投石车
    public void createJubei(int type = 4, int pos = 1)
    {

        if (!SingtonMgr.gameManager.GameMap.towerDic[3][pos].Alive)
        {
        	SingtonMgr.gameManager.GameMap.towerDic[3][pos].resetData(type);
        	Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JunBeiState, new TimeDownInfo(pos, 1)));
        }
    }
    public void createCarJubei() {

        if (!SingtonMgr.gameManager.GameMap.towerDic[3][1].Alive) {
            SingtonMgr.gameManager.GameMap.towerDic[3][1].resetData(9);
            Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.JunBeiState, new TimeDownInfo(1, 1)));
        }
        Proxy.textTipProxy.addText("武装军备箱已投放！！！");

    }

    public void createProps() {
        //创建吃鸡强化道具
        Map map = GameObject.Find("foreGround").GetComponent<Map>();

        int posCount = map.getPropPosCount();

        for (int i = 0; i < posCount; i++) {
            if (!SingtonMgr.propFactory.PropList.ContainsKey(i)) {

				int type = 1;
				
                if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE) {
                    UnityEngine.Random.seed = AppDelegate.curFrame + Convert.ToInt32(BattleId)+ i;
                    type = UnityEngine.Random.Range(1, 5);
                }
                SingtonMgr.propFactory.createProp(i, type, map.getPropPos(i));
            }
        }

		List<int> randomPropIds = new List<int> {3,7,8};
		
		int curPropCount = map.getExceptBloodPropPosCount();
		
		for (int i = 0; i < curPropCount; i++) {
			int pKey = posCount+i;
			
			if (!SingtonMgr.propFactory.PropList.ContainsKey(pKey)) {
				
				UnityEngine.Random.seed = AppDelegate.curFrame + Convert.ToInt32(BattleId)+ i;
			
				int id = UnityEngine.Random.Range(0, randomPropIds.Count);
				
				SingtonMgr.propFactory.createProp(pKey,randomPropIds[id], map.getExcepBloodPropPos(i));
				
			}
		}
    }

    public List<HeroBase> getHeroArrInnerDis(HeroBase fromHero, float dis)
    {
        List<HeroBase> heroArr = new List<HeroBase>();

        if (fromHero)
        {
            Vector2 atPosition = fromHero.getRPosition();

            foreach (var h in HeroManger.Instance.heroMaps)
            {
                if (h.Value.Alive && h.Value.Uid != fromHero.Uid)
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - h.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - h.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        heroArr.Add(h.Value);
                    }
                }
            }
        }

        return heroArr;
    }
    //获取特定距离内 特定阵营 英雄
    public List<HeroBase> getfriendHeroArrInnerDis(HeroBase fromHero, float dis)
    {
        List<HeroBase> heroArr = new List<HeroBase>();
		
        if (fromHero)
        {
			int selfTeamId = (int)fromHero.TeamId;
            Vector2 atPosition = fromHero.getRPosition();
			
            foreach (var h in HeroManger.Instance.heroMaps)
            {
                if (h.Value.Alive && (int)h.Value.TeamId == selfTeamId)
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - h.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - h.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        heroArr.Add(h.Value);
                    }
                }
            }
        }
        return heroArr;
    }
	
	public List<HeroBase> getAllFriendHeroArr(HeroBase fromHero, bool inCludeSelf = true)
    {
        List<HeroBase> heroArr = new List<HeroBase>();
		
        if (fromHero)
        {
			
            foreach (var h in HeroManger.Instance.heroMaps)
            {
                if ((int)h.Value.TeamId == (int)fromHero.TeamId)
                {
					if(h.Value.Uid == fromHero.Uid){
						if(inCludeSelf)
						{
							heroArr.Add(h.Value);
							continue;
						}
					}else{
						heroArr.Add(h.Value);
					}
                }
            }
        }
        return heroArr;
    }
	
	//获取特定距离内所有坏人
    public List<HeroBase> getBadHeroArrInnerDis(HeroBase fromHero, float dis)
    {
        List<HeroBase> heroArr = new List<HeroBase>();

        if (fromHero)
        {
			int selfTeamId = (int)fromHero.TeamId;
            Vector2 atPosition = fromHero.getRPosition();

            foreach (var h in HeroManger.Instance.heroMaps)
            {
                if (h.Value.Alive && (int)h.Value.TeamId != selfTeamId )
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - h.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - h.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        heroArr.Add(h.Value);
                    }
                }
            }
        }
        return heroArr;
    }
	
	//获取所有敌方英雄
    public List<HeroBase> getAllBadHeroArr(HeroBase fromHero)
    {
        List<HeroBase> heroArr = new List<HeroBase>();

        if (fromHero)
        {
			int selfTeamId = (int)fromHero.TeamId;
			
            foreach (var h in HeroManger.Instance.heroMaps)
            {
				
                if ((int)h.Value.TeamId != selfTeamId )
                {
					heroArr.Add(h.Value);
                }
            }
        }
        return heroArr;
    }
    //根据距离战斗英雄最进的英雄
    public HeroBase getBadHeroNearestInnerDis(HeroBase attack, HeroBase fromHero, float dis)
    {
        HeroBase resultHero = null;

        if (attack && fromHero)
        {
            List<HeroBase> list = getHeroArrInnerDis(fromHero, dis);
            if (list.Count > 0)
            {
                Vector2 atPosition = fromHero.getRPosition();
                float resultDis = 10000;
                for (int i = 0; i < list.Count; i++)
                {
                    if ((int)list[i].TeamId != (int)attack.TeamId)
                    {
                        float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - list[i].getRPositionX(), 2) + Mathf.Pow(atPosition.y - list[i].getRPositionY(), 2));
                        if (tempDis < resultDis)
                        {
                            resultHero = list[i];
                            resultDis = tempDis;
                        }
                    }
                }
            }

        }

        return resultHero;
    }
	
    public HeroBase getFriendHeroNearestInnerDis(HeroBase attack, HeroBase fromHero, float dis)
    {
        HeroBase resultHero = null;

        if (attack && fromHero)
        {
            List<HeroBase> list = getHeroArrInnerDis(fromHero, dis);
            if (list.Count > 0)
            {
                Vector2 atPosition = fromHero.getRPosition();
                float resultDis = 10000;
                for (int i = 0; i < list.Count; i++)
                {
                    if ((int)list[i].TeamId == (int)attack.TeamId)
                    {
                        float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - list[i].getRPositionX(), 2) + Mathf.Pow(atPosition.y - list[i].getRPositionY(), 2));
                        if (tempDis < resultDis)
                        {
                            resultHero = list[i];
                            resultDis = tempDis;
                        }
                    }
                }
            }
        }
        return resultHero;
    }

    //根据距离战斗英雄最进的塔
    public List<Tower> getBadTowerArrInnerDis(HeroBase fromHero, float dis)
    {
        List<Tower> towerArr = new List<Tower>();
        if (fromHero)
        {
            Vector2 atPosition = fromHero.getRPosition();
            int badTeamId = (int)fromHero.TeamId == 1 ? 2 : 1;
            //badTower
            foreach (var t in SingtonMgr.gameManager.GameMap.towerDic[badTeamId])
            {
                if (t.Value.Alive)
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - t.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - t.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        towerArr.Add(t.Value);
                    }
                }
            }


            //fTarget 
            foreach (var t in SingtonMgr.gameManager.GameMap.towerDic[3])
            {
                if (t.Value.Alive)
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - t.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - t.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        towerArr.Add(t.Value);
                    }
                }
            }


        }
        return towerArr;
    }

    //根据距离战斗英雄最进的塔
    public Tower getBadTowerNearestInnerDis(HeroBase attack, HeroBase fromHero, float dis)
    {
        Tower resultTower = null;

        if (attack && fromHero)
        {
            List<Tower> list = getBadTowerArrInnerDis(fromHero, dis);
            if (list.Count > 0)
            {
                Vector2 atPosition = fromHero.getRPosition();
                float resultDis = 10000;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].TeamId != (int)attack.TeamId)
                    {
                        float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - list[i].getRPositionX(), 2) + Mathf.Pow(atPosition.y - list[i].getRPositionY(), 2));
                        if (tempDis < resultDis)
                        {
                            resultTower = list[i];
                            resultDis = tempDis;
                        }
                    }
                }
            }

        }

        return resultTower;
    }

    //根据距离战斗英雄最进的矿车
    public List<Ore> getBadOreArrInnerDis(HeroBase fromHero, float dis)
    {
        List<Ore> oreArr = new List<Ore>();
		
        if (Model.battleVo.battleType == BATTLE_TYPE.ORE_CAR && fromHero)
        {
            Vector2 atPosition = fromHero.getRPosition();
            int badTeamId = (int)fromHero.TeamId == 1 ? 2 : 1;
            //badTower
            foreach (var t in SingtonMgr.gameManager.GameMap.OreDic[badTeamId])
            {
                if (t.Value.Alive)
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - t.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - t.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        oreArr.Add(t.Value);
                    }
                }
            }


            //fTarget 
            foreach (var t in SingtonMgr.gameManager.GameMap.OreDic[3])
            {
                if (t.Value.Alive)
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - t.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - t.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        oreArr.Add(t.Value);
                    }
                }
            }


        }
        return oreArr;
    }

    //根据距离战斗英雄最进的矿车
    public Ore getBadOreNearestInnerDis(HeroBase attack, HeroBase fromHero, float dis)
    {
        Ore resultTower = null;

        if (attack && fromHero)
        {
            List<Ore> list = getBadOreArrInnerDis(fromHero, dis);
            if (list.Count > 0)
            {
                Vector2 atPosition = fromHero.getRPosition();
                float resultDis = 10000;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].TeamId != (int)attack.TeamId)
                    {
                        float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - list[i].getRPositionX(), 2) + Mathf.Pow(atPosition.y - list[i].getRPositionY(), 2));
                        if (tempDis < resultDis)
                        {
                            resultTower = list[i];
                            resultDis = tempDis;
                        }
                    }
                }
            }

        }

        return resultTower;
    }

    //获取特定距离内己方矿车
    public List<Ore> getFriendOreArrInnerDis(HeroBase fromHero, float dis)
    {
        List<Ore> oreArr = new List<Ore>();
		
        if (Model.battleVo.battleType == BATTLE_TYPE.ORE_CAR && fromHero)
        {
            Vector2 atPosition = fromHero.getRPosition();
		
            foreach (var t in SingtonMgr.gameManager.GameMap.OreDic[(int)fromHero.TeamId])
            {
                if (t.Value.Alive)
                {
                    float tempDis = Mathf.Sqrt(Mathf.Pow(atPosition.x - t.Value.getRPositionX(), 2) + Mathf.Pow(atPosition.y - t.Value.getRPositionY(), 2));
                    if (tempDis <= dis)
                    {
                        oreArr.Add(t.Value);
                    }
                }
            }
        }
        return oreArr;
    }


	
}
