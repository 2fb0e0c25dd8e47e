/*
 * Manages six turret effect objects that hover above a hero, form a row and fire straight down at
 * targets. The constructor creates the turrets hidden, and showPaoTai reveals them at the owner
 * and sets state 1. mUpdate, ticked by the caller, then gathers them through updatePaoPos until
 * turret 0 settles. After that it fires on a fixed timer, while lockEnemy picks targets and
 * traceTarget keeps the row above them. hidePaoTai returns to state 0, where mUpdate does nothing,
 * and changeState switches spacing and speed.
 */
using UnityEngine;
using System.Collections.Generic;

public class JKPaotaiController 
{
		public List<GameObject> paotais;
		public HeroBase owner;
		public HeroBase targetMonster;
		public Tower targetTower;
		public Ore targetOre;
		public float posX, posY;
		public Vector2 pos;
		public Vector2 tpos;
		public Vector2 vel;
		/// <summary>
		/// Countdown between lockEnemy calls in the firing state; it is reset to 0.3 after each
		/// call.
		/// </summary>
		public float updateTargetTime = 0.3f;
		public float curFireTime,fireTime = 0.25f;
		/// <summary>
		/// Search radius for lockEnemy, measured from the owner, not from the turrets.
		/// </summary>
		public float atkDis = 12f;
		/// <summary>
		/// Largest step per traceTarget call on each axis.
		/// </summary>
		public float speed = 0.1f;
		/// <summary>
		/// Spacing of the row; only 1.5 and 0.75 are ever assigned, so the exact comparisons in
		/// changeState hold.
		/// </summary>
		public float jxNum = 1.5f;
		public bool hasPlayAction = false;
		/// <summary>
		/// 0 hidden, 1 gathering above the owner, 2 firing and tracking.
		/// </summary>
		public int state = 0;
		public JKPaotaiController (HeroBase owner_)
		{
			owner = owner_;
			initPaos ();
		}
		public void initPaos ()
		{
				tpos  = new Vector2 (0, 0);
				vel  = new Vector2 (0, 0);
				paotais = new List<GameObject> ();
				//炮台
				string paoss = "pao_jikai_79";
		if (owner.SkinId == 80) {
				paoss = "pao_jikai_80";
		} else if (owner.SkinId == 83) {
				paoss = "pao_jikai_83";
		}
				posX = owner.MBody.Pos.x;
				posY = owner.MBody.Pos.y;
				pos = new Vector2 (posX, posY + 0.7f);
				// Creates all six turrets once; preFire and fire loop over a fixed 6 and rely on
				// this count.
				for (int i = 0; i < 6; i++) {
				GameObject paoo = SingtonMgr.effectFactory.createEffect (paoss);
				paoo.name = paoss;
				paoo.transform.position = pos; 
						paotais.Add (paoo);
						paoo.active = false;
				}
		}
		public void changeState(){
			// The narrow row moves at 0.15 per call and also applies buff 10006 to the owner.
			jxNum = (jxNum == 1.5f ? 0.75f : 1.5f);
			if (jxNum == 0.75f) {
				speed = 0.15f;
				owner.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10006,50,4),owner,owner));
			}else{
				speed = 0.1f;
			}
		}
		public void showPaoTai(){
			state = 1;
			jxNum = 1.5f;
			for (int i = 0; i < paotais.Count; i++) {
				paotais[i].active = true;
				pos.x = owner.MBody.Pos.x;
				pos.y = owner.MBody.Pos.y +0.1f;
				paotais [i].transform.position = pos;
			}
		}
		public void hidePaoTai(){
			state = 0;
			for (int i = 0; i < paotais.Count; i++) {
				paotais[i].active = false;
			}
		}
		public void updatePaoPos(){
			Vector2 epos = owner.getRPosition ();
			for (int k = 0; k < paotais.Count; k++) {
				Vector2 papos = paotais [k].transform.position;
				// The x offset -2.5 * jxNum + k * jxNum centres the six turrets on the target.
				// With 1.5 they sit at -3.75, -2.25, -0.75, 0.75, 2.25 and 3.75. Even indices sit
				// 4.5 above and odd ones 4.0, forming a zigzag.
				tpos.x = epos.x + (- jxNum * 2.5f + k * jxNum);
				tpos.y = epos.y + (k % 2 == 0 ? 4.5f : 4.0f);
				// Each axis step is clamped to 0.3 per call: a turret 1.0 away moves 0.3, and one
				// 0.2 away moves 0.2 and lands.
				if (tpos.x > papos.x) {
						vel.x = (float)System.Math.Min (0.3f, tpos.x - papos.x);
				} else {
						vel.x = (float)System.Math.Max (-0.3f, tpos.x - papos.x);
				}
				if (tpos.y > papos.y) {
						vel.y = (float)System.Math.Min (0.3f, tpos.y - papos.y);
				} else {
						vel.y = (float)System.Math.Max (-0.3f, tpos.y - papos.y);
				}
				papos.x += vel.x;
				papos.y += vel.y;
				paotais [k].transform.position = papos;
				// Only turret 0 settling (both steps at most 0.1) switches to firing; the others
				// keep closing in through traceTarget.
				if(k == 0 && System.Math.Abs(vel.x) <= 0.1f && System.Math.Abs(vel.y) <= 0.1f){
					state = 2;
				}
			}
		}
		public void traceTarget(){
			// Targets are followed in priority order monster, tower, ore; with none set, the row
			// hovers over the owner.
			Vector2 epos ;
			if(null != targetMonster){
				epos = targetMonster.getRPosition();
			}else if(null != targetTower){
				epos = targetTower.getRPosition();
			}else if(null != targetOre){
				epos = targetOre.getRPosition();
			}else{
				epos = owner.getRPosition();
			}
			for (int k = 0; k < paotais.Count; k++) {
					
				Vector2 papos = paotais [k].transform.position;
				tpos.x = epos.x + (- jxNum * 2.5f + k * jxNum);
				tpos.y = epos.y + (k % 2 == 0 ? 4.5f : 4.0f);
				if (tpos.x > papos.x) {
						vel.x = (float)System.Math.Min (speed, tpos.x - papos.x);
				} else {
						vel.x = (float)System.Math.Max (-speed, tpos.x - papos.x);
				}
				if (tpos.y > papos.y) {
						vel.y = (float)System.Math.Min (speed, tpos.y - papos.y);
				} else {
						vel.y = (float)System.Math.Max (-speed, tpos.y - papos.y);
				}
				papos.x += vel.x;
				papos.y += vel.y;
				paotais [k].transform.position = papos;
			}
		}
		public void mUpdate(float deltTime){
			if(state == 0){
				return;
			}
			if(state == 1){
				updatePaoPos();
			}else if(state == 2 && !owner.buffManager.isExistDizzinessBuff()){
				// preFire plays at 0.24 s and fire at 0.25 s. With 0.1 s ticks the timer reads
				// 0.1, 0.2, 0.3, so both happen in the third tick.
				if (curFireTime <= fireTime) {
					curFireTime += deltTime;
					if(!hasPlayAction && curFireTime >= 0.24f){
						preFire();
						hasPlayAction = true;
					}
					if (curFireTime >= fireTime) {
						fire ();
						curFireTime = 0;
						hasPlayAction = false;
					}
				}
				if(updateTargetTime > 0){
					updateTargetTime -= deltTime;
					if (updateTargetTime <= 0f) {
						lockEnemy ();
						updateTargetTime = 0.3f;
					}
				}
				traceTarget();
			}
		}
		public void lockEnemy ()
		{
			// minDist starts at atkDis, so only candidates within 12 of the owner qualify, and
			// each accepted one lowers the bar. A candidate must be closer by more than 0.00001,
			// so on ties the first one found is kept.
			float minDist = atkDis;
			Vector2 mePos = owner.getRPosition ();
			if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.PROTECT || SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.SPECIAL_TASK) {
					// The implicit bool test on a Unity object also treats a destroyed one as
					// absent. A monster target is kept while alive and in range; otherwise enemy
					// monsters are searched, then enemy heroes.
					if (targetMonster && targetMonster.Alive) {
							Vector2 monsterPos = targetMonster.getRPosition ();
							float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - monsterPos.x, 2) + Mathf.Pow (mePos.y - monsterPos.y, 2));
							if (minDist - monsterDist < 0) {
									targetMonster = null;
							}
					} else {
							targetMonster = null;
					}
					if (targetMonster == null || !targetMonster.Alive) {
							
							foreach (Monster m in HeroManger.Instance.monsterMap.Values) {
									if (m.Uid != owner.Uid && (m.TeamId != owner.TeamId) && m.Alive && !m.Hide) {
											Vector2 monsterPos = m.getRPosition ();
											float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - monsterPos.x, 2) + Mathf.Pow (mePos.y - monsterPos.y, 2));
											if (minDist - monsterDist >= 0.00001f) {
													minDist = monsterDist;
													targetMonster = m;
											}
									}
						  
							}
					}
					if (targetMonster == null) {
							foreach (HeroController hero in HeroManger.Instance.enemyHeroMap.Values) {
									if (hero.Uid != owner.Uid && (hero.TeamId != owner.TeamId) && hero.Alive && !hero.Hide) {
											Vector2 monsterPos = hero.getRPosition ();
											float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - monsterPos.x, 2) + Mathf.Pow (mePos.y - monsterPos.y, 2));
											if (minDist - monsterDist >= 0.00001f) {
													minDist = monsterDist;
													targetMonster = hero;
											}
									}
							}
					}
			} else {
					// Each kept target is checked on its own, so a tower or ore may stay set
					// alongside a hero; traceTarget then prefers the hero.
					if (targetMonster && targetMonster.Alive && !targetMonster.Hide) {
							Vector2 monsterPos = targetMonster.getRPosition ();
							float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - monsterPos.x, 2) + Mathf.Pow (mePos.y - monsterPos.y, 2));
							if (minDist - monsterDist < 0) {
									targetMonster = null;
							}
					} else {
							targetMonster = null;
					}
					if (targetTower && targetTower.Alive) {
							Vector2 towerPos = targetTower.getRPosition ();
							float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - towerPos.x, 2) + Mathf.Pow (mePos.y - towerPos.y, 2));
							if (minDist - monsterDist < 0) {
									targetTower = null;
							}
					} else {
							targetTower = null;

					}
					if (targetOre && targetOre.Alive) {
						Vector2 orePos = targetOre.getRPosition ();
						float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - orePos.x, 2) + Mathf.Pow (mePos.y - orePos.y, 2));
						if (minDist - monsterDist < 0) {
							targetOre = null;
						}
					} else {
						targetOre = null;
					
					}


					if (targetMonster == null || !targetMonster.Alive || targetMonster.Hide) {
							
							foreach (HeroController m in HeroManger.Instance.heroMaps.Values) {
									
									if (m.Uid != owner.Uid && (m.TeamId != owner.TeamId) && m.Alive && !m.Hide) {
											Vector2 monsterPos = m.getRPosition ();
											float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - monsterPos.x, 2) + Mathf.Pow (mePos.y - monsterPos.y, 2));
											if (minDist - monsterDist >= 0.00001f) {
													minDist = monsterDist;
													targetMonster = m;
									
											}
									}
						  
							}
					}
					if (targetMonster == null) {
							if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.RANK_BATTLE) {
									if (targetTower == null || !targetTower.Alive) {
											// Team 1 attacks team 2's towers and any other team
											// attacks team 1's; towerDic[3] is searched only when
											// none of those is in range.
											int bo = owner.TeamId == 1 ? 2 : 1;
											foreach (Tower t in SingtonMgr.gameManager.GameMap.towerDic[bo].Values) {
													if(t.Alive)
												{
													Vector2 towerPos = t.getRPosition ();
													float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - towerPos.x, 2) + Mathf.Pow (mePos.y - towerPos.y, 2));
													if (minDist - monsterDist >= 0.00001f) {
															minDist = monsterDist;
															targetTower = t;
													}
												}
									
											}
									}
									if (targetTower == null || !targetTower.Alive) {
											
											foreach (Tower t in SingtonMgr.gameManager.GameMap.towerDic[3].Values) {
													if(t.Alive)
												{
													Vector2 towerPos = t.getRPosition ();
													float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - towerPos.x, 2) + Mathf.Pow (mePos.y - towerPos.y, 2));
													if (minDist - monsterDist >= 0.00001f) {
															minDist = monsterDist;
															targetTower = t;
													}
												}
									
											}
									}
							} else if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ORE_CAR) {
									if (targetOre == null || !targetOre.Alive) {
										// On battle16 a team 1 owner never picks an ore, and on
										// that map no owner searches the OreDic[3] fallback.
										if(Model.battleVo.battleMap == "battle16" && owner.TeamId == 1){
											
										}else{
										int bo = owner.TeamId == 1 ? 2 : 1;
										
										if (SingtonMgr.gameManager.GameMap.OreDic [bo] [1].Alive) {
												Ore t = SingtonMgr.gameManager.GameMap.OreDic [bo] [1];
		
												Vector2 orePos = t.getRPosition ();
												float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - orePos.x, 2) + Mathf.Pow (mePos.y - orePos.y, 2));
												if (minDist - monsterDist >= 0.00001f) {
														minDist = monsterDist;
														targetOre = t; 
												}
								
											}
									
											if (null == targetOre && Model.battleVo.battleMap != "battle16") {
													
													foreach (Ore t in SingtonMgr.gameManager.GameMap.OreDic [3].Values) {
													if(t.Alive)
													{
														Vector2 orePos = t.getRPosition ();
														float monsterDist = Mathf.Sqrt (Mathf.Pow (mePos.x - orePos.x, 2) + Mathf.Pow (mePos.y - orePos.y, 2));
														if (minDist - monsterDist >= 0.00001f) {
																minDist = monsterDist;
																targetOre = t;
														}
													}
											}
								}
										}
							}
						}
				}
		}
		}
	/// <summary>
	/// Parents a muzzle effect to each turret, 0.8 below its origin, or at the origin for skin 83.
	/// </summary>
	public void preFire(){
		for (int i = 0; i < 6; i++) {
			string blastTagg = "effect_jikai_qiang_79";
			float posyy = -0.8f;
			if(owner.SkinId == 83){
				blastTagg = "effect_jikai_qiang_83";
				posyy = 0;
			}
			Vector2 pppos = paotais [i].transform.position;
			GameObject blastt = SingtonMgr.effectFactory.createEffect (blastTagg);
			blastt.transform.parent = paotais [i].transform;
			blastt.transform.localPosition = new Vector3(0,posyy,0);
			blastt.name = blastTagg;


		} 
	}
		public void fire ()
		{
			// Skin 83 uses its own bullet and hit effect; every other skin uses the 79 resources.
			for (int i = 0; i < 6; i++) {
				Vector2 pppos = paotais [i].transform.position;
				string bulletss = "bullet_jikai_pao_79";
				string jbj = "effect_jikai_paohit_79";
				if(owner.SkinId == 83){
					bulletss = "bullet_jikai_pao_83";
					jbj = "effect_jikai_paohit_83";
				}
					
				GameObject goj = SingtonMgr.bulletFactory.createBullet (bulletss);
				goj.name = bulletss;
				goj.transform.position = new Vector3 (pppos.x, pppos.y - 0.2f, 0); 
				AttackController back = goj.GetComponent<AttackController> ();
				BulletController backCtrl = back as BulletController;
				// The fields below are assigned after setOwner, so they override anything setOwner
				// sets. Each bullet gets 2.25 times damage and its own crit roll.
				backCtrl.setOwner (owner, true);
			backCtrl.ExplosionRes = jbj;
			backCtrl.setVelocity (0, -24);
				backCtrl.StartPos = new Vector2 (pppos.x, pppos.y - 0.2f);
				backCtrl.Time = 0.4f;
				backCtrl.isSkill = true;
				backCtrl.DamageMult = 2.25f;
				backCtrl.HitDestory = false;
				backCtrl.HitTgDestory = true;
				back.CritVal = BattleCal.calCritVal (owner.getAttrManager ());
			}
		
		}
}
