/*
 * Drives a battle's per-tick simulation and its end-of-battle reporting from one MonoBehaviour.
 * FixedUpdate advances the simulation either locally through djFrameLoop, when every side is AI,
 * or through frameLoop, which drains network frame messages. Both paths call logicLoop and then
 * step PhysicsWorld. Frame counters, the UID and the report flags are static, so other code can
 * read them without holding this component. When the game state turns to result, the same
 * FixedUpdate tears down physics and pools, checks the player's stats against limits, scores honor
 * penalties through the judge methods, sends the end requests and shows the result view.
 */
using UnityEngine;
using System.Collections;
using protocol;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class AppDelegate : MonoBehaviour
{
	/// <summary>
	/// Accumulates perFrameTime in FixedUpdate and is reset to zero after each call into a frame
	/// loop.
	/// </summary>
	private float curFrameTime;
	/// <summary>
	/// Count of simulated frames; GameTime is curFrame / 60 with integer division, so frame 125
	/// gives GameTime 2.
	/// </summary>
	public static int curFrame;
	/// <summary>
	/// Last battleSyncResponse FrameId seen; frameLoop expects each new one to be this plus one.
	/// </summary>
	public static int curMainFrame = 0;
	public static CamareController battleCamera;
	/// <summary>
	/// Fixed step passed to every mUpdate in this class in place of Unity's measured frame time.
	/// </summary>
	private float perFrameTime = 0.017f;
	/// <summary>
	/// Consecutive frameLoop calls with an empty message queue; reset to zero whenever the queue
	/// held any message.
	/// </summary>
	public static int delayFrameNum = 0;
	/// <summary>
	/// Set once a ClientErrorRqst report is sent at battle end; the kill-count and game-time checks
	/// skip sending while it is true.
	/// </summary>
	public static bool hasSendZB;
	public static bool isZuobi;
	/// <summary>
	/// Kill stats of the UID, assigned at battle end and read by the judge methods, so those must
	/// run after the assignment.
	/// </summary>
	private KillData killData;

	// 荣誉积分为某项积分，从正面扣分或者增加额外参数所用
	private List<int> honorScoreSubList = new List<int>();
	/// <summary>
	/// Built by appending one fragment per judge call, so its layout follows the call order in
	/// initHonorScore.
	/// </summary>
	private string honorScoreExtParam = string.Empty;
	void Start()
	{
		// A fixed seed makes UnityEngine.Random produce the same sequence on every run.
		UnityEngine.Random.seed = 1;
	}

	void Update()
	{
		if (GameState.fighting == SingtonMgr.gameManager.GameState && null != HeroManger.Instance)
		{
			// Runs once per rendered frame with the fixed step, not Time.deltaTime.
			HeroManger.Instance.mUpdate(perFrameTime);
		}
	}

	void OnEnable()
	{
		// Each subscription is paired with a removal in OnDisable, so a disabled component
		// receives no battle messages.
		MsgManager.Instance.addEventListener(MSG.BattleReLogin, onBattleReLogin);
		MsgManager.Instance.addEventListener(MSG.BattleFrameList, onBattleFrameList);
	}

	void OnDisable()
	{
		MsgManager.Instance.removeEventListener(MSG.BattleReLogin, onBattleReLogin);
		MsgManager.Instance.removeEventListener(MSG.BattleFrameList, onBattleFrameList);
	}
	public void onBattleReLogin(GameEventArgs e)
	{
		NetManager.Instance.onBattleRelogin();
	}
	public void onBattleFrameList(GameEventArgs e)
	{
		NetManager.Instance.onBattleFrameList(e);
	}

	public static string UID
	{
		set { uId = value; }
		get { return uId; }
	}

	static string uId = null;
	/// <summary>
	/// Builds pipe-separated text holding the battle type, the ty code, excepVal, the current frame
	/// and uid; hero and kill fields are appended only when the hero for uid and the kill data for
	/// the stored UID are both found.
	/// </summary>
	public static string getZBPlayerParam(string uid, int ty = 0, int excepVal = 0)
	{
		HeroController hero = HeroManger.Instance.getHeroById(uid);
		KillData killData = SingtonMgr.gameData.getKillData(uId);
		string strZB = "作弊: battleType :" + SingtonMgr.gameManager.BattleType + " | " + ty + " |";
		strZB += "ExcepVal:" + excepVal + "|";
		strZB += "Frames:" + AppDelegate.curFrame + "|";
		strZB += "Uid:" + uid + "|";
		if (null != hero && killData != null)
		{
			strZB += "HeroId:" + hero.HeroId + "|";
			strZB += "AtkTimes:" + hero.atkTimes + "|";
			strZB += "AtkTimes1:" + hero.atkTimes1 + "|";
			strZB += "PreAtkTimes:" + hero.preAtkTimes + "|";
			strZB += "RecAtkTimes:" + hero.recAtkTimes + "|";
			strZB += "Damage:" + hero.attrManager.Damage + "|";
			strZB += "ApDamage:" + hero.attrManager.ApDamage + "|";
			strZB += "AdDamage:" + hero.attrManager.AdDamage + "|";
			strZB += "ShootDelay:" + hero.attrManager.ShootDelay + "|";
			strZB += "Live:" + hero.attrManager.MaxHp + "|";
			strZB += "KillNum:" + killData.killNum + "|";
			strZB += "damageNum:" + killData.damageNum + "|";
			strZB += "TowerDmg:" + killData.towerDmg + "|";
			strZB += "GameTime:" + SingtonMgr.gameManager.GameTime + "|";
			
		}
		return strZB;
	}

	void FixedUpdate()
	{
		if (null != battleCamera && battleCamera.trackJidiFlag)
		{
			battleCamera.mUpdate(perFrameTime);

		}
		// While fighting and while NetManager hasn't stopped battle messages, each FixedUpdate
		// calls one of the two frame loops.
		if (GameState.fighting == SingtonMgr.gameManager.GameState && !NetManager.Instance.stopBattleMsg)
		{
			this.curFrameTime += perFrameTime;
			if (this.curFrameTime >= perFrameTime)
			{
				// With all sides AI, frames advance locally; otherwise they come from the network
				// queue.
				if (SingtonMgr.gameManager.isAllAi)
				{
					djFrameLoop();
				}
				else
				{
					frameLoop();
				}
				this.curFrameTime = 0;
			}
		}
		// Checked after the step, so a preEndGame set by djFrameLoop during this same call ends
		// the game at once.
		if (SingtonMgr.gameManager.preEndGame)
		{
			SingtonMgr.gameManager.endGame();
		}
		// EnterGame is cleared below, so this block runs once per battle.
		if (SingtonMgr.gameManager.EnterGame && GameState.result == SingtonMgr.gameManager.GameState)
		{
			PhysicsWorld.Instance.destory();
			PoolManager.Instance.clear();
			SingtonMgr.gameManager.EnterGame = false;
			SingtonMgr.gameData.updateResult();

            BattleRecord recordData = Model.battleRecordVo.battleRecord;
			BattleUserVo buVo = Model.battleVo.getBattleUserVo(uId);
			killData = SingtonMgr.gameData.getKillData(uId);
			int[] dirPers = SingtonMgr.gameData.directionPercents;
			// The limit checks and reports below apply only to a playing user, not to an observer.
			if (!Model.battleVo.isObserver)
			{
				HeroController hero1 = HeroManger.Instance.getHeroById(uId);
				if (null != hero1)
				{
					// Upper bound on attacks is ceil(GameTime / ShootDelay), scaled by hero id;
					// for example, GameTime 600 and ShootDelay 0.5 give 1200, which is doubled to
					// 2400 for hero 14 or any unlisted id.
					int km = Mathf.CeilToInt((float)SingtonMgr.gameManager.GameTime / hero1.attrManager.ShootDelay);
					if (hero1.HeroId == 3)
					{
						km = km * 5;
					}
					else if (hero1.HeroId == 7 || hero1.HeroId == 10 || hero1.HeroId == 15 || hero1.HeroId == 22 || hero1.HeroId == 23 || hero1.HeroId == 24)
					{
						km = km * 3;
					}
					else if (hero1.HeroId == 14)
					{
						km = km * 2;
					}
					else
					{
						km = km * 2;
					}
					// This report is sent whether or not hasSendZB is already set; the checks
					// below send only when it is not.
					if (hero1.atkTimes > km)
					{
						string strZB = getZBPlayerParam(uId);
						strZB += "MaxAtkTimes:" + km + "|";
						new ClientErrorRqst(strZB).send();
						hasSendZB = true;
						isZuobi = true;
					}
				}

				// Fixed thresholds per battle type: 120 or more kills in ONE_VS_ALL, 60 or more in
				// DESTROY, and a GameTime of 20 or less in RANK_BATTLE.
				if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL)
				{
					if (120 <= (int)killData.killNum)
					{
						string strZB = getZBPlayerParam(uId);
						if (!hasSendZB)
						{
							new ClientErrorRqst(strZB).send();
							hasSendZB = true;
							isZuobi = true;
						}
					}
				}
				else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.DESTROY)
				{
					if (60 <= (int)killData.killNum)
					{
						string strZB = getZBPlayerParam(uId);
						if (!hasSendZB)
						{	
							new ClientErrorRqst(strZB).send();
							hasSendZB = true;
							isZuobi = true;
						}
					}
				}
				else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
				{
					if (20 >= SingtonMgr.gameManager.GameTime)
					{
						string strZB = getZBPlayerParam(uId);
						if (!hasSendZB)
						{
							new ClientErrorRqst(strZB).send();
							hasSendZB = true;
							isZuobi = true;
						}
					}
				}
			}

			// Heroes are cleared only after the checks above, which look them up by UID.
			HeroManger.Instance.clear();
			// Observers send an end request with zeroed stats and return before the delay report
			// and the honor scoring.
			if (Model.battleVo.isObserver)
			{
				View.battleView.showResult(true);
				new BattleEndRqst(false, 0, 0, 0, 0, false, Model.battleVo.battleType, 0, 0, 0, 0, 0, 0, null, Model.battleVo.teamType, 0,
					Model.battleVo.randBattleType, 0, 0, 0, Model.battleVo.battleId, new List<int>(), 0,
					new List<int>(), string.Empty,
					(bool)killData.threeKill, (bool)killData.fourKill, (bool)killData.fiveKill, 0).send();
				return; //观察者退出
			}
			int rank = Model.battleRecordVo.myRank;
			bool isWin = recordData.isWin;
			// Reports the battle server address together with four delay and five fps statistics
			// gathered by the game manager.
			new BattleDelayRqst(string.Empty + Constant.BattleServerIp + ":" + Constant.BattleServerPort, SingtonMgr.gameManager.delayTj[0], SingtonMgr.gameManager.delayTj[1],
				SingtonMgr.gameManager.delayTj[2], SingtonMgr.gameManager.delayTj[3], SingtonMgr.gameManager.fpsTj[0],
				SingtonMgr.gameManager.fpsTj[1], SingtonMgr.gameManager.fpsTj[2], SingtonMgr.gameManager.fpsTj[3], SingtonMgr.gameManager.fpsTj[4]).send();
			List<int> bossIdsList = new List<int>();
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.PLUNDER)
			{
				// Takes bossIds from index 0 up to curBossIdx - 2; for example, curBossIdx 3 adds
				// entries 0 and 1, and curBossIdx 1 or less adds none.
				for (int ii = 0; ii < SingtonMgr.gameManager.curBossIdx - 1; ii++)
				{
					bossIdsList.Add(Model.battleVo.bossIds[ii]);
				}
			}

			// Must run before the request below, which sends honorScoreSubList and
			// honorScoreExtParam.
			initHonorScore();
			new BattleEndRqst(isWin, rank, buVo.battleData.heroId, (int)killData.killNum, (int)killData.deadNum, rank == 1,
				Model.battleVo.battleType, (int)killData.maxLsKillNum, (int)killData.assistNum,
				dirPers[0], dirPers[1], dirPers[2], dirPers[3], recordData, Model.battleVo.teamType,
				 returnTheBattleRound(), Model.battleVo.randBattleType, SingtonMgr.gameManager.isSync, buVo.battleData.skinId,
				Model.battleVo.plunderArmyId, Model.battleVo.battleId, bossIdsList,
				Proxy.battlePrepareProxy.getSelectedHeroId(), honorScoreSubList, honorScoreExtParam,
				(bool)killData.threeKill, (bool)killData.fourKill, (bool)killData.fiveKill,
				Proxy.battlePrepareProxy.getTeamBattlePerson()).send();
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
			{
				// The losing team is whichever one isn't VictoryTeam: 1 gives 2, and any other
				// value gives 1.
				int lostTeamId = ((int)SingtonMgr.gameManager.VictoryTeam == 1 ? 2 : 1);
				// The losing team's tower at key 1 is the one the camera follows; if it is still
				// alive, it is swapped to its dead model with an explosion effect.
				Tower t = SingtonMgr.gameManager.GameMap.towerDic[lostTeamId][1];
				battleCamera.GetComponent<CamareController>().preTrackJidi(t.transform.position);
				if (t.Alive)
				{
					t.transform.Find("tower").gameObject.SetActive(false);
					if (null != t.transform.Find("tower_dead"))
					{
						t.transform.Find("tower_dead").gameObject.SetActive(true);
					}
					GameObject effect = SingtonMgr.effectFactory.createEffect("effect_jidi_baozha");

					effect.transform.parent = t.transform.Find("tower_dead");
					effect.transform.localPosition = new Vector3(-0.18f, 1, 0);
					effect.name = "effect_jidi_baozha";
				}
				// In RANK_BATTLE the result view waits three seconds for that camera move; every
				// other type shows it at once.
				StartCoroutine(delayResult(isWin));
			}
			else
			{
				View.battleView.showResult(isWin);
			}
		}
	}

	// 初始化荣誉积分
	private void initHonorScore()
	{
		// Cleared first so a later call doesn't append to the previous battle's values.
		honorScoreSubList.Clear();
		honorScoreExtParam = string.Empty;

		// Adds five entries in this fixed order; each is a score from its judge method, or 0 when
		// the case doesn't apply.
		honorScoreSubList.Add(judgeHang());
		honorScoreSubList.Add(judgeFeed());
		honorScoreSubList.Add(judgeAbuse());
		honorScoreSubList.Add(judgeNegative());
		honorScoreSubList.Add(judgeUsePlugin());
	}

	// 判断是否为挂机
	private int judgeHang()
	{
		// ESCAPE returns without appending to honorScoreExtParam, so in that case the text starts
		// with the feed fragment.
		if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
		{
			return 0;
		}

		int scoreForSub = 0;
		float guajiTime = SingtonMgr.gameManager.guajiTime;

		honorScoreExtParam += string.Format("{0},0,", guajiTime);

		// Picks the first row of HonorScoreBaseMap[1] whose inclusive Parameter1 to Parameter2
		// range holds guajiTime; if no row matches, the score stays 0.
		foreach(var item in BaseData.HonorScoreBaseMap[1])
		{
			if(guajiTime >= item.Parameter1 && guajiTime <= item.Parameter2)
			{
				scoreForSub = item.Score;
				break;
			}
		}

		return scoreForSub;
	}

	// 判断是否为喂分
	private int judgeFeed()
	{
		// Kills plus assists over deaths, with zero deaths counted as one; for example, 2 kills, 1
		// assist and 6 deaths give 0.5, which triggers the penalty below.
		float kdaValue = ((int)this.killData.killNum + (int)this.killData.assistNum) / ((int)this.killData.deadNum == 0f ? 1f : (int)this.killData.deadNum);

		honorScoreExtParam += string.Format("({0};{1}),", this.killData.deadNum, kdaValue);

		// 死亡次数不少于5，kda小于0.8
		if ((int)this.killData.deadNum >= 5 && kdaValue < 0.8f)
		{
			return BaseData.HonorScoreBaseMap[2][0].Score;
		}

		return 0;
	}

	// 判断是否为辱骂举报
	private int judgeAbuse()
	{
		return Proxy.battleProxy.isAbuse ? BaseData.HonorScoreBaseMap[3][0].Score : 0;
	}

	// 负面影响
	private int judgeNegative()
	{
		// 总的杀敌数据
		KillData teamKillData = SingtonMgr.gameData.getTeamKillData((int)SingtonMgr.gameManager.MyTeamId);

		// 个人击杀+助攻占队伍比例
		float killAndAssistPersent = ((int)this.killData.killNum + (int)this.killData.assistNum) / ((int)teamKillData.killNum == 0 ? 1f : (int)teamKillData.killNum) * 100;
		// killAndAssistPersent is a percentage with zero team kills counted as one; for example, 3
		// kills and 1 assist out of 20 team kills give 20.
		float personTotalTowerDmg = 0;
		float teamTotalTowerDmg = 0;

		// The damage source depends on battle type: tower damage in RANK_BATTLE, ore damage in
		// ORE_CAR; any other type leaves both at 0.
		switch(SingtonMgr.gameManager.BattleType)
		{
			case BATTLE_TYPE.RANK_BATTLE:
				teamTotalTowerDmg = teamKillData.towerDmg;
				personTotalTowerDmg = this.killData.towerDmg;
				break;

			case BATTLE_TYPE.ORE_CAR:
				teamTotalTowerDmg = teamKillData.oreDmg;
				personTotalTowerDmg = this.killData.oreDmg;
				break;
		}

		// 个人伤害比例
		float personAttackPersent = personTotalTowerDmg / teamTotalTowerDmg * 100;

		// 记录荣耀积分的数据（个人击杀+助攻占队伍比例，个人伤害占团队比例）
		honorScoreExtParam += string.Format("({0};{1})", killAndAssistPersent, personAttackPersent);

		// 个人击杀+助攻占队伍比例没超过25%，个人伤害占团队比例小于10%
		if (killAndAssistPersent < 25 && teamTotalTowerDmg != 0 && personAttackPersent < 10)
		{
			// Because the condition requires teamTotalTowerDmg to be nonzero, battle types without
			// a damage source never receive this score.
			return BaseData.HonorScoreBaseMap[4][0].Score;
		}

		return 0;
	}

	// 使用外挂
	private int judgeUsePlugin()
	{
		return 0;
	}

	/// <summary>
	/// Round value sent in the end request: completed waves in PROTECT, task state minus one in
	/// SPECIAL_TASK, and 0 otherwise.
	/// </summary>
	public int returnTheBattleRound()
	{
		Debug.Log("打印出这个时候获得的回合数" + SingtonMgr.gameManager.getTaskState());
		if (Model.battleVo.battleType == BATTLE_TYPE.PROTECT)
		{
			return (int)(SingtonMgr.gameManager.curWave - 1); ;
		}
		else if (Model.battleVo.battleType == BATTLE_TYPE.SPECIAL_TASK)
		{
			return SingtonMgr.gameManager.getTaskState() - 1;
		}
		return 0;
	}

	IEnumerator delayResult(bool ifWin)
	{
		yield return new WaitForSeconds(3.0f);
		View.battleView.showResult(ifWin);
	}

	/// <summary>
	/// Advances one step in a fixed order: game manager, timed callbacks, bullets, objects, heroes,
	/// NPCs, hero changes, monsters, enemy heroes, gou entries, then map pieces for the current
	/// battle type.
	/// </summary>
	private void logicLoop()
	{
		SingtonMgr.gameManager.mUpdate(perFrameTime);
		SingtonMgr.executeFunAfterTimeManager.mUpdate(perFrameTime);
		// Counts are read before the loops and walked from the end, so if an update removes its
		// own entry, the entries not yet visited keep their indices.
		int count = SingtonMgr.bulletFactory.BulletList.Count;
		for (int i = count - 1; i >= 0; --i)
		{
			SingtonMgr.bulletFactory.BulletList[i].mUpdate(perFrameTime);
		}

		int objCount = SingtonMgr.objectFactory.ObjectList.Count;

		for (int i = objCount - 1; i >= 0; --i)
		{
			SingtonMgr.objectFactory.ObjectList[i].mUpdate(perFrameTime);
		}

		if (null != HeroManger.Instance.heroMaps)
		{
			foreach (HeroController hc in HeroManger.Instance.heroMaps.Values)
			{
				hc.mUpdate(perFrameTime);
			}
		}
		if (null != HeroManger.Instance.npcMap)
		{
			foreach (NpcHero npc in HeroManger.Instance.npcMap.Values)
			{
				npc.mUpdate(perFrameTime);
			}
		}
		// Runs between the NPC and monster updates on every step.
		HeroManger.Instance.realChangeHeroUpdate();
		if (null != HeroManger.Instance.monsterMap)
		{
			foreach (Monster p in HeroManger.Instance.monsterMap.Values)
			{
				p.mUpdate(perFrameTime);
			}
		}
		if (null != HeroManger.Instance.enemyHeroMap)
		{
			foreach (HeroController p in HeroManger.Instance.enemyHeroMap.Values)
			{
				p.mUpdate(perFrameTime);
			}
		}
		if (null != HeroManger.Instance.gouMaps)
		{
			foreach (Gou p in HeroManger.Instance.gouMaps.Values)
			{
				p.mUpdate(perFrameTime);
			}
		}
		if (null != SingtonMgr.gameManager.GameMap)
		{
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
			{
				for (int i = 0; i < SingtonMgr.gameManager.GameMap.jiguanList.Count; i++)
				{
					SingtonMgr.gameManager.GameMap.jiguanList[i].mUpdate(perFrameTime);
				}
			}
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.STRONG_HOLD)
			{
				for (int i = 0; i < SingtonMgr.gameManager.GameMap.judianList.Count; i++)
				{
					SingtonMgr.gameManager.GameMap.judianList[i].mUpdate(perFrameTime);
				}
			}
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.RANK_BATTLE)
			{
				// RANK_BATTLE updates the towers under keys 1, 2 and 3 of towerDic.
				foreach (Tower t in SingtonMgr.gameManager.GameMap.towerDic[1].Values)
				{
					t.mUpdate(perFrameTime);
				}


				foreach (Tower t in SingtonMgr.gameManager.GameMap.towerDic[2].Values)
				{
					t.mUpdate(perFrameTime);
				}
				foreach (Tower t in SingtonMgr.gameManager.GameMap.towerDic[3].Values)
				{
					t.mUpdate(perFrameTime);
				}
			}
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ORE_CAR)
			{
				foreach (Ore ore in SingtonMgr.gameManager.GameMap.OreDic[1].Values)
				{
					ore.mUpdate(perFrameTime);
				}
				foreach (Ore ore in SingtonMgr.gameManager.GameMap.OreDic[2].Values)
				{
					ore.mUpdate(perFrameTime);
				}
				foreach (Ore ore in SingtonMgr.gameManager.GameMap.OreDic[3].Values)
				{
					ore.mUpdate(perFrameTime);
				}
				// In ORE_CAR, only map battle16 also updates the towers under key 3.
				if (Model.battleVo.battleMap == "battle16")
				{
					foreach (Tower t in SingtonMgr.gameManager.GameMap.towerDic[3].Values)
					{
						t.mUpdate(perFrameTime);
					}
				}
			}
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
			{
				for (int i = 0; i < SingtonMgr.gameManager.GameMap.kuangList.Count; i++)
				{
					SingtonMgr.gameManager.GameMap.kuangList[i].mUpdate(perFrameTime);
				}

				for (int i = 0; i < SingtonMgr.gameManager.GameMap.npcList.Count; i++)
				{
					SingtonMgr.gameManager.GameMap.npcList[i].mUpdate(perFrameTime);
				}
			}
		}



	}

	/// <summary>
	/// Local frame step for all-AI battles: it reads no network message and advances exactly one
	/// frame per call.
	/// </summary>
	private void djFrameLoop()
	{
		// CHeroId falls back to the stored UID when it is unset.
		if (HeroManger.Instance.CHeroId == null)
		{
			HeroManger.Instance.CHeroId = AppDelegate.uId;
		}

		// Fires at frame 0 and every 1800 frames, before the increment; with GameTime = curFrame /
		// 60, that is every 30 GameTime units.
		if (curFrame == 0 || 0 == curFrame % 1800)	// 30s
		{
			SingtonMgr.gameManager.onThirtySecondPass(curFrame);
		}

		++curFrame;
		SingtonMgr.gameManager.GameTime = System.Convert.ToInt32(curFrame / 60);

		if (null != battleCamera)
		{
			battleCamera.mUpdate(perFrameTime);
		}

		logicLoop();
		PhysicsWorld.Instance.update();
		// Only flags the end; FixedUpdate calls endGame after this method returns.
		if(SingtonMgr.gameManager.GameTime  >=  SingtonMgr.gameManager.TotalTime)
		{
			SingtonMgr.gameManager.preEndGame = true;
		}
	}

	/// <summary>
	/// Network frame step: each queued message is one frame, which runs logicLoop, then that
	/// message's handler, then physics.
	/// </summary>
	private void frameLoop()
	{
		bool isBufferFrame = true;
		while (NetManager.Instance.MsgQue.Count > 0)
		{
			isBufferFrame = false;
			if (HeroManger.Instance.CHeroId == null)
			{
				HeroManger.Instance.CHeroId = AppDelegate.uId;
			}
			Message message;
			lock (NetManager.lockObj)
			{
				message = NetManager.Instance.MsgQue.Dequeue();
			}
			if (null != message)
			{
				if (curFrame == 0 || 0 == curFrame % 1800)	// 30s
				{
					SingtonMgr.gameManager.onThirtySecondPass(curFrame);
				}

				++curFrame;
				SingtonMgr.gameManager.GameTime = System.Convert.ToInt32(curFrame / 60);

				if (null != message.response)
				{
					// A FrameId that isn't curMainFrame + 1 is logged but still adopted, so the
					// next check compares against the new value.
					if (curMainFrame + 1 != message.response.battleSyncResponse.FrameId)
					{
						Debug.LogError("关键帧丢失  " + curMainFrame + ("     ") + message.response.battleSyncResponse.FrameId);
					}
					curMainFrame = message.response.battleSyncResponse.FrameId;
				}

				if (null != battleCamera)
				{
					battleCamera.mUpdate(perFrameTime);
				}

				logicLoop();

				MsgManager.Instance.handleOneMsg(message);

				PhysicsWorld.Instance.update();
				// Stops once one message or none is left; for example, with 3 queued, this call
				// handles 2 and keeps 1 for the next.
				if (NetManager.Instance.MsgQue.Count <= 1)
				{
					break;
				}
			}
		}

		// When no message arrived, physics tries an update from the 2nd such call, the camera also
		// moves from the 5th, and at 180 the battle is treated as offline.
		if (isBufferFrame)
		{
			++delayFrameNum;

			if (delayFrameNum >= 2)
			{
				if (null != battleCamera && delayFrameNum >= 5)
				{
					battleCamera.mUpdate(perFrameTime);
				}
				PhysicsWorld.Instance.tryUpdate();
			}
			if (delayFrameNum >= 180)
			{
				Debug.Log("断线  " + curMainFrame);
				NetManager.Instance.onBattleOffLine();
			}
		}
		else
		{
			delayFrameNum = 0;
		}
	}

	/// <summary>
	/// In the editor, draws every object's physics shapes in red: rects as wire cubes at z 1, lines
	/// as segments, and both circles and half circles as full wire spheres at the body position.
	/// </summary>
	void OnDrawGizmos()
	{

		int count = SingtonMgr.objectFactory.ObjectList.Count;
		for (int i = count - 1; i >= 0; --i)
		{
			//游戏对象
			PhysicsBody body = SingtonMgr.objectFactory.ObjectList[i].MBody;
			if (null != body)
			{
				for (int j = 0; j < body.Shapes.Count; ++j)
				{
					//形状
					BaseShape shape = body.Shapes[j];
					if (ShapeType.Rect == shape.MShapeType)
					{
						RectShape rect = shape as RectShape;
						Gizmos.color = Color.red;
						Vector3 center = new Vector3(rect.MRect.center.x, rect.MRect.center.y, 1);
						Vector3 size = new Vector3(rect.MRect.width, rect.MRect.height, 1);
						Gizmos.DrawWireCube(center, size);
					}
					else if (shape.MShapeType == ShapeType.Line)
					{
						LineShape line = shape as LineShape;
						Gizmos.color = Color.red;
						Vector2 point1 = line.getPoint1();
						Vector2 point2 = line.getPoint2();
						Vector3 from = new Vector3(point1.x, point1.y, 0);
						Vector3 to = new Vector3(point2.x, point2.y, 0);
						Gizmos.DrawLine(from, to);
					}
					else if (shape.MShapeType == ShapeType.Circle)
					{
						CircleShape circle = shape as CircleShape;
						Gizmos.color = Color.red;
						Vector2 vec = circle.Body.Pos;
						Vector3 pos = new Vector3(vec.x, vec.y, 0);
						Gizmos.DrawWireSphere(pos, circle.Radius);

					}
					else if (shape.MShapeType == ShapeType.HalfCircle)
					{
						HalfCircleShape hCircle = shape as HalfCircleShape;
						Gizmos.color = Color.red;
						Vector2 vec = hCircle.Body.Pos;
						Vector3 pos = new Vector3(vec.x, vec.y, 0);
						Gizmos.DrawWireSphere(pos, hCircle.Radius);
					}
				}
			}
		}
	}
}
