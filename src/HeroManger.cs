/*
 * Keeps the battle's registries of player heroes, enemy heroes, monsters, NPC heroes and Gou
 * objects, and creates their entries through PoolManager or SingtonMgr.heroFactory. Each new entry
 * is placed at a position taken from the "foreGround" Map and announced through
 * Model.eventManager. Removal, boss monsters, copy heroes and hero changes work in two phases: the
 * pre* calls or changeHero only queue items in lists, and a later recovery*, create* or
 * realChange* call drains the queue. mUpdate turns the local player's keys and mouse into sync
 * requests on the controlled hero, and dispatchMsg applies server battle messages to the hero
 * named by each message's uid. Start must run first, since it assigns Instance and builds every
 * collection.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene singleton reached through Instance; its state lives for the whole battle until clear is
/// called.
/// </summary>
public class HeroManger : MonoBehaviour
{

	/// <summary>
	/// Assigned in Start, so Instance returns null for any caller that runs before this component's
	/// Start.
	/// </summary>
	private static HeroManger _instance;

	/// <summary>
	/// heroMaps key of the hero that mUpdate drives; while it is null or not in heroMaps, mUpdate
	/// sends no input.
	/// </summary>
	private string cHeroId;

	/// <summary>
	/// Player heroes are keyed by uid. createBossHero adds entries keyed by hIdStep as text, and
	/// createCopyHeroFunc adds entries whose uid ends in "_copy".
	/// </summary>
	public Dictionary<String, HeroController> heroMaps;
	/// <summary>
	/// Keyed by the hIdStep value at creation. recoveryEnemyHero removes entries by the hero's
	/// flagId, so it only finds entries whose flagId equals that key.
	/// </summary>
	public Dictionary<int, HeroController> enemyHeroMap;
	/// <summary>
	/// createMonster keys entries by mIdStep, while createNpcMonster and createBossMonster use a
	/// caller-given flagId. All three share one key space, so a repeated key makes Dictionary.Add
	/// throw.
	/// </summary>
	public Dictionary<int, Monster> monsterMap;
	/// <summary>
	/// Monsters waiting for recoveryMonster or recoveryNpcMonster; both drain this same list.
	/// </summary>
	public List<Monster> preRecMonster;
	public List<HeroController> preRecEnemyHero;

	public Dictionary<int, NpcHero> npcMap;
	public List<NpcHero> preRecNpcHero;

	/// <summary>
	/// Filled by preCreateBossMonster and emptied by createBossMonster.
	/// </summary>
	public List<PreCreateMonsterData> preCreateMonster;
	/// <summary>
	/// Filled by preCreateCopyHeroFunc and emptied by createCopyHeroFunc.
	/// </summary>
	public List<PreCreateCopyHeroData> preCreateCopyHero;
	public List<HeroController> preRecCopyHero;

	/// <summary>
	/// Keyed by each Gou's Uid; filled only by createGou.
	/// </summary>
	public Dictionary<String, Gou> gouMaps;

	/// <summary>
	/// Holding the left mouse button sets CtrlModel.ctrl, which aims at the cursor; holding the
	/// normalAttack key sets CtrlModel.jiqiao, which aims by the move direction.
	/// </summary>
	public int ctrlModel = CtrlModel.ctrl;

	/// <summary>
	/// Countdown in seconds that limits cursor-aim syncs to one check every 0.2 s while in ctrl
	/// mode.
	/// </summary>
	public float rotateCheckTime = 0;



	/// <summary>
	/// Filled only by the loadHero coroutine; it stays null until that download finishes.
	/// </summary>
	public AssetBundle skeletonAsset;

	public string BundleURL;
	public string AssetName;

	/// <summary>
	/// Captured when the mouse button goes down, so a whole drag pans at one scale even if the
	/// cursor leaves the small map.
	/// </summary>
	public bool isHoverSmallMap;

	/// <summary>
	/// Next ids for createMonster (mIdStep) and for createEnemyHero/createBossHero (hIdStep); clear
	/// resets both to 1.
	/// </summary>
	public int mIdStep = 1;
	public int hIdStep = 1;

	public static HeroManger Instance
	{
		get
		{
			return _instance;
		}
	}

	public string CHeroId
	{
		get
		{
			return cHeroId;
		}
		set
		{
			cHeroId = value;
		}
	}

	void Start()
	{
		_instance = this;
		heroMaps = new Dictionary<string, HeroController>();
		monsterMap = new Dictionary<int, Monster>();
		preRecMonster = new List<Monster>();
		preRecEnemyHero = new List<HeroController>();
		changeHeroMap = new Dictionary<string, HeroController>();

		npcMap = new Dictionary<int, NpcHero>();
		preRecNpcHero = new List<NpcHero>();

		preCreateMonster = new List<PreCreateMonsterData>();

		enemyHeroMap = new Dictionary<int, HeroController>();

		gouMaps = new Dictionary<string, Gou>();

		preCreateCopyHero = new List<PreCreateCopyHeroData>();
		preRecCopyHero = new List<HeroController>();

		// Every Ctrl key that mUpdate reads from keyCanTouch must be added here, or the dictionary
		// indexer throws KeyNotFoundException.
		keyCanTouch = new Dictionary<int, bool>();
		keyCanTouch.Add(Ctrl.up, true);
		keyCanTouch.Add(Ctrl.down, true);
		keyCanTouch.Add(Ctrl.jump, true);
		keyCanTouch.Add(Ctrl.stop, true);
		keyCanTouch.Add(Ctrl.movingDown, true);

		keyCanTouch.Add(Ctrl.ArmySkill1, true);
		keyCanTouch.Add(Ctrl.ArmySkill2, true);
		keyCanTouch.Add(Ctrl.Flash, true);
		keyCanTouch.Add(Ctrl.movingUp, true);

	}



	public IEnumerator loadHero()
	{
		string resPath = "file://";
		using (WWW www = new WWW(resPath + Application.dataPath + "/hero.abd"))
		{
			yield return www;
			if (www.error != null)
			{
				throw new Exception("WWW download had an error:" + www.error);
			}
			skeletonAsset = www.assetBundle;
		}
	}



	/// <summary>
	/// Edge latches: true means the key is armed. mUpdate sends a command and sets the entry to
	/// false, then sets it back to true once the key is released, so a held key acts once.
	/// </summary>
	public Dictionary<int, bool> keyCanTouch;
	/// <summary>
	/// Latch for the skill key. It is set only after preUseSkill succeeds and is cleared when the
	/// key is released.
	/// </summary>
	public bool hasTouchSkill = false;
	public Vector3 lastPanPosition;

	/// <summary>
	/// Cursor world position rounded up to hundredths. For example, x = 1.234 gives
	/// CeilToInt(123.4) = 124, so MouseX is 1.24; x = -1.234 gives -123, so MouseX is -1.23.
	/// </summary>
	public float MouseX = 0;
	public float MouseY = 0;
	/// <summary>
	/// Used only in observer mode: a press records the start point, and each held frame after that
	/// pans the camera.
	/// </summary>
	void HandleMouse()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (Proxy.battleProxy.isHoverSmallMap)
			{
				isHoverSmallMap = true;
			}
			else
			{
				isHoverSmallMap = false;
			}
			lastPanPosition = Input.mousePosition;
		}
		else if (Input.GetMouseButton(0))
		{
			moveCamera(Input.mousePosition);
		}
	}


	/// <summary>
	/// The pan delta is the move since the previous frame. Dragging from x=500 to x=480 gives delta
	/// 20, which becomes 0.2 on the normal map or -20 over the small map. After a pan, automatic
	/// hero tracking is switched off.
	/// </summary>
	void moveCamera(Vector3 newPanPosition)
	{
		float beishu = 0.01f;
		if (isHoverSmallMap)
		{
			beishu = -1;
		}
		Vector3 delata = lastPanPosition - newPanPosition;
		Vector3 delata2 = new Vector3(delata.x * beishu, delata.y * beishu, 0);
		AppDelegate.battleCamera.moveCameraDelat(delata2);
		// Without this reset, every frame would pan by the whole distance from the press point
		// instead of by the last step.
		lastPanPosition = newPanPosition;
		AppDelegate.battleCamera.trackHeroFlag = false;
	}



	/// <summary>
	/// Driven by an outside caller with the frame time. Observers only get camera panning.
	/// Otherwise input is read only while the controlled hero exists and is alive; in ESCAPE
	/// battles it is read even when the hero is dead.
	/// </summary>
	public void mUpdate(float deltTime)
	{
		if (Model.battleVo.isObserver)
		{
			if (null != SingtonMgr.gameManager.GameCamera)
			{
				HandleMouse();
			}
			return;
		}

		if (cHeroId != null && heroMaps.ContainsKey(cHeroId))
		{
			if (heroMaps[cHeroId].Alive || SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE)
			{
				HeroController hc = heroMaps[cHeroId];

				// While buff 118801 is active, only a ZhouYuHero takes key input, and no skills,
				// flash or attacks are sent. The Y and X flags remember that a vertical or
				// horizontal command was sent, so releasing the keys sends movingUp or stop
				// exactly once.
				if (hc.buffManager.getBuffEffect(118801) > 0)
				{

					ZhouYuHero z = hc as ZhouYuHero;
					if (null != z)
					{
						if (Model.battleSetVo.isInputKey(BattleKeyEnum.jump))
						{
							z.ZhouYuSpritUnderContrlY = true;
							hc.preSendSync(Ctrl.jump);
						}
						else if (Model.battleSetVo.isInputKey(BattleKeyEnum.keepdown))
						{

							z.ZhouYuSpritUnderContrlY = true;
							hc.preSendSync(Ctrl.movingDown);
						}
						else if (z.ZhouYuSpritUnderContrlY)
						{
							hc.preSendSync(Ctrl.movingUp);
							z.ZhouYuSpritUnderContrlY = false;
						}


						if (Model.battleSetVo.isInputKey(BattleKeyEnum.moveRight))
						{
							z.ZhouYuSpritUnderContrlX = true;
							hc.preSendSync(Ctrl.up);
						}
						else if (Model.battleSetVo.isInputKey(BattleKeyEnum.moveLeft))
						{

							z.ZhouYuSpritUnderContrlX = true;
							hc.preSendSync(Ctrl.down);
						}
						else if (z.ZhouYuSpritUnderContrlX)
						{
							hc.preSendSync(Ctrl.stop);
							z.ZhouYuSpritUnderContrlX = false;
						}
					}
				}
				else
				{
					// Buff 10009 uses no latch: jump and movingDown are sent on every held frame.
					// When neither key is held, movingUp repeats each frame for as long as
					// hc.MovingY stays true.
					if (hc.buffManager.getBuffEffect(10009) > 0)
					{
						if (Model.battleSetVo.isInputKey(BattleKeyEnum.jump))
						{
							hc.preSendSync(Ctrl.jump);
						}
						else if (Model.battleSetVo.isInputKey(BattleKeyEnum.keepdown))
						{
							hc.preSendSync(Ctrl.movingDown);
						}
						else if (hc.MovingY)
						{
							hc.preSendSync(Ctrl.movingUp);
						}
					}

					else
					{
						// Jump is latched and also blocked while the hero is already jumping.
						if (!hc.Jumping && Model.battleSetVo.isInputKey(BattleKeyEnum.jump) && keyCanTouch[Ctrl.jump])
						{
							hc.preSendSync(Ctrl.jump);
							keyCanTouch[Ctrl.jump] = false;
						}
						else if (!Model.battleSetVo.isInputKey(BattleKeyEnum.jump) && !keyCanTouch[Ctrl.jump])
						{
							keyCanTouch[Ctrl.jump] = true;
						}
						// movingDown is sent only when the hero can drop down or has buff 10018.
						if ((hc.canDownJump || hc.buffManager.getBuffEffect(10018) > 0) && Model.battleSetVo.isInputKey(BattleKeyEnum.keepdown) && keyCanTouch[Ctrl.movingDown])
						{
							hc.preSendSync(Ctrl.movingDown);
							keyCanTouch[Ctrl.movingDown] = false;
						}
						else if (!Model.battleSetVo.isInputKey(BattleKeyEnum.keepdown) && !keyCanTouch[Ctrl.movingDown])
						{
							keyCanTouch[Ctrl.movingDown] = true;
						}
					}

					if (Model.battleSetVo.isInputKey(BattleKeyEnum.skill) && !hasTouchSkill)
					{
						// If preUseSkill refuses, hasTouchSkill stays false, so the skill is tried
						// again on every frame the key stays held.
						if (hc.preUseSkill())
						{
							hc.preSendSync(Ctrl.skill);
							hasTouchSkill = true;
						}
					}
					else if (!Model.battleSetVo.isInputKey(BattleKeyEnum.skill) && hasTouchSkill)
					{
						hasTouchSkill = false;
					}
					// The latch is used up even when the skill is on cooldown, so a key held
					// through the cooldown does not fire when the cooldown ends; the key must be
					// pressed again.
					if (Model.battleSetVo.isInputKey(BattleKeyEnum.armySkill2) && keyCanTouch[Ctrl.ArmySkill2])
					{
						if (hc.skillManager.ArmySkill2CD <= 0)
						{
							hc.preSendArmySkillSync(Ctrl.ArmySkill2);
						}
						keyCanTouch[Ctrl.ArmySkill2] = false;
					}
					else if (!Model.battleSetVo.isInputKey(BattleKeyEnum.armySkill2) && !keyCanTouch[Ctrl.ArmySkill2])
					{
						keyCanTouch[Ctrl.ArmySkill2] = true;
					}
					if (Model.battleSetVo.isInputKey(BattleKeyEnum.armySkill1) && keyCanTouch[Ctrl.ArmySkill1])
					{
						if (hc.skillManager.ArmySkill1CD <= 0)
						{
							hc.preSendArmySkillSync(Ctrl.ArmySkill1);
						}
						keyCanTouch[Ctrl.ArmySkill1] = false;
					}
					else if (!Model.battleSetVo.isInputKey(BattleKeyEnum.armySkill1) && !keyCanTouch[Ctrl.ArmySkill1])
					{
						keyCanTouch[Ctrl.ArmySkill1] = true;
					}
					// The cooldown is checked before the latch, so a press during cooldown leaves
					// the latch armed and flash fires as soon as the cooldown reaches 0 if the key
					// is still held.
					if (hc.skillManager.FlashCD <= 0 && Model.battleSetVo.isInputKey(BattleKeyEnum.flash) && keyCanTouch[Ctrl.Flash])
					{
						hc.preSendSync(Ctrl.Flash);
						keyCanTouch[Ctrl.Flash] = false;
					}
					else if (!Model.battleSetVo.isInputKey(BattleKeyEnum.flash) && !keyCanTouch[Ctrl.Flash])
					{
						keyCanTouch[Ctrl.Flash] = true;
					}

					// Input.anyKeyDown limits this to the frame in which a key went down, so
					// holding the exchange key triggers it only once.
					if (Input.anyKeyDown && Model.battleSetVo.isInputKey(BattleKeyEnum.exchangeArmySkill) && keyCanTouch[Ctrl.movingUp])
					{
						if (Proxy.battleProxy.view.battleHeroPanel.isArmySkillBtnShow())
						{
							Proxy.battleProxy.view.battleHeroPanel.onClickExchangeArmySkill(null);
						}
					}


					// Right is checked first, so it wins when both directions are held. A move is
					// re-sent only if the hero is not already moving that way (MovingDir 1 right,
					// -1 left). In jiqiao mode the aim is set to 0 or 180 degrees unless the hero
					// is attacking.
					if (Model.battleSetVo.isInputKey(BattleKeyEnum.moveRight) && keyCanTouch[Ctrl.up])
					{
						if (!hc.Moving || hc.MovingDir != 1)
						{
							hc.preSendSync(Ctrl.up);
						}
						if (ctrlModel == CtrlModel.jiqiao && !hc.Attacking)
						{
							hc.preAttackDegSync(0);
						}

						keyCanTouch[Ctrl.up] = false;
						// Re-arming stop means the next frame with neither direction held sends
						// exactly one stop.
						keyCanTouch[Ctrl.stop] = true;
					}
					else if (Model.battleSetVo.isInputKey(BattleKeyEnum.moveLeft) && keyCanTouch[Ctrl.down])
					{
						if (!hc.Moving || hc.MovingDir != -1)
						{
							hc.preSendSync(Ctrl.down);
						}
						if (ctrlModel == CtrlModel.jiqiao && !hc.Attacking)
						{
							hc.preAttackDegSync(180);
						}

						keyCanTouch[Ctrl.down] = false;
						keyCanTouch[Ctrl.stop] = true;

					}
					else if (hc.Moving && !Model.battleSetVo.isInputKey(BattleKeyEnum.moveRight) && !Model.battleSetVo.isInputKey(BattleKeyEnum.moveLeft) && keyCanTouch[Ctrl.stop])
					{
						hc.preSendSync(Ctrl.stop);
						keyCanTouch[Ctrl.stop] = false;
					}
					// Releasing either direction re-arms both latches, so switching from right to
					// left while the keys overlap still sends the new direction.
					if (!Model.battleSetVo.isInputKey(BattleKeyEnum.moveRight) && !keyCanTouch[Ctrl.up])
					{
						keyCanTouch[Ctrl.up] = true;
						keyCanTouch[Ctrl.down] = true;
					}
					if (!Model.battleSetVo.isInputKey(BattleKeyEnum.moveLeft) && !keyCanTouch[Ctrl.down])
					{
						keyCanTouch[Ctrl.down] = true;
						keyCanTouch[Ctrl.up] = true;
					}




				}
				// Holding the left mouse button switches to cursor aiming and starts attacking
				// every frame. Releasing it stops the attack only if cursor mode is still active.
				if (Input.GetMouseButton(0))
				{
					ctrlModel = CtrlModel.ctrl;
					hc.setAttacking(true);
				}
				else if (ctrlModel == CtrlModel.ctrl && hc.Attacking)
				{
					hc.setAttacking(false);
				}

				if (null != SingtonMgr.gameManager.GameMap)
				{
					// In ctrl mode the mzj object follows the cursor. The cursor is clamped to the
					// screen first, so a cursor outside the window pins mzj to the edge.
					if (ctrlModel == CtrlModel.ctrl)
					{
						SingtonMgr.gameManager.GameMap.mzj.gameObject.SetActive(true);
						Vector3 targetPos = Input.mousePosition;
						if (targetPos.x < 0)
						{
							targetPos.x = 0;
						}
						if (targetPos.x > Screen.width)
						{
							targetPos.x = Screen.width;
						}
						if (targetPos.y < 0)
						{
							targetPos.y = 0;
						}
						if (targetPos.y > Screen.height)
						{
							targetPos.y = Screen.height;
						}

						Vector3 targetPos2 = Camera.main.ScreenToWorldPoint(targetPos);
						targetPos2.z = 10;
						SingtonMgr.gameManager.GameMap.mzj.transform.position = targetPos2;

						MouseX = Mathf.CeilToInt(targetPos2.x * 100) / 100f;
						MouseY = Mathf.CeilToInt(targetPos2.y * 100) / 100f;
					}
					else
					{
						SingtonMgr.gameManager.GameMap.mzj.gameObject.SetActive(false);
					}
				}
				if (ctrlModel == CtrlModel.ctrl)
				{
					rotateCheckTime -= deltTime;
					if (rotateCheckTime <= 0)
					{
						rotateCheckTime = 0.2f;
						float ca = hc.calScreenPosToMeAngel(Input.mousePosition);
						// Aim changes smaller than one degree are not sent. For example, 45.4
						// against 45.0 is skipped, while 46.2 against 45.0 syncs.
						if (ca != hc.AttackDeg)
						{
							if (System.Math.Abs(ca - hc.AttackDeg) >= 1)
							{
								hc.preAttackDegSync(ca);
							}
						}
					}
				}
				// This is checked after the mouse block, so with both inputs held ctrlModel ends
				// the frame as jiqiao.
				if (Model.battleSetVo.isInputKey(BattleKeyEnum.normalAttack))
				{
					ctrlModel = CtrlModel.jiqiao;
					hc.setAttacking(true);
				}
				else if (ctrlModel == CtrlModel.jiqiao && hc.Attacking)
				{
					hc.setAttacking(false);
				}

				// In SPECIAL_TASK battles a click calls onClick on every Npc whose collider lies
				// under the cursor, not just the first one found.
				if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.SPECIAL_TASK)
				{
					if (hc.showClickMonster && Input.GetMouseButtonDown(0))
					{
						Debug.Log("click");
						Collider2D[] col = Physics2D.OverlapPointAll(Camera.main.ScreenToWorldPoint(Input.mousePosition));
						if (col.Length > 0)
						{
							Debug.Log("col.Length  " + col.Length);
							for (int i = 0; i < col.Length; i++)
							{
								Npc npc = col[i].gameObject.GetComponent<Npc>();

								if (null!=npc)
								{
									npc.onClick();
								}

							}

						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Empties the registries and queues and restarts both id counters at 1; changeHeroMap,
	/// keyCanTouch and the input flags keep their values.
	/// </summary>
	public void clear()
	{
		heroMaps.Clear();
		monsterMap.Clear();
		preRecMonster.Clear();
		preRecEnemyHero.Clear();
		preRecNpcHero.Clear();
		npcMap.Clear();
		preCreateMonster.Clear();
		enemyHeroMap.Clear();
		gouMaps.Clear();
		preCreateCopyHero.Clear();
		preRecCopyHero.Clear();
		hIdStep = 1;
		mIdStep = 1;
	}

	public int getCurMonsterNum()
	{
		return monsterMap.Count;
	}

	/// <summary>
	/// Set to false by createMonster and to true when recoveryMonster empties monsterMap.
	/// createNpcMonster and recoveryNpcMonster leave it unchanged.
	/// </summary>
	public bool isAllMonsterDead = false;
	/// <summary>
	/// Gives the monster the current mIdStep as its id and key. The counter moves on only after Add
	/// succeeds, so a throwing Add leaves mIdStep unchanged. Requires a "foreGround" object with a
	/// Map component.
	/// </summary>
	public void createMonster(int mId, int revivePos = 2,bool isBoss_=false)
	{
		Monster m = PoolManager.Instance.GetMonster(mId, mIdStep, revivePos,isBoss_);
		GameObject go = m.gameObject;
		monsterMap.Add(mIdStep, m);
		Vector3 pos = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(m.revivePos);


		go.transform.position = pos;
		m.updateBodyPos();
		isAllMonsterDead = false;
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreateMonster, m));
		mIdStep++;

	}


	public void preRecoveryMonster(Monster monster)
	{
		preRecMonster.Add(monster);
	}

	/// <summary>
	/// Walks backward so that RemoveAt does not shift entries still to be visited. A queued monster
	/// whose Id is not in monsterMap stays in the queue for a later call.
	/// </summary>
	public void recoveryMonster()
	{
		for (int i = preRecMonster.Count - 1; i >= 0; i--)
		{
			if (monsterMap.ContainsKey(preRecMonster[i].Id))
			{
				monsterMap.Remove(preRecMonster[i].Id);

				PoolManager.Instance.RecoveryMonster(preRecMonster[i]);
				preRecMonster.RemoveAt(i);
				if (monsterMap.Count == 0)
				{
					isAllMonsterDead = true;
				}
			}
		}
	}

	public bool IsAllMonsterDead()
	{
		return isAllMonsterDead;
	}

	/**
     * 创建英雄boss
     * */
	public HeroController createEnemyHero(int hid, int posId, int ty = 1,string belongUid="")
	{
		// Enemy heroes always join team 2, are flagged as monsters, and are placed with
		// getMonsterPos instead of getRevivePos. They take their id from the same hIdStep counter
		// as createBossHero.
		HeroController hc = PoolManager.Instance.GetHero(hid, hIdStep, 0);
		enemyHeroMap.Add(hIdStep, hc);
		hc.revivePos = posId;
		hc.TeamId = (ObscuredInt)2;
		hc.isMonster = true;
		Vector3 pos = GameObject.Find("foreGround").GetComponent<Map>().getMonsterPos(hc.revivePos);
		hc.transform.position = pos;
		hc.updateBodyPos();
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreatePveHero, hc));
		hIdStep++;
		return hc;

	}



	public HeroController createBossHero(int hid, int posId,bool isCopy=false)
	{
		// Boss heroes go into heroMaps rather than enemyHeroMap, keyed by hIdStep as text (for
		// example "3"), so recoveryEnemyHero never removes them.
		GameObject go = SingtonMgr.heroFactory.createBossHero(hid, hIdStep, isCopy);

		HeroController hc = go.GetComponent<HeroController>();
		heroMaps.Add(hIdStep+"", hc);
		hc.revivePos = posId;
		hc.TeamId = (ObscuredInt)2;
		hc.isMonster = true;
		Debug.Log("hc.revivePos  "+hc.revivePos);
		Vector3 pos = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(hc.revivePos);
		hc.transform.position = pos;
		hc.updateBodyPos();
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreatePveHero, hc));
		hIdStep++;
		return hc;

	}

    public void preRecoveryEnemyHero(HeroController hc)
	{
		preRecEnemyHero.Add(hc);
	}


    /// <summary>
    /// Same backward drain as recoveryMonster, but keyed by flagId; heroes go back to PoolManager.
    /// </summary>
    public void recoveryEnemyHero()
	{
		for (int i = preRecEnemyHero.Count - 1; i >= 0; i--)
		{
			if (enemyHeroMap.ContainsKey(preRecEnemyHero[i].flagId))
			{
				enemyHeroMap.Remove(preRecEnemyHero[i].flagId);

				PoolManager.Instance.RecoveryHero(preRecEnemyHero[i]);
				preRecEnemyHero.RemoveAt(i);
			}
		}
	}

    public Monster createNpcMonster(int flagId, int mId, int posId,bool isBoss,string belongUid="")
	{
		// The caller supplies the id, so mIdStep is neither used nor advanced here. Placement uses
		// getMonsterPos with the pool-assigned revivePos.
		Monster m = PoolManager.Instance.GetMonster(mId, flagId, posId, isBoss);
		m.belongUid = belongUid;
		GameObject go = m.gameObject;
		monsterMap.Add(flagId, m);
		Vector3 pos = GameObject.Find("foreGround").GetComponent<Map>().getMonsterPos(m.revivePos);
		go.transform.position = pos;
		m.updateBodyPos();

		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreateMonster, m));
		return m;

	}
	//预备创建boss
	public void preCreateBossMonster(int flagId, int mId, Vector3 vec)
	{
		// Only queues the data; no monster exists until createBossMonster runs.
		preCreateMonster.Add(new PreCreateMonsterData(flagId, mId, vec));
	}
	//创建boss
	public void createBossMonster()
	{
		// Spawns each queued boss at its stored vector with revivePos 0 and no owner uid. The
		// queue is cleared only after the loop, so an exception from a duplicate flagId leaves
		// every entry queued.
		for (int i = 0; i < preCreateMonster.Count; i++)
		{
			PreCreateMonsterData data = preCreateMonster[i];
            Debug.Log("createBossMonster     "+preCreateMonster.Count);
			Monster m = PoolManager.Instance.GetMonster(data.mId, data.flagId, 0, false);
			m.belongUid = string.Empty;
			GameObject go = m.gameObject;
			monsterMap.Add(data.flagId, m);
			Vector3 pos = data.vec;
			go.transform.position = pos;
			m.updateBodyPos();

			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreateMonster, m));
		}
		preCreateMonster.Clear();
	}

	/// <summary>
	/// Drains the same preRecMonster queue as recoveryMonster but never sets isAllMonsterDead.
	/// </summary>
	public void recoveryNpcMonster()
	{
		for (int i = preRecMonster.Count - 1; i >= 0; i--)
		{
			if (monsterMap.ContainsKey(preRecMonster[i].Id))
			{
				monsterMap.Remove(preRecMonster[i].Id);
				PoolManager.Instance.RecoveryMonster(preRecMonster[i]);
				preRecMonster.RemoveAt(i);
			}
		}
	}

	public NpcHero createNpc(int flagId, string belongUid, Npc belongNpc = null)
	{
		// No position is set here; placement is left to the pooled object or to the caller.
		NpcHero npc = PoolManager.Instance.GetNpc(flagId);
		npc.belongUid = belongUid;
		npc.ownerNpc = belongNpc;
		GameObject go = npc.gameObject;
		npcMap.Add(flagId, npc);
		npc.flagId = flagId;

		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreatePveHero, npc));

		return npc;

	}

	public void preRecoveryNpc(NpcHero npc)
	{
		preRecNpcHero.Add(npc);
	}

	/// <summary>
	/// Backward drain keyed by flagId; a queued NPC that is not in npcMap stays queued.
	/// </summary>
	public void recoveryNpc()
	{
		for (int i = preRecNpcHero.Count - 1; i >= 0; i--)
		{
			if (npcMap.ContainsKey(preRecNpcHero[i].flagId))
			{
				npcMap.Remove(preRecNpcHero[i].flagId);
				PoolManager.Instance.RecoveryNpc(preRecNpcHero[i]);
				preRecNpcHero.RemoveAt(i);
			}
		}
	}
	/// <summary>
	/// New HeroControllers waiting to replace old ones, keyed by uid; realChangeHeroUpdate performs
	/// the swap and empties this map.
	/// </summary>
	public Dictionary<String, HeroController> changeHeroMap;
	/// <summary>
	/// Writes the team's current skin and hero ids into the user data and builds a new hero object
	/// at once. The swap is staged only when the uid is in heroMaps; staging one uid twice before
	/// realChangeHeroUpdate makes Add throw.
	/// </summary>
	public void changeHero(HeroController hc_)
	{
		hc_.battleUserVo.battleData.skinId = SingtonMgr.gameManager.getCurSkinId((int)hc_.TeamId);                                   
		hc_.battleUserVo.battleData.heroId = SingtonMgr.gameManager.getCurHeroId((int)hc_.TeamId);
		GameObject heroGo = SingtonMgr.heroFactory.changeHero(hc_.battleUserVo, hc_.flagId, hc_);
		HeroController hc = heroGo.GetComponent<HeroController>();
		if (this.heroMaps.ContainsKey(hc_.battleUserVo.uid))
		{
			changeHeroMap.Add(hc_.battleUserVo.uid, hc);
		}
	} 
	/// <summary>
	/// For each staged hero, copies revivePos and TeamId from the old one, destroys the old body
	/// and GameObject, puts the new controller in heroMaps, revives it at the copied position, and
	/// sends the change events.
	/// </summary>
	public void realChangeHeroUpdate() {
		if (null!=Instance.changeHeroMap&&Instance.changeHeroMap.Count>0)
		{
			Dictionary<String, HeroController>.ValueCollection hcs=Instance.changeHeroMap.Values;
            
			Dictionary<String, HeroController>.ValueCollection.Enumerator em=	hcs.GetEnumerator();
			while(em.MoveNext()){
				// Throws KeyNotFoundException if the uid left heroMaps after changeHero staged it.
				HeroController oldHc=heroMaps[em.Current.battleUserVo.uid];
				heroMaps [em.Current.battleUserVo.uid] = em.Current;
				em.Current.revivePos = oldHc.revivePos;
				em.Current.TeamId = oldHc.TeamId;
				oldHc.MBody.destory ();
				oldHc.MBody.Active = false;
				UnityEngine.Object.Destroy (oldHc.gameObject);
				em.Current.changeRevive (em.Current.revivePos);

				Model.eventManager.dispatchEvent((new GameEventArgs(BaseEvent.SmallHeroChange, null)));
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CloneHeroChange, new HeroChangeItem(em.Current.Uid, em.Current.HeroId)));

			}
		
		}
		// Runs even when nothing was staged; it depends on Start having built changeHeroMap.
		Instance.changeHeroMap.Clear ();
	}



	public void preCreateCopyHeroFunc(HeroController _hc)
	{
		preCreateCopyHero.Add(new PreCreateCopyHeroData ( _hc));

	}



	public void preRecoveryCopyHero(HeroController hc) 
	{

		preRecCopyHero.Add(hc);

	}

	/// <summary>
	/// Copy heroes are destroyed rather than returned to a pool, and are looked up by their "_copy"
	/// uid.
	/// </summary>
	public void recoveryCopyHero()
	{
		for (int i = preRecCopyHero.Count - 1; i >= 0; i--)
		{
			if (heroMaps.ContainsKey(preRecCopyHero[i].Uid))
			{
				heroMaps.Remove(preRecCopyHero[i].Uid);

				GameObject.Destroy(preRecCopyHero[i].gameObject);
				preRecCopyHero.RemoveAt(i);
			}
		}
	}
	/// <summary>
	/// Each copy is linked both ways with its owner, gets "_copy" added to its uid so it does not
	/// clash with the owner in heroMaps, and appears at the owner's current body position.
	/// </summary>
	public void createCopyHeroFunc() {
		for (int i = 0; i < preCreateCopyHero.Count; i++)
		{
            
			PreCreateCopyHeroData data = preCreateCopyHero[i];
            
			GameObject go = SingtonMgr.heroFactory.createCopyHero(data.hc, data.hc.revivePos);
			HeroController hc = go.GetComponent<HeroController>();
			data.hc.myCopyHero = hc;
			hc.myOwnerHero = data.hc;
			hc.Uid+="_copy";
			Debug.LogWarning(" cccc   "+hc.Uid);
			heroMaps.Add(hc.Uid, hc);
			hc.revivePos = data.hc.revivePos;
			// Outside ONE_VS_ALL, revivePos is TeamId - 1 (team 2 gives 1). In ONE_VS_ALL, the
			// team becomes the owner's revivePos.
			if (SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL)
			{
				hc.revivePos = (int)(hc.TeamId - 1);
			}
			else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL)
			{
				hc.TeamId = hc.revivePos;
			}

			Vector3 pos = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(hc.revivePos);
			go.transform.position = data.hc.MBody.Pos;
			hc.updateBodyPos();
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreateHero, hc));
            
		}
		if (preCreateCopyHero.Count > 0)
		{
			preCreateCopyHero.Clear();
		}
	}


	/**
     * 创建英雄
     * */
	public void createHero(BattleUserVo battleUserVo, int val)
	{
		GameObject go = SingtonMgr.heroFactory.createHero(battleUserVo, val);

		HeroController hc = go.GetComponent<HeroController>();
		// A duplicate uid is logged together with every battle uid, and the existing entry is
		// kept. The new object is still placed and announced but is not stored in heroMaps.
		if (heroMaps.ContainsKey(battleUserVo.uid))
		{
			string ids = string.Empty;
			foreach (var item in Model.battleVo.uid2BattleUserVo.Keys)
			{
				ids += string.Format("{0}\n", item);
			}
			Debug.LogError(string.Format("战斗用户有相同的uid  ： {0}", ids));

		}
		else
		{
			heroMaps.Add(battleUserVo.uid, hc);
		}
		hc.revivePos = val;
		// In team modes the spawn point comes from the team (team 1 gives 0) and val is
		// overwritten. In ONE_VS_ALL, val is the team id, and the local player's team is recorded
		// for other checks such as showMapButton.
		if (SingtonMgr.gameManager.BattleType != BATTLE_TYPE.ONE_VS_ALL)
		{
			hc.revivePos = (int)(hc.TeamId - 1);
		}
		else if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ONE_VS_ALL)
		{
			hc.TeamId = val;
			if (hc.Uid == AppDelegate.UID)
			{
				SingtonMgr.gameManager.MyTeamId = hc.TeamId;
			}
		}

		Vector3 pos = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(hc.revivePos);
		go.transform.position = pos;
		hc.updateBodyPos();
		Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.CreateHero, hc));
		// Observers start following the hero created with val 1 after the 0.1 s delay in
		// trackHero.
		if (Model.battleVo.isObserver&&val==1)
		{
			StartCoroutine(trackHero(hc.Uid));
		}
		// Hero id 34 gets a Gou created at the same spawn point and stored on ownerGou.
		if (hc.HeroId == 34)
		{
			hc.ownerGou = createGou(hc);
		}


	}

	public Gou createGou(HeroController hc)
	{
		GameObject go = SingtonMgr.heroFactory.createGou(hc);
		Gou gou = go.GetComponent<Gou>();
		gouMaps.Add(gou.Uid, gou);
		gou.revivePos = hc.revivePos;
		Vector3 pos = GameObject.Find("foreGround").GetComponent<Map>().getRevivePos(hc.revivePos);
		go.transform.position = pos;
		gou.updateBodyPos();
		return gou;
	}
	/// <summary>
	/// Waits 0.1 s before calling setObserver(uid).
	/// </summary>
	IEnumerator trackHero(string uid) {

		yield return new WaitForSeconds(0.1f);
		Proxy.battleProxy.setObserver(uid);

	}

	/// <summary>
	/// 通过uid获取英雄
	/// </summary>
	public HeroController getHeroById(string id)
	{
		// The null check is needed because Dictionary.ContainsKey throws on a null key.
		if (id != null && heroMaps.ContainsKey(id))
		{
			HeroController hc = heroMaps[id];
			return hc;
		};
		return null;
	}

	/// <summary>
	/// 获取自己英雄
	/// </summary>
	public HeroController getMyHero()
	{
		// Looks the local player up by AppDelegate.UID; returns null before that hero is created
		// or after clear.
		if (heroMaps.ContainsKey(AppDelegate.UID))
		{
			HeroController hc = heroMaps[AppDelegate.UID];
			return hc;
		};
		return null;
	}

	/// <summary>
	/// 获取我方团队AI数量
	/// </summary>
	public int getMyTeamAiNum(int teamId)
	{
		// Counts every heroMaps entry with this TeamId and aiModel set, so boss and copy heroes
		// stored there are counted too.
		int num = 0;
		var em = heroMaps.Values.GetEnumerator();
		while (em.MoveNext())
		{
			if (teamId == em.Current.TeamId && em.Current.aiModel == true)
			{
				num += 1;
			}
		}
		return num;
	}

	///<summary>
	/// 处理服务器发来的战斗操作通知
	/// </summary>
	public void dispatchMsg(protocol.BattleMsg msg)
	{
		// Messages for a uid that is not in heroMaps are dropped.
		if (!heroMaps.ContainsKey(msg.uid))
		{
			return;
		}
		HeroController hc = heroMaps[msg.uid];
		switch (msg.ctrl)
		{
			// While buff 118801 is active, movement goes through setDeadMoving with codes 1 right,
			// -1 left, 2 up and -2 down; stop and movingUp pass false to end it.
			case Ctrl.up:
			{
				//向右走
				if (hc.buffManager.getBuffEffect(118801) > 0)
				{
					hc.setDeadMoving(true, 1);
				}
				else
				{
					hc.setMoving(true, 1);
					hc.setDirection(msg.dir);
				}
			} break;
			case Ctrl.down:
			{
				//向左走
				if (hc.buffManager.getBuffEffect(118801) > 0)
				{

					hc.setDeadMoving(true, -1);

				}
				else
				{
					hc.setMoving(true, -1);
					hc.setDirection(msg.dir);
				}

			} break;
			case Ctrl.jump:
			{
				if (hc.buffManager.getBuffEffect(118801) > 0)
				{
					hc.setDeadMoving(true, 2);

				}
				else if (hc.buffManager.getBuffEffect(10009) > 0)
				{
					hc.movingUp(true);

				}
				else
				{
					hc.Jump();
				}
			} break;
			case Ctrl.fire:

			{
				//攻击
				hc.fire(msg.crit);
			} break;
			case Ctrl.stop:
			{
				if (hc.buffManager.getBuffEffect(118801) > 0)
				{
					hc.setDeadMoving(false, 1);
				}
				else
				{
					hc.setMoving(false, 1);
				}
			} break;
			case Ctrl.fireByDeg:
				{
					// A posX of 0 means the message carries no cursor position; posy is copied
					// only together with posX.
					hc.recAtkTimes++;

					if (msg.posX != 0)
					{
						hc.mousePosX = msg.posX;
						hc.mousePosY = msg.posy;
					}
					hc.fireDeg(msg.aDeg, msg.crit);
				} break;
			case Ctrl.setAttackDeg:
				{
					hc.setAttackDeg(msg.aDeg);

					if (msg.posX != 0)
					{
						hc.mousePosX = msg.posX;
						hc.mousePosY = msg.posy;
					}
				} break;
			case Ctrl.hurt:
				{
					hc.attrManager.CurHp = msg.hp;
				} break;
			case Ctrl.dead:
				{
					hc.dead(0);
					SingtonMgr.gameData.updateKillInfo(msg.kUid, msg.uid, hc.hateUids, EAttackType.Bullet);
				} break;
			case Ctrl.revive:
				{
					hc.revive(msg.val);
				} break;
			case Ctrl.ArmySkill1:
				{
					hc.armySkill1Attack(msg.val);
				} break;
			case Ctrl.ArmySkill2:
				{
					hc.armySkill2Attack(msg.val);
				} break;
			case Ctrl.skill:
				{
					if (0 != msg.posX)
					{
						hc.mousePosX = msg.posX;
						hc.mousePosY = msg.posy;
					}
					hc.useSkill();
				} break;
			case Ctrl.Flash:
				{
					hc.flash(5.5f, "effect_flash", false);

				} break;
			case Ctrl.movingDown:
				{
					if (hc.buffManager.getBuffEffect(118801) > 0)
					{

						hc.setDeadMoving(true, -2);
					}
					else if (hc.buffManager.getBuffEffect(10009) > 0)
					{
						hc.movingDown(true);

					}
					else if (hc.buffManager.getBuffEffect(10018) > 0)
					{

						hc.croseCsm();
					}
					else
					{

						hc.downJump();
					}
				}
				break;
			case Ctrl.movingUp:
				{
					if (hc.buffManager.getBuffEffect(118801) > 0)
					{

						hc.setDeadMoving(false, 2);
					}
					else
					{
						hc.movingUp(false);
					}
				}
				break;
			case Ctrl.showMapButton:
			{
				// Map tips are shown only for messages from the local player's team.
				if ((int)hc.TeamId == (int)SingtonMgr.gameManager.MyTeamId)
				{
					View.battleView.battleSmallMapPanel.showTip((BattleTipEnum)msg.val, new Vector3(msg.posX, msg.posy));
				}
			}break;
			case Ctrl.refrushAttrAll:
				{
					// Attribute checks are skipped for the local player's own messages and in
					// all-AI battles.
					if (msg.uid != AppDelegate.UID && !SingtonMgr.gameManager.isAllAi)
					{
						SingtonMgr.gameManager.checkSyncValue(msg.val, msg.hit, msg.crit, msg.dir);
					}

				}
				break;
			case Ctrl.refrushAttrAllBegin:
				{
					if (msg.uid != AppDelegate.UID && !SingtonMgr.gameManager.isAllAi)
					{
						SingtonMgr.gameManager.checkSyncBegin(msg.hit);
					}
				}
				break;
			case Ctrl.changeBufferValue:
				{
					SingtonMgr.gameManager.updatePiaoShu(msg.hp, msg.val);
				}break;
			case Ctrl.changeHeadValue:
				{
					SingtonMgr.gameManager.updateTouxiang(msg.hp, msg.val);

				}
				break;
			case Ctrl.clickNpcNo:{
					// When hp is 3, searches the map's NPC list for the Id equal to msg.dir; if
					// several match, the last one is used.
					if (msg.hp == 3) {
						Npc npc = null;
						for (int i = 0; i < SingtonMgr.gameManager.GameMap.npcList.Count; i++) {
							if ((int)(SingtonMgr.gameManager.GameMap.npcList [i].Id ) == msg.dir) {
								npc = (SingtonMgr.gameManager.GameMap.npcList [i]);
							}
						}
						npc.onJieJiuHero (HeroManger.Instance.getHeroById (msg.uid));
					}
				}
				break;
		}
	}

}
