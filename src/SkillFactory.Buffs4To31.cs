/*
 * Builds BuffBase objects for hero skills and status effects: each factory method fills in Effect,
 * Time and Type from a BuffParam, or takes them from a BuffBaseVo, then attaches closures
 * (startFunc, endFunc, effectFunc) that capture the heroes passed in. Those closures read hero
 * state at the moment they run, not when the factory is called. Several buffs spawn a scene object
 * with a PhysicsBody and an ObjectController whose contact callbacks add or end other buffs by
 * type number on heroes entering or leaving a sensor, so one buff chains into others through
 * createBuff. Visual resources are chosen by SkinId and by whether the hero's team matches the
 * local MyTeamId.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

partial class SkillFactory
{
	/// <summary>
	/// 攻击降低状态
	/// </summary>
	public static BuffBase createAttackDownBuff (BuffParam param, HeroBase hc_)
	{
		// Effect falls back to 0.5 and Time to 3 whenever the param value is zero or negative, so
		// an effect of -1 becomes 0.5. The closures only announce the debuff's start and end
		// through the event manager; no attribute is changed here.
		BuffBase buff = new BuffBase ();
		buff.Effect = param.effect > 0 ? param.effect : 0.5f;
		buff.Time = param.time > 0 ? param.time : 3;
		buff.Type = 10014;
		// The closure captures this same buff instance, so the start and end events carry the
		// identical BuffDetail target.
		buff.startFunc = () => {
			Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.HeroDebuffStart, new BuffDetail (hc_.Uid, buff)));
			return true;
		};
		buff.endFunc = () => {
			Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.HeroDebuffEnd, new BuffDetail (hc_.Uid, buff)));
			return true;
		};
		return buff;
	}

	/// <summary>
	/// 在攻击范围内造成伤害
	/// </summary>
	public static BuffBase createInAttackBuff (BuffParam param, HeroBase hc_, HeroBase hitHc_, float val = 0)
	{
		// Type 10021 is the number createBuff31 passes to createBuff and later ends with
		// endBuffByType(10021). EffectTime, set alongside effectFunc, falls back to 0.2 when not
		// positive.
		BuffBase buff = new BuffBase ();
		buff.Effect = param.effect > 0 ? param.effect : 1;
		buff.Time = param.time > 0 ? param.time : 3;
		buff.Type = 10021;
		buff.EffectTime = param.effectTime > 0 ? param.effectTime : 0.2f;
		// Each run builds a temporary GameObject with an AttackController owned by hitHc_, hits
		// hc_ with it and destroys it at once, so hc_ is the victim and hitHc_ the attacker. The
		// value of val is never used: non-zero routes Effect into DamageMult, zero routes it into
		// PerDamage.
		buff.effectFunc = () => {
			GameObject gos = new GameObject ();
			AttackController atk = gos.AddComponent<AttackController> ();
			atk.isSkill = true;
			// Crit is recomputed from the attacker's attributes on every run and truncated to int.
			atk.CritVal = (int)BattleCal.calCritVal (hitHc_.getAttrManager ());
			atk.setOwner (hitHc_, false);
			if (val != 0) {
				atk.DamageMult = buff.Effect;
			} else {
				atk.PerDamage = buff.Effect;
			}
			hc_.getHurt (atk, 1);
			UnityEngine.Object.Destroy (gos);
			// The explosion appears only when the attacker's HeroId casts to 33; skins 86 and 188
			// pick other resources, and any other skin keeps the default. It is placed at the
			// victim's position.
			if ((int)hitHc_.HeroId == 33) {
				string effectName = "baozha_jx_skill_84";
				if (hitHc_.SkinId == 86) {
					effectName = "baozha_jx_skill_86";
				} else if (hitHc_.SkinId == 188) {
					effectName = "baozha_jx_skill188";
				}
				GameObject effect = SingtonMgr.effectFactory.createEffect (effectName);
				effect.name = effectName;
				effect.transform.position = hc_.transform.position;
			}
			return true;
		};

		return buff;
	}

	/// <summary>
	/// 在攻击范围内造成伤害
	/// </summary>
	public static BuffBase createInAttackBuff2 (BuffParam param, HeroBase hc_, HeroBase hitHc_, float val = 0)
	{
		// Same logic as createInAttackBuff; only the Type differs (10045), so ending one type by
		// number leaves the other running.
		BuffBase buff = new BuffBase ();
		buff.Effect = param.effect > 0 ? param.effect : 1;
		buff.Time = param.time > 0 ? param.time : 3;
		buff.Type = 10045;
		buff.EffectTime = param.effectTime > 0 ? param.effectTime : 0.2f;
		buff.effectFunc = () => {
			GameObject gos = new GameObject ();
			AttackController atk = gos.AddComponent<AttackController> ();
			atk.isSkill = true;
			atk.CritVal = (int)BattleCal.calCritVal (hitHc_.getAttrManager ());
			atk.setOwner (hitHc_, false);
			if (val != 0) {
				atk.DamageMult = buff.Effect;
			} else {
				atk.PerDamage = buff.Effect;
			}
			hc_.getHurt (atk, 1);
			UnityEngine.Object.Destroy (gos);
			if ((int)hitHc_.HeroId == 33) {
				string effectName = "baozha_jx_skill_84";
				if (hitHc_.SkinId == 86) {
					effectName = "baozha_jx_skill_86";
				} else if (hitHc_.SkinId == 188) {
					effectName = "baozha_jx_skill188";
				}
				GameObject effect = SingtonMgr.effectFactory.createEffect (effectName);
				effect.name = effectName;
				effect.transform.position = hc_.transform.position;
			}
			return true;
		};

		return buff;
	}

	public static BuffBase createCommon (HeroBase hc_, BuffBaseVo buffData)
	{
		// No start, end or effect actions are added here; everything comes from buffData.
		BuffBase buff = new BuffBase (buffData);
		return buff;
	}

	/// <summary>
	/// 隐身buff
	/// </summary>
	public static BuffBase createBuff4 (HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase (buffData);
		// The effect is attached to rotateNode, so it turns and moves with the hero and goes away
		// with that node. The end action returns it to the pool.
		buff.startFunc = () => {
			// The scale sets x and y to 2 and keeps z. The name is what endFunc searches for under
			// rotateNode, so renaming it here breaks the end step.
			GameObject shield = SingtonMgr.effectFactory.createEffect ("effect_mianshang");
			shield.transform.parent = hc_.rotateNode;
			shield.transform.localPosition = new Vector3 (0f, 0f, 0f);
			Vector3 scale = shield.transform.localScale;
			scale.x = 2.0f;
			scale.y = 2.0f;
			shield.transform.localScale = scale;
			shield.name = "effect_mianshang";
			shield.GetComponent<SpriteRenderer> ().sortingOrder = 10;
			return true;
		};
		buff.endFunc = () => {
			// This relies on the child made by startFunc still sitting under rotateNode with that
			// exact name.
			PoolManager.Instance.RecoveryObj (hc_.rotateNode.Find ("effect_mianshang").gameObject);
			return true;
		};
		return buff;
	}

	/// <summary>
	/// 简易护盾buff
	/// </summary>
	public static BuffBase createBuff7 (HeroBase hc_, BuffBaseVo buffData)
	{
		// Start loops the "buff" animation and end plays "buff2" once, both with the same third
		// argument 3.
		return new BuffBase (buffData) {
			startFunc = () => {
				hc_.SetAnimation ("buff", true, 3);
				return true;
			},
			endFunc = () => {
				hc_.SetAnimation ("buff2", false, 3);
				return true;
			}
		};
	}

	/// <summary>
	/// 简悠奶妈技能
	/// </summary>
	public static BuffBase createBuff11 (HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase (buffData);
		buff.startFunc = () => {
			// The team check runs second and overwrites the first choice: own team gets "jqr"
			// (skin 65: "effect_jqr2"), other teams get "jqr2" (skin 65: "effect_jqr2_r").
			string resName = "jqr";
			if (hc_.SkinId == 65) {
				resName = "effect_jqr2";
			}
			if (hc_.TeamId != SingtonMgr.gameManager.MyTeamId) {
				resName = "jqr2";
				if (hc_.SkinId == 65) {
					resName = "effect_jqr2_r";
				}
			}
			GameObject gos = SingtonMgr.effectFactory.createEffect (resName);
			Vector3 pos = hc_.getRPosition ();
			gos.transform.position = pos;
			gos.name = resName;
			ObjectController go = SingtonMgr.objectFactory.createObject (gos) as ObjectController;
			// The spawned object is given the buff's Time.
			go.Time = buff.Time;
			// The body falls with gravity scale 1 and is thrown forward: FaceDir 1 gives velocity
			// (5, 7), FaceDir -1 gives (-5, 7).
			PhysicsBody body = PhysicsWorld.Instance.createBody ();
			body.MGameObject = gos;
			body.EventDispter = go;
			body.GravitySacel = 1;
			body.IsStatic = false;
			body.Pos = new Vector2 (pos.x, pos.y);
			body.Velocity = new Vector2 (5 * hc_.FaceDir, 7);

			// The solid rectangle is masked to the floor only, so it lands on ground but passes
			// through heroes.
			ShapeInfo shapes = new ShapeInfo ();
			shapes.type = ShapeType.Rect;
			shapes.isTrigger = false;
			shapes.width = 0.3f;
			shapes.height = 0.4f;
			shapes.categoryBit = Constant.PropBit;
			shapes.maskBit = Constant.FloorBit;
			body.createShape (shapes);

			// The trigger circle of radius 3.2, masked to heroes, is the area that the contact
			// callbacks react to.
			ShapeInfo shapes2 = new ShapeInfo ();
			shapes2.type = ShapeType.Circle;
			shapes2.isTrigger = true;
			shapes2.radius = 3.2f;
			shapes2.categoryBit = Constant.PropBit;
			shapes2.maskBit = Constant.HeroBit;
			body.createShape (shapes2);

			go.MBody = body;
			go.contactBeginFunc = (ConcactInfo info) => {
				// Whichever of the two bodies is not this one is the one touched.
				PhysicsBody pb = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
				if (pb.MGameObject == null) {
					return;
				}
				if (pb.MGameObject.tag == "Hero") {
					HeroBase heroC = pb.MGameObject.GetComponent<HeroBase> ();
					// A teammate entering gets type 10005 with time -1, and the matching contact
					// end removes it.
					if (heroC.TeamId == hc_.TeamId) {
						//无敌
						heroC.buffManager.addBuff (createBuff (new BuffParam (10005, (float)buff.Effect, -1), heroC, null));
					}
				} else if (pb.MGameObject.tag == "Ground") {
					// Only horizontal speed is zeroed on ground contact, so the object stops
					// sliding while vertical motion is left as is.
					Vector2 vec = body.Velocity;
					vec.x = 0;
					body.Velocity = vec;
				} else if (pb.MGameObject.tag == "Ore") {
					Ore ore = pb.MGameObject.GetComponent<Ore> ();
					// Own-team ore of type 3, or ore of type 4 from any team, starts regenerating
					// at 0.3 with its timer reset.
					if ((ore.TeamId == hc_.TeamId && ore.oreType == 3) || ore.oreType == 4) {
						ore.recBlood = true;
						ore.recBloodTime = 0;
						ore.recBloodPer = 0.3f;
					}
				}
			};
			go.contactEndFunc = (ConcactInfo info) => {
				PhysicsBody pb = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
				if (pb.MGameObject == null) {
					return;
				}
				if (pb.MGameObject.tag == "Hero") {
					HeroBase heroC = pb.MGameObject.GetComponent<HeroBase> ();
					if (heroC.TeamId == hc_.TeamId) {
						//无敌
						heroC.buffManager.endBuffByType (10005);
					}
				} else if (pb.MGameObject.tag == "Ore") {
					Ore ore = pb.MGameObject.GetComponent<Ore> ();
					if ((ore.TeamId == hc_.TeamId && ore.oreType == 3) || ore.oreType == 4) {
						ore.recBlood = false;
					}
				}
			};
			return true;
		};
		buff.endFunc = () => {
			return true;
		};
		return buff;
	}

	/// <summary>
	/// 电人技能
	/// </summary>
	public static BuffBase createBuff13 (HeroBase hc_, BuffBaseVo buffData)
	{
		// Each getRPosition call returns a fresh Vector3 copy, so the four effects sit at offsets
		// (-1, 1.2), (1, 1.2), (-1.8, 0.4) and (1.8, 0.4) around the hero.
		return new BuffBase (buffData) {
			startFunc = () => {
				//自身特效
				Vector3 pos = hc_.getRPosition ();
				string effectName = "effect_leidian";
				if (hc_.SkinId == 89) {
					effectName = "effect_leidian_89";
				}
				GameObject effect = SingtonMgr.effectFactory.createEffect (effectName);
				effect.name = effectName;
				pos.x -= 1;
				pos.y += 1.2f;
				effect.transform.position = pos;

				Vector3 pos2 = hc_.getRPosition ();
				GameObject effect2 = SingtonMgr.effectFactory.createEffect (effectName);
				effect2.name = effectName;
				pos2.x += 1;
				pos2.y += 1.2f;
				effect2.transform.position = pos2;

				Vector3 pos1 = hc_.getRPosition ();
				GameObject effect1 = SingtonMgr.effectFactory.createEffect (effectName);
				effect1.name = effectName;
				pos1.x -= 1.8f;
				pos1.y += 0.4f;
				effect1.transform.position = pos1;

				Vector3 pos3 = hc_.getRPosition ();
				GameObject effect3 = SingtonMgr.effectFactory.createEffect (effectName);
				effect3.name = effectName;
				pos3.x += 1.8f;
				pos3.y += 0.4f;
				effect3.transform.position = pos3;

				// The Vector3 converts implicitly to Vector2, dropping z; the query covers radius
				// 3 around the hero.
				Vector2 posHr = hc_.getRPosition ();
				List<PhysicsBody> pbs = PhysicsWorld.Instance.OverlapCircleAll (posHr, 3f, Constant.BulletBit, Constant.HeroBit);
				for (int i = 0; i < pbs.Count; i++) {
					PhysicsBody pb = pbs [i];
					if (null != pb.MGameObject && pb.MGameObject.tag == "Hero") {
						HeroBase hc = pb.MGameObject.GetComponent<HeroBase> ();
						// Only other heroes on a different team are stunned.
						if (hc.Uid != hc_.Uid && hc.TeamId != hc_.TeamId) {
							//眩晕

							float time = 1.5f;
							if (hc_.attackTimes <= 1) {
								time = 1.5f;
							} else if (hc_.attackTimes <= 2) {
								time = 2f;
								if (null != hc_.getSkillManager ()) {
										hc_.getSkillManager ().subSkillCD (1, 0.4f);//进一步缩短
								}
							} else if (hc_.attackTimes <= 3) {
								time = 3f;
								if (null != hc_.getSkillManager ()) {
										hc_.getSkillManager ().subSkillCD (1, 0.6f);//大幅缩短
								}
							}
							string res = "effect_leidianj";

							if (hc_.SkinId == 89) {
								res = "effect_leidianj_89";
							}
							// The hit effect is parented to the target's rotateNode at local zero,
							// so it follows that hero.
							GameObject effect4 =  SingtonMgr.effectFactory.createEffect(res);
							effect4.name = res;
						    effect4.transform.parent = hc.rotateNode;
						    effect4.transform.localPosition = Vector3.zero;
							// Type 10007 carries effect 1, the computed time, and hc_ as source.
							hc.buffManager.addBuff (createBuff (new BuffParam (10007, 1,time), hc,hc_));
						}
					}
				}
				// Runs once after the loop, whether or not any enemy was in range.
				hc_.onAttack (true);
				return true;
			},
			endFunc = () => {
				return true;
			}
		};
	}

	/// <summary>
	/// 飞行器
	/// </summary>
	public static BuffBase createBuff17 (HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase skill = new BuffBase (buffData);
		// Time is forced to 4, overriding buffData.
		skill.Time = 4;
		//移动物体
		PhysicsBody body = PhysicsWorld.Instance.createBody ();
		skill.startFunc = () => {
			string res = "effect_feixingqi1";
			if (hc_.SkinId == 105) {
				res = "effect_tangzi_105";
			} else if (hc_.SkinId == 196) {
				res = "effect_MyFXQ_shikongZS196";
			}
			// Other teams get the second resource set, overwriting the skin choice made above.
			if (hc_.TeamId != SingtonMgr.gameManager.MyTeamId) {
				res = "effect_feixingqi2";
				if (hc_.SkinId == 105) {
					res = "effect_tangzi_105_r";
				} else if (hc_.SkinId == 196) {
					res = "effect_OtherFXQ_shikongZS196";
				}
			}
			GameObject go = SingtonMgr.effectFactory.createEffect (res);
			Vector3 pos = hc_.getRPosition ();
			// The object appears one unit ahead in the facing direction and 1.5 up; gravity scale
			// is 0 and no velocity is set here.
			pos.x += hc_.FaceDir;
			pos.y += 1.5f;
			go.transform.position = pos;
			go.name = res;
			ObjectController eventDispter = SingtonMgr.objectFactory.createObject (go) as ObjectController;
			eventDispter.Time = skill.Time;
			body.MGameObject = go;
			body.EventDispter = eventDispter;
			body.GravitySacel = 0;
			body.IsStatic = false;
			body.Pos = new Vector2 (pos.x, pos.y);

			ShapeInfo shapes = new ShapeInfo ();
			shapes.type = ShapeType.Rect;
			shapes.isTrigger = true;
			shapes.width = 2;
			shapes.height = 0.5f;
			shapes.categoryBit = Constant.SensorBit;
			shapes.maskBit = Constant.HeroBit;
			body.createShape (shapes);

			eventDispter.MBody = body;
			// Every teammate entering, the caster included since it shares its own TeamId, gets
			// type 10009. No contactEndFunc is set, so leaving the sensor does not end that buff
			// here.
			eventDispter.contactBeginFunc = (ConcactInfo info) => {
				PhysicsBody pb = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
				if (pb.MGameObject.tag == "Hero") {
					HeroBase heroC = pb.MGameObject.GetComponent<HeroBase> ();
					if (heroC.TeamId == hc_.TeamId) {
						heroC.buffManager.addBuff (createBuff (new BuffParam (10009, -1, -1), heroC, hc_));
					}
				}
			};
			return true;
		};
		skill.endFunc = () => {
			return true;
		};
		return skill;
	}
	/// <summary>
	/// 炸弹客--光影之王
	/// </summary>
	public static BuffBase createBuff27 (HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase (buffData);
		// Time -1 and a 0.3 DelayTime are forced over buffData.
		buff.Time = -1f;
		buff.DelayTime = 0.3f;
		buff.startFunc = () => {
			// The skill time is reset whenever skillTimes is non-zero, even if the hero is dead;
			// the rocket is fired only while alive.
			if(null != hc_.getSkillManager() && hc_.getSkillManager().skillTimes != 0){
				hc_.getSkillManager().resetSkillTime(false,1);
			}
			if (hc_.Alive) {
				float x = hc_.MBody.Pos.x;
				float y = hc_.MBody.Pos.y;

				string bulletName = "bullet_bdzj_skill";

				if (hc_.SkinId == 72) {
					bulletName = "bullet_bdzj_skill_72";
				} else if (hc_.SkinId == 199) {
					bulletName = "bullet_bdzj_skill_199";
				}
				GameObject bullet = SingtonMgr.bulletFactory.createBullet (bulletName);
				bullet.name = bulletName;
				Vector3 vs = bullet.transform.localScale;
				vs.x = 1;
				vs.y = 1;
				bullet.transform.localScale = vs;
				bullet.transform.position = new Vector3(x,y,0);
				AttackController atk = bullet.GetComponent<AttackController> ();

				// The cast assumes the bullet resource carries a RocketController.
				RocketController rr = atk as RocketController;
				rr.MBody.GravitySacel = 0.5f;
				rr.setOwner (hc_, true);
				string resStr = "effect_dabaozha_bdzj";
				if (hc_.SkinId == 72) {
					resStr = "baozha_bdzj_72";
				} else if (hc_.SkinId == 199) {
					resStr = "effect_baozhaBg_bdzj199";
				}
				rr.ExplosionRes = resStr;
				// Facing right gives pi/4 and 45 degrees, facing left 3pi/4 and 135 degrees. The
				// velocity is about (11.31, 10.61) to the right and (-11.31, 10.61) to the left.
				// Effect 150 gives a DamageMult of 1.5.
				float angle = hc_.FaceDir == 1 ? (float)Math.PI / 4f : (float)Math.PI * 3f / 4f;
				rr.transform.rotation = Quaternion.Euler (new Vector3(0,0,hc_.FaceDir == 1 ? 45: 135));
				rr.DamageMult = (float)buff.Effect / 100f;
				rr.setVelocity ((float)(16 * Math.Cos (angle)), (float)(15 * Math.Sin (angle)));
				rr.updateDeg (angle);
				rr.StartPos = new Vector2 (x, y);
				rr.Time = 1.5f;
				rr.CritVal = (int)BattleCal.calCritVal (hc_.getAttrManager ());
			}
			return true;

		};
		return buff;
	}

	/// <summary>
	/// 自动装甲--免疫控制
	/// </summary>
	public static BuffBase createBuff29 (HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase (buffData);
		buff.EffectTime = 1.0f;
		// The resource name is chosen once at factory time and shared by start and end, so Find in
		// endFunc matches the started effect.
		string resStr = "effect_jxl_skill";
		if (hc_.SkinId == 108) {
			resStr = "effect_jxl_skill_108";
		} else if (hc_.SkinId == 140) {
			resStr = "effect_jxl_skill_140";
		}
		buff.startFunc = () => {
			GameObject shield = SingtonMgr.effectFactory.createEffect (resStr);
			shield.transform.parent = hc_.rotateNode;
			shield.transform.localPosition = new Vector3 (0f, 0.5f, 0f);
			Vector3 scale = shield.transform.localScale;
			scale.x = 3.0f;
			scale.y = 3.0f;
			shield.transform.localScale = scale;
			shield.name = resStr;
			shield.GetComponent<SpriteRenderer> ().sortingOrder = 10;
			var attMgr = hc_.getAttrManager ();
			// BulletTime is doubled here but restored from RBulletTime at the end, not halved.
			attMgr.BulletTime *= 2;
			if (hc_.SkinId == 108) {
				if (null != hc_.getGun ()) {
					hc_.getGun ().resStr = "bullet_jxl_s_108";
				}
			}else if (hc_.SkinId == 140) {
				if (null != hc_.getGun ()) {
					hc_.getGun ().resStr = "bullet_jxl_s_140";
				}
			}else {
				if (null != hc_.getGun ()) {
					hc_.getGun ().resStr = "bullet_jxl_s";
				}
			}
			return true;
		};
		buff.endFunc = () => {
			PoolManager.Instance.RecoveryObj (hc_.rotateNode.Find (resStr).gameObject);
			hc_.getAttrManager ().BulletTime = hc_.getAttrManager ().RBulletTime;
			hc_.getAttrManager ().addPreAddHp ();
			if (null != hc_.getGun ()) {
				// The dictionary indexer throws if SkinId has no entry.
				hc_.getGun ().resStr = HeroConfig.BulletResDic [hc_.SkinId];
			}
			return true;
		};
		buff.effectFunc = () => {
			// A tick runs only above 15 percent HP. For example, at 20 percent it drops to 5 and
			// the next tick is skipped. The reported amount is 15% of MaxHp rounded by
			// Convert.ToInt32, so MaxHp 1000 reports 150.
			if (hc_.getAttrManager ().getHpPercent () > 15f) {
				hc_.getAttrManager ().subHpPer (15f);
				DmgDetail dmgDetail = new DmgDetail (hc_.Uid, hc_.Uid, 1, Convert.ToInt32 (hc_.getAttrManager ().MaxHp * 0.15f));
				dmgDetail.Pos = hc_.transform.position;
				GameEventArgs ge = new GameEventArgs (BaseEvent.HeroState, dmgDetail);
				Model.eventManager.dispatchEvent (ge);
			}
			return true;
		};
		return buff;
	}

	/// <summary>
	/// 自动装甲的技能效果，禁用技能,免疫提速和减速
	/// </summary>
	public static BuffBase createBuff31 (HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase (buffData);
		buff.startFunc = () => {
			// The first clip plays once and then the looping clip is queued on the same track 2.
			hc_.SetAnimation ("rifleshoot2_1", false, 2);
			hc_.AddAnimation ("rifleshoot2_2", true, 2,0);
			GameObject go = new GameObject ();
			ObjectController eventDispter = SingtonMgr.objectFactory.createObject (go, false) as ObjectController;
			// The sensor is given 0.2 longer than the buff.
			eventDispter.Time = buff.Time + 0.2f;

			PhysicsBody body = PhysicsWorld.Instance.createBody ();
			body.MGameObject = go;
			body.EventDispter = eventDispter;
			body.GravitySacel = 0;
			body.IsStatic = false;
			body.Pos = hc_.MBody.Pos;

			ShapeInfo shapes = new ShapeInfo ();
			shapes.type = ShapeType.Rect;
			shapes.isTrigger = true;
			// The sensor spans 3.5 times the hero's width and 1.5 times its height, and updateFunc
			// recentres it on the hero every update.
			shapes.width = hc_.bodyW * 3.5f;
			shapes.height = hc_.bodyH * 1.5f;
			shapes.categoryBit = Constant.SensorBit;
			shapes.maskBit = Constant.HeroBit;
			body.createShape (shapes);

			eventDispter.MBody = body;
			eventDispter.updateFunc = (param) => {
				body.Pos = hc_.MBody.Pos;
			};
			eventDispter.contactBeginFunc = (ConcactInfo info) => {
				PhysicsBody pb = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
				if (pb.MGameObject.tag == "Hero") {
					HeroBase heroC = pb.MGameObject.GetComponent<HeroBase> ();
					//攻击效果
					if (heroC.TeamId != hc_.TeamId) {
						GameObject gas = new GameObject();
						// The temporary attack is owned by the victim, and the damage is computed
						// from hc_'s attributes against heroC's. The result goes in as the extra
						// argument of a type 10021 buff lasting 5.
						AttackController atk = gas.AddComponent<AttackController> ();
						atk.setOwner(heroC,false);
						float hurtVal = BattleCal.calDamage (hc_.getAttrManager (), heroC.getAttrManager (), atk);
						heroC.buffManager.addBuff (createBuff (new BuffParam (10021, 1, 5), heroC,hc_,hurtVal));
						UnityEngine.Object.Destroy(gas);
					}
				}
			};
			eventDispter.contactEndFunc = (ConcactInfo info) => {
				PhysicsBody pb = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
				if (pb.MGameObject.tag == "Hero") {
					HeroBase heroC = pb.MGameObject.GetComponent<HeroBase> ();
					if (heroC.TeamId != hc_.TeamId) {
						// Leaving the sensor ends every type 10021 buff on that enemy.
						heroC.buffManager.endBuffByType (10021);
					}
				}

			};
			return true;
		};

		buff.endFunc = () => {
			if (hc_.Alive) {
				hc_.copyHeroTimeDown = 3;
				hc_.SetAnimation ("rifleshoot2_3", false, 2);
				if (null != hc_.getCopyHero ()) {
					hc_.getCopyHero ().GetComponent<HeroBase> ().buffManager.endBuffByType (57);
				}
				// The shield effect is added only if one is not already attached, so repeated ends
				// don't stack copies.
				if (null == hc_.rotateNode.Find ("effect_dun")) {
				GameObject shield = SingtonMgr.effectFactory.createEffect ("effect_dun");
				shield.transform.parent = hc_.rotateNode;
				shield.transform.localPosition = new Vector3 (0f, 0f, 0f);
				Vector3 scale = shield.transform.localScale;
				scale.x = 3.0f;
				scale.y = 3.0f;
				shield.transform.localScale = scale;
				shield.name = "effect_dun";
				}
				// The shield HP is 20% of MaxHp, so MaxHp 2000 gives 400.
				hc_.getAttrManager ().HuDunHp = hc_.getAttrManager ().MaxHp * 0.2f;
			}
			return true;
		};
		return buff;
	}

	/// <summary>
	/// 感染的技能的专属技能(10/每秒） -- 凯尔-诅咒蔓延
	/// </summary>
	public static BuffBase createBuff2130 (HeroBase hc_, BuffBaseVo buffData)
	{
		var buff = new BuffBase (buffData);
		buff.EffectTime = 1f;
		// Each run scans every hero in HeroManger, and only living enemies within Euclidean
		// distance 6 get type 10050 for 2 seconds. An offset of (3, 4) gives r = 5, which is
		// inside; (5, 4) gives about 6.40, which is outside.
		buff.effectFunc = () => {
			Vector2 v1 = hc_.getRPosition ();
			Dictionary<string, HeroController>.ValueCollection mapIterator = HeroManger.Instance.heroMaps.Values;

// A Dictionary enumeration throws if heroMaps is changed while this loop runs.
foreach (var hc in mapIterator) {
				if (hc.TeamId != hc_.TeamId && hc.Uid != hc_.Uid && hc.Alive) {
					Vector2 v2 = hc.getRPosition ();
					float r = (float)Math.Sqrt (Math.Pow (v1.x - v2.x, 2) + Math.Pow (v1.y - v2.y, 2));
					if (r <= 6f) {
							//减速
							hc.buffManager.addBuff (createBuff (new BuffParam (10050, buff.Effect, 2), null, null));
					}
				}
			}

				return true;
		};
		return buff;
	}


	/// <summary>
	/// 史伟的技能的专属技能(10%秒)--汹涌潮汐
	/// </summary>
	public static BuffBase createBuff2310 (HeroBase hc_, BuffBaseVo buffData)
	{
		// Same scan as createBuff2130, but the slow is type 10038 and uses buffData.Effect rather
		// than buff.Effect, so later changes to buff.Effect don't reach it.
		var buff = new BuffBase (buffData);
		buff.EffectTime = 1f;
		buff.effectFunc = () => {
			Vector2 v1 = hc_.getRPosition ();
			Dictionary<string, HeroController>.ValueCollection mapIterator = HeroManger.Instance.heroMaps.Values;
			IEnumerator<HeroController> hsIterator = mapIterator.GetEnumerator ();
			while (hsIterator.MoveNext()) {
				HeroController hc = hsIterator.Current;
				if (hc.TeamId != hc_.TeamId && hc.Uid != hc_.Uid && hc.Alive) {
					Vector2 v2 = hc.getRPosition ();
					float r = (float)Math.Sqrt (Math.Pow (v1.x - v2.x, 2) + Math.Pow (v1.y - v2.y, 2));
					if (r <= 6f) {
						//减速
						hc.buffManager.addBuff (createBuff (new BuffParam (10038, buffData.Effect, 2), hc));
					}
				}
			}
			return true;
		};
		return buff;
	}


	/// <summary>
	/// 波皮小妹--狂热之血
	/// </summary>
	public static BuffBase createBuff2140 (HeroBase hc_, BuffBaseVo buffData)
	{
		var buff = new BuffBase (buffData);
		buff.startFunc = () => {
			// Effect is used as a percentage on MaxHp and on both defences, and CurHp is refilled
			// to the new maximum. No endFunc is set here, so this buff does not revert those
			// changes.
			hc_.getAttrManager ().MaxHp *= (1 + buffData.Effect / 100);
			hc_.getAttrManager ().CurHp = hc_.getAttrManager ().MaxHp;
			hc_.getAttrManager ().AdDef = Convert.ToInt32 (hc_.getAttrManager ().AdDef * (1 + buffData.Effect / 100));
			hc_.getAttrManager ().ApDef = Convert.ToInt32 (hc_.getAttrManager ().ApDef * (1 + buffData.Effect / 100));
			return true;
		};
		return buff;

	}

	/// <summary>
	/// 向前--被动技能
	/// </summary>
	public static BuffBase createBuff2210 (HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase skill = new BuffBase (buffData);
		// Ids 2211 to 2215 map to CurVal 0.5, 0.7, 0.9, 1.1 and 1.4; any other Id keeps the
		// constructor's value.
		if (buffData.Id == 2211) {
			skill.CurVal = 0.5f;
		} else if (buffData.Id == 2212) {
			skill.CurVal = 0.7f;
		} else if (buffData.Id == 2213) {
			skill.CurVal = 0.9f;
		}
		else if (buffData.Id == 2214) {
			skill.CurVal = 1.1f;
		}
		else if (buffData.Id == 2215) {
			skill.CurVal = 1.4f;
		}
		return skill;
	}

}
