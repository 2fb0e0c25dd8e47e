/*
 * Builds boss skills as BuffBase objects. Each createBuffNNNN wraps the BuffBaseVo, and some also
 * set up the caster right away (Stop, animation, keepAnimation, gravity) before startFunc runs.
 * The startFunc, endFunc and effectFunc delegates then spawn effects, trigger bodies in
 * PhysicsWorld or bullets (through createBossBullet and createBossJianqi), whose contact callbacks
 * hurt or buff enemy heroes. Multi-phase skills use buff.Step as a small state machine: effectFunc
 * compares buff.Time with thresholds that shrink from step to step, and each step moves Step
 * forward once. State shared with the hero includes buffManager.BuffObject (keyed by buff type),
 * skillObjCtrls, and the Stop and keepAnimation flags that endFunc hands back.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

partial class SkillFactory
{

	/// <summary>
	/// Attaches one effect_tsxf visual to the hero's rotateNode, scaled to 3 and raised 1 unit, and
	/// keeps it in BuffObject under this buff's type so endFunc can find and recycle it.
	/// </summary>
	public static BuffBase createBuff2430(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.startFunc = delegate() {
			GameObject go = SingtonMgr.effectFactory.createEffect("effect_tsxf");
			go.transform.parent = hc_.rotateNode;
		    float offsetx = 0;
            float offsety = 1;
			go.transform.localPosition = new Vector3(offsetx, offsety, 0);
            Vector3 vScale = go.transform.localScale;
		    vScale.x = 3;
            vScale.y = 3;
		    go.transform.localScale = vScale;
			go.name = "effect_tsxf";
			go.GetComponent<SpriteRenderer>().sortingOrder = 10;
			hc_.preEndAllKzBuff = true;
			// If an effect for this buff type is already stored, for example because the buff was
			// applied again, it is recycled and removed first. Dictionary.Add throws on a
			// duplicate key, so the Add below needs this step.
			if (hc_.buffManager.BuffObject.ContainsKey((int)buff.Type))
			{
				PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)buff.Type]);//回收Effect
				hc_.buffManager.BuffObject.Remove((int)buff.Type);
			}
			
			hc_.buffManager.BuffObject.Add((int)buff.Type, go);
			return true;
		};
		buff.endFunc = delegate() {
			// The ContainsKey guard makes endFunc do nothing when the effect for this type has
			// already been taken out.
			if (hc_.buffManager.BuffObject.ContainsKey((int)buff.Type))
			{
				PoolManager.Instance.RecoveryObj(hc_.buffManager.BuffObject[(int)buff.Type]);//回收Effect
				hc_.buffManager.BuffObject.Remove((int)buff.Type);
			}
			
			return true;
		};

		return buff;
	}

	/// <summary>
	/// Starts the skill3 animation as soon as the buff is built. startFunc then places a slowing
	/// field that lasts 5 and reacts only to heroes of other teams.
	/// </summary>
	public static BuffBase createBuff2440(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		hc_.SetAnimation("skill3", false, TrackType.TK_Action);
		buff.startFunc = delegate()
		{
			string fxres = "effect_boss_yj_s3";
			GameObject fx = SingtonMgr.effectFactory.createEffect(fxres);
			Vector3 pos = hc_.getRPosition();
			// The field is set 3 units in front of the caster: with FaceDir -1 and the caster at x
			// 10, it lands at x 7.
			pos.x = pos.x + hc_.FaceDir * 3;
			pos.y = pos.y + 1.5f;
			fx.transform.position = pos;
			fx.name = fxres;

			ObjectController oc = SingtonMgr.objectFactory.createObject(fx, true);
			oc.Time = 5;

			PhysicsBody body = PhysicsWorld.Instance.createBody();
			body.MGameObject = fx;
			body.EventDispter = oc;
			body.GravitySacel = 0;
			// A static body with zero gravity stays where it was placed for the object's whole
			// life.
			body.IsStatic = true;
			body.Pos = new Vector2(pos.x, pos.y);

			ShapeInfo info1 = new ShapeInfo();
			info1.type = ShapeType.Rect;
			info1.isTrigger = true;
			info1.width = 3.8f;
			info1.height = 3.2f;
			info1.categoryBit = Constant.SensorBit;
			// Sensor category masked to HeroBit, so only hero bodies start or end contacts with
			// this field.
			info1.maskBit = Constant.HeroBit;
			body.createShape(info1);
			oc.MBody = body;

			oc.contactBeginFunc = delegate(ConcactInfo info)
			{
				PhysicsBody pb;
				// Either body of a contact can be this field, so the other one is taken as the
				// thing that was touched.
				if (info.Body1.Id == body.Id)
				{
					pb = info.Body2;
				}
				else
				{
					pb = info.Body1;
				}
				if (pb.MGameObject.tag == "Hero")
				{
					HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
					if(target.TeamId != hc_.TeamId)
					{
						// The speed change uses Effect as a percentage: Effect 40 gives 0.4.
						target.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.change_speed, (float)buff.Effect/100f, 5f, 0.5f), target, hc_, 1f));
						// The js_hurt value depends on the buff id: 2442 gives 70, 2443 gives 80,
						// and any other id gives 60.
						float jsval = 60f;
						if (buffData.Id == 2442)
						{
							jsval = 70f;
						}
						else if (buffData.Id == 2443)
						{
							jsval = 80f;
						}
						target.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.js_hurt, jsval, 1f), target, hc_, 0));
					}
				}
			};

			oc.contactEndFunc = delegate(ConcactInfo info)
			{
				PhysicsBody pb;
				if (info.Body1.Id == body.Id)
				{
					pb = info.Body2;
				}
				else
				{
					pb = info.Body1;
				}
				if (pb.MGameObject.tag == "Hero")
				{
					HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
					if (target.TeamId != hc_.TeamId)
					{
						// Leaving the field ends the target's change_speed buff by type. js_hurt
						// is left to run out on its own 1-unit duration.
						target.buffManager.endBuffByType((int)BuffType.change_speed);
					}
				}
			};

			return true;
		};
		buff.endFunc = delegate()
		{
			return true;
		};

		return buff;
	}

	/// <summary>
	/// Only hands a new GuangController(hc_, 0.15f) to the hero in startFunc; endFunc does nothing.
	/// </summary>
	public static BuffBase createBuff2450(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.EffectTime = 0.1f;
		buff.Time = -1;
		hc_.SetAnimation("skill2", false, TrackType.TK_Action);
		buff.startFunc = delegate ()
		{
			GuangController guangCtrl = new GuangController(hc_, 0.15f);
			hc_.guangCtrl = guangCtrl;

			return true;
		};
		buff.endFunc = delegate ()
		{
			return true;
		};
		
		return buff;
	}

	/// <summary>
	/// Fires a ring of 12 bullets from the caster's body position, spaced 30 degrees apart and
	/// starting at jd. Each bullet moves at speed 20, lives 0.5, and adds js_hurt jsVal for 2 to
	/// whatever it hits.
	/// </summary>
	public static void createBossBullet(HeroBase hc_, float dmgMult, float jsVal)
	{
		float x = hc_.MBody.Pos.x;
		float y = hc_.MBody.Pos.y;
		string res = "bullet_boss_yj";
		string ckres = "baozha_ez";
		float jd = 0;
		for (int i = 0; i < 12; i++)
		{
			float deg = jd + i * 30;

			GameObject go = SingtonMgr.bulletFactory.createBullet(res);
			go.name = res;
			go.transform.position = new Vector3(x, y, 0);
			AttackController ac = go.GetComponent<AttackController>();
			// The bullet prefab's AttackController is used as a BulletController to reach the
			// bullet settings below.
			BulletController bulletCtrl = ac as BulletController;
			bulletCtrl.setOwner(hc_);
			bulletCtrl.isSkill = true;
			bulletCtrl.ExplosionRes = ckres;
			bulletCtrl.DamageMult = dmgMult;
			bulletCtrl.StartPos = new Vector2(x, y);
			bulletCtrl.Time = 0.5f;
			// Crit is rolled for each bullet from the caster's current attributes.
			bulletCtrl.CritVal = BattleCal.calCritVal(hc_.getAttrManager());

			// The sprite rotation is set to match the flight direction. For i = 3, deg is 90, so
			// the velocity is (20·cos 90°, 20·sin 90°) = (0, 20), straight up.
			go.transform.rotation = Quaternion.Euler(new Vector3(0, 0, deg));
			float angle = Mathf.PI / 180f * deg;
			bulletCtrl.setVelocity(20 * Mathf.Cos(angle), 20 * Mathf.Sin(angle));
			bulletCtrl.addBuff(new BuffParam(BuffType.js_hurt, jsVal, 2f));
		}
	}
	
	/// <summary>
	/// Holds the caster in place for a 1-long buff. Each effect tick calls createBossBullet, and
	/// endFunc frees the caster and goes back to idle only if it is still alive.
	/// </summary>
	public static BuffBase createBuff2460(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.Time = 1f;
		buff.EffectTime = 0.2f;
		hc_.Stop = true;
		buff.Step = 1;
		hc_.SetAnimation("skill1", false, TrackType.TK_Action);
		buff.startFunc = delegate()
		{
			hc_.setMoving(false);
			
			return true;
		};
		buff.endFunc = delegate()
		{
			hc_.Stop = false;
			hc_.setMoving(false);
			if (hc_.Alive == true)
			{
				hc_.SetAnimation(hc_.animas["idleAni"], true, 0);
			}
			return true;
		};
		buff.effectFunc = delegate()
		{
			// Effect is a percentage, so 150 gives a damage multiplier of 1.5.
			float dmgVal = buffData.Effect / 100f;
			// Buff id 2461 gives js_hurt 50; any other id gives 80.
			float jsVec = buffData.Id == 2461?50:80;
			createBossBullet(hc_, dmgVal, jsVec);
		    return true;
		};

		return buff;
	}

	/// <summary>
	/// Heals the caster by Effect on each 1-unit effect tick. It also sends a CURE DmgDetail, with
	/// the caster as both source and target, so the heal can be shown.
	/// </summary>
	public static BuffBase createBuff2510(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.EffectTime = 1f;
		buff.startFunc = delegate ()
		{
			return true;
		};
		buff.endFunc = delegate ()
		{
			return true;
		};
		buff.effectFunc = delegate ()
		{
			hc_.getAttrManager().addHp(buffData.Effect);
			DmgDetail dmgd = new DmgDetail(hc_.Uid, hc_.Uid, DmgDetail.DmgType.CURE, buffData.Effect);
			dmgd.Pos = hc_.transform.position;
			dmgd.needShow = true;
			// needShow and Pos set before dispatch let HeroState listeners show the number at the
			// caster's position.
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroState, dmgd));

			return true;
		};

		return buff;
	}

	/// <summary>
	/// A dash-and-slam in steps. At creation the caster is stopped, gravity is set to zero and
	/// skill5 is locked. Going by the thresholds, step 1 lasts 0.08 of buff time, step 2 lasts
	/// 0.12, step 3 (the dash) 0.4, and step 4 0.2. At step 4 the slam area is spawned, and the
	/// buff is then left at Step 5.
	/// </summary>
	public static BuffBase createBuff2520(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.DelayTime = 1.2f;
		buff.Time = 1.6f;
		buff.Step = 1;
		hc_.Stop = true;
		hc_.setMoving(false);
		hc_.setGravitySacel(0);
		hc_.SetAnimation("skill5", false, TrackType.TK_Action);
		hc_.keepAnimation = true;
		buff.startFunc = delegate()
		{
			// startFunc pushes the caster backwards, against FaceDir, at speed 10.
			hc_.setVelocity(new Vector2(hc_.FaceDir * -10, 0));

			return true;
		};
		buff.endFunc = delegate()
		{
			hc_.Stop = false;
			hc_.keepAnimation = false;
			return true;
		};
		buff.effectFunc = delegate()
		{
			if (buff.Step == 1)
			{
				// Step 1 ends the backward push once Time drops to 1.52.
				if (((float)buff.Time <= 1.52f))
				{
					hc_.setVelocity(new Vector2(0, 0));
					buff.Step = 2;
				}
			}
			else if (buff.Step == 2)
			{
				if (((float)buff.Time <= 1.4f))
				{
					// Dash forward at 30 in FaceDir and open the hit box that goes with it.
					hc_.setVelocity(new Vector2(hc_.FaceDir * 30, 0.001f));
					buff.Step = 3;

					// A bare GameObject with no visual only carries the dash hit box.
					GameObject go = new GameObject();
					go.transform.position = new Vector2(hc_.getRPositionX() + hc_.FaceDir * 1f, hc_.getRPositionY());
					ObjectController objCtrl = SingtonMgr.objectFactory.createObject(go, false);
					objCtrl.Time = 0.4f;
					// Each update puts the box 1 unit in front of the caster's current x, so it
					// moves with the dash. Its y stays where it was spawned.
					objCtrl.updateFunc = delegate(float deltime)
					{
						Vector2 pos = objCtrl.MBody.Pos;
						pos.x = hc_.getRPositionX() + hc_.FaceDir * 1f;
						objCtrl.MBody.Pos = pos;
					};

					PhysicsBody body = PhysicsWorld.Instance.createBody();
					body.MGameObject = go;
					body.EventDispter = objCtrl;
					body.GravitySacel = 0;
					body.IsStatic = false;
					body.Pos = new Vector2(go.transform.position.x, go.transform.position.y);

					ShapeInfo info1 = new ShapeInfo();
					info1.type = ShapeType.Rect;
					info1.isTrigger = true;
					info1.width = 2f;
					info1.height = 5f;
					info1.categoryBit = Constant.SensorBit;
					info1.maskBit = Constant.HeroBit;
					body.createShape(info1);
					objCtrl.MBody = body;

					objCtrl.contactBeginFunc = delegate(ConcactInfo info)
					{
						PhysicsBody pb;
						if (info.Body1.Id == body.Id)
						{
							pb = info.Body2;
						}
						else
						{
							pb = info.Body1;
						}
						if (pb.MGameObject.tag == "Hero")
						{
							HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
							// Unlike the other callbacks, these check that GetComponent found a
							// HeroBase before using it.
							if (target != null && target.TeamId != hc_.TeamId)
							{
								GameObject go1 = new GameObject();
								// A temporary AttackController owned by the caster carries
								// DamageMult 3 into getHurt. It is destroyed right after the hit.
								AttackController ac1 = go1.AddComponent<AttackController>();
								ac1.setOwner(hc_);
								ac1.DamageMult = 3f;
								target.getHurt(ac1, (int)DmgDetail.DmgType.SKILL);
								UnityEngine.Object.Destroy(go1);
								target.setVelocityY(0);
								// rel_stop gets the caster's x velocity at the moment of contact,
								// which is 30·FaceDir while the dash lasts.
								target.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.rel_stop, hc_.getVelocity().x, 0.5f), target, hc_, 0));
								// subSkillMaxCD(1, 0.3f) runs once for each enemy hit, so hitting
								// three heroes calls it three times.
								hc_.getSkillManager().subSkillMaxCD(1, 0.3f);
							}
						}
					};

					objCtrl.contactEndFunc = delegate(ConcactInfo info)
					{
						PhysicsBody pb;
						if (info.Body1.Id == body.Id)
						{
							pb = info.Body2;
						}
						else
						{
							pb = info.Body1;
						}
						if (pb.MGameObject.tag == "Hero")
						{
							HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
							if (target != null && target.TeamId != hc_.TeamId)
							{
								// When the target leaves the dash box, its velocity is zeroed and
								// it gets move_stop with value 1 for 3.
								target.setVelocity(new Vector2(0, 0));
								target.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.move_stop, 1, 3f), target, hc_, 0));
							}
						}
					};
				}
			}
			else if (buff.Step == 3)
			{
				if ((float)buff.Time <= 1f)
				{
					// Step 3 ends the dash at Time 1: gravity goes back to 1 and the caster stops.
					hc_.setGravitySacel(1f);
					hc_.setVelocity(new Vector2(0, 0));
					hc_.setMoving(false);
					buff.Step = 4;
				}
			}
			else if (buff.Step == 4)
			{
				if ((float)buff.Time <= 0.8f)
				{
					string fxres = "effect_tg_boss";
					GameObject go = SingtonMgr.effectFactory.createEffect(fxres);
					Vector3 pos = hc_.getRPosition();
					go.transform.position = pos;
					go.name = fxres;

					ObjectController oc = SingtonMgr.objectFactory.createObject(go, true);
					// The slam area lives for whatever buff time is left, about 0.8 when it is
					// spawned.
					oc.Time = (float)buff.Time;

					PhysicsBody body = PhysicsWorld.Instance.createBody();
					body.MGameObject = go;
					body.EventDispter = oc;
					body.GravitySacel = 0;
					body.IsStatic = false;
					body.Pos = new Vector2(pos.x, pos.y - 0.5f);
					body.offsetY = -1;

					ShapeInfo info1 = new ShapeInfo();
					info1.type = ShapeType.HalfCircle;
					info1.isTrigger = true;
					info1.radius = 4.5f;
					info1.categoryBit = Constant.HitObjBit;
					// Adding the bullet bit to the mask lets bullets touch the slam area as well
					// as heroes.
					info1.maskBit = Constant.HeroBit + Constant.BulletBit;
					body.createShape(info1);
					oc.MBody = body;

					oc.contactBeginFunc = delegate(ConcactInfo info)
					{
						PhysicsBody pb;
						if (info.Body1.Id == body.Id)
						{
							pb = info.Body2;
						}
						else
						{
							pb = info.Body1;
						}
						if (pb.MGameObject.tag == "Hero")
						{
							HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
							if(target.TeamId != hc_.TeamId)
							{
								// Every enemy hero in the slam gets js_hurt 50 for 3, and then a
								// change_speed whose size depends on the buff id.
								target.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.js_hurt, 50, 3f), target, hc_, 0));
								// Ids 2522 to 2525 give 0.4, 0.45, 0.5 and 0.55. Any other id
								// gives 0.35.
								float jsval = 0.35f;
								if (buffData.Id == 2522)
								{
									jsval = 0.4f;
								}
								else if (buffData.Id == 2523)
								{
									jsval = 0.45f;
								}
								else if (buffData.Id == 2524)
								{
									jsval = 0.5f;
								}
								else if (buffData.Id == 2525)
								{
									jsval = 0.55f;
								}
								target.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.change_speed, jsval, 5f), target, hc_, 0));
							}
						}
						else if (pb.MGameObject.tag == "Bullet")
						{
							AttackController ac = pb.MGameObject.GetComponent<AttackController>();
							// Bullets from anyone other than the caster are made to explode when
							// they enter the slam.
							if (ac.Owner != hc_)
							{
								ac.OnHitExplode();
							}
						}
					};

					oc.contactEndFunc = delegate(ConcactInfo info)
					{
						PhysicsBody pb;
						if (info.Body1.Id == body.Id)
						{
							pb = info.Body2;
						}
						else
						{
							pb = info.Body1;
						}
						if (pb.MGameObject.tag == "Hero")
						{
							HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
							if(target.TeamId != hc_.TeamId)
							{
								// Leaving the slam ends both debuffs by type straight away,
								// without waiting for their own durations.
								target.buffManager.endBuffByType((int)BuffType.js_hurt);
								target.buffManager.endBuffByType((int)BuffType.change_speed);
							}
						}
					};
					// No branch handles Step 5, so effectFunc does nothing for the rest of the
					// buff.
					buff.Step = 5;
				}
			}

			return true;
		};

		return buff;
	}

	/// <summary>
	/// Long-lived buff with a 1-unit effect tick. startFunc asks the game manager to prepare a copy
	/// of the boss 3 units above the caster.
	/// </summary>
	public static BuffBase createBuff2530(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buffBase = new BuffBase(buffData);
		buffBase.Time = 1000f;
		buffBase.EffectTime = 1f;
		buffBase.startFunc = delegate()
		{
			Vector3 flamePos = new Vector3(hc_.getPositionX(), hc_.getPositionY() + 3f, 0);
			SingtonMgr.gameManager.preCreateJunTuanBossCopy(hc_.bossId, flamePos);
			
			return true;
		};
		buffBase.endFunc = delegate()
		{
			return true;
		};
		buffBase.effectFunc = delegate()
		{
			// Each live copy boss within 4 units of the caster adds its own gold_mult (value 1,
			// duration 2) to the caster on each tick. Two copies in range add two buffs.
			foreach (HeroController temp in HeroManger.Instance.heroMaps.Values)
			{
				if (temp.isCopyBoss && temp.Alive)
				{
					Vector2 tempPos = temp.getRPosition();
					// Straight-line distance from the caster's body to the copy: an offset of (2,
					// 3) gives about 3.61 and counts, while (3, 4) gives 5 and does not.
					float dis = Mathf.Sqrt(Mathf.Pow(hc_.MBody.Pos.x - tempPos.x, 2) + Mathf.Pow(hc_.MBody.Pos.y - tempPos.y, 2));
					if (dis <= 4)
					{
						hc_.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.gold_mult, 1, 2), hc_, hc_, 0));
					}
				}
			}

			return true;
		};

		return buffBase;
	}

	/// <summary>
	/// After a 2-unit delay, a 0.2-long invisible circle of radius 6 is centred on the caster and
	/// hits each enemy hero that enters it once.
	/// </summary>
	public static BuffBase createBuff2540(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.Time = 0.2f;
		buff.DelayTime = 2f;
		hc_.Stop = true;
		hc_.SetAnimation("skill3", false, TrackType.TK_Action);
		hc_.keepAnimation = true;
		hc_.setMoving(false);
		buff.Step = 1;
		buff.startFunc = delegate()
		{
			GameObject go = new GameObject();
			Vector3 pos = hc_.getRPosition();
			go.transform.position = pos;
			ObjectController objCtrl = SingtonMgr.objectFactory.createObject(go, false);
			objCtrl.Time = 0.2f;

			PhysicsBody body = PhysicsWorld.Instance.createBody();
			body.MGameObject = go;
			body.EventDispter = objCtrl;
			body.GravitySacel = 0;
			body.IsStatic = false;
			// The body is set 0.5 below the caster's position, and offsetY -1 is passed on to the
			// physics body.
			body.Pos = new Vector2(pos.x, pos.y - 0.5f);
			body.offsetY = -1;

			ShapeInfo info1 = new ShapeInfo();
			info1.type = ShapeType.Circle;
			info1.isTrigger = true;
			info1.radius = 6f;
			info1.categoryBit = Constant.SensorBit;
			info1.maskBit = Constant.HeroBit;
			body.createShape(info1);
			objCtrl.MBody = body;

			objCtrl.contactBeginFunc = delegate(ConcactInfo info)
			{
				PhysicsBody pb;
				if (info.Body1.Id == body.Id)
				{
					pb = info.Body2;
				}
				else
				{
					pb = info.Body1;
				}
				if (pb.MGameObject.tag == "Hero")
				{
					HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
					if(target.TeamId != hc_.TeamId)
					{
						GameObject go1 = new GameObject();
						AttackController ac1 = go1.AddComponent<AttackController>();
						ac1.setOwner(hc_);
						// Damage multiplier is Effect as a percentage, e.g. Effect 250 gives 2.5; this
						// shape hits every enemy hero in the 6-unit radius.
						ac1.DamageMult = buffData.Effect / 100f;
						target.getHurt(ac1, (int)DmgDetail.DmgType.SKILL);
						UnityEngine.Object.Destroy(go1);
					}
				}
			};

			return true;
		};
		// endFunc gives back movement and animation control, which were taken away when the buff
		// was built.
		buff.endFunc = delegate()
		{
			hc_.Stop = false;
			hc_.keepAnimation = false;
			return true;
		};

		return buff;
	}

	/// <summary>
	/// A rise-and-fall skill. After a 2-unit delay, startFunc places three effects at the AI
	/// target, or at the caster if there is no target: one centred and two 3 units to either side.
	/// They rise at speed 3. At Time 1.5 effectFunc turns them into falling effects, and endFunc
	/// forces them all to expire.
	/// </summary>
	public static BuffBase createBuff2550(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.Time = 3f;
		buff.DelayTime = 2f;
		hc_.Stop = true;
		hc_.SetAnimation("skill2", false, TrackType.TK_Action);
		hc_.keepAnimation = true;
		hc_.setMoving(false);
		buff.Step = 0;
		buff.startFunc = delegate()
		{
			hc_.Stop = false;
			hc_.keepAnimation = false;
			float jlx = hc_.MBody.Pos.x;
			float jly = hc_.MBody.Pos.y;
			// Uses the AI's current target position when it has one, so the centre effect lands on
			// that target.
			if (null != hc_.ai.targetMonster)
			{
				jlx = hc_.ai.targetMonster.getPositionX();
				jly = hc_.ai.targetMonster.getPositionY();
			}

			for (int i = 0; i < 3; i++)
			{
				string fxres = "effect_lj_up_boss";
				bool isFollow = true;
				GameObject go = SingtonMgr.effectFactory.createEffect(fxres);
				go.name = fxres;
				go.transform.parent = hc_.rotateNode;
				go.transform.localPosition = new Vector3(0, 0, 0);
				ObjectController objCtrl = SingtonMgr.objectFactory.createObject(go, isFollow);
				// The objects live 0.2 longer than the buff, so endFunc normally removes them
				// before they expire on their own.
				objCtrl.Time = (float)buff.Time + 0.2f;

				PhysicsBody body = PhysicsWorld.Instance.createBody();
				body.MGameObject = go;
				body.EventDispter = objCtrl;
				body.GravitySacel = 0;
				body.IsStatic = false;
				Vector2 pos1 = new Vector2(jlx, jly);
				if (i == 1)
				{
					pos1.x = pos1.x - 3;
				}
				else if (i == 2)
				{
					pos1.x = pos1.x + 3;
				}
				body.Pos = pos1;
				objCtrl.MBody = body;
				objCtrl.setVelocityY(3);
				// Only the centre object, i = 0, gets a hit box, sized from the caster's body: 4.5
				// times bodyW wide and 1.25 times bodyH tall.
				if (i == 0)
				{
					ShapeInfo info1 = new ShapeInfo();
					info1.type = ShapeType.Rect;
					info1.isTrigger = true;
					info1.width = hc_.bodyW * 4.5f;
					info1.height = hc_.bodyH * 1.25f;
					info1.categoryBit = Constant.PropBit;
					info1.maskBit = Constant.HeroBit;
					body.createShape(info1);

					objCtrl.contactBeginFunc = delegate(ConcactInfo info)
					{
						PhysicsBody pb;
						if (info.Body1.Id == body.Id)
						{
							pb = info.Body2;
						}
						else
						{
							pb = info.Body1;
						}
						if (pb.MGameObject.tag == "Hero")
						{
							HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
							if(target.TeamId != hc_.TeamId)
							{
								// Entering the box applies change_speed at Effect percent, so
								// Effect 50 gives 0.5.
								target.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(BuffType.change_speed, (float)buffData.Effect / 100f, 5f, 0.1f), target, hc_, 1f));
							}
						}
					};

					objCtrl.contactEndFunc = delegate(ConcactInfo info)
					{
						PhysicsBody pb;
						if (info.Body1.Id == body.Id)
						{
							pb = info.Body2;
						}
						else
						{
							pb = info.Body1;
						}
						if (pb.MGameObject.tag == "Hero")
						{
							HeroBase target = pb.MGameObject.GetComponent<HeroBase>();
							// The exit check looks at heroType 1, not team, when it removes
							// change_speed.
							if (target.heroType == 1)
							{
								target.buffManager.endBuffByType((int)BuffType.change_speed);
							}
						}
					};
				}

				// Objects are stored on the hero so effectFunc and endFunc can reach them later.
				hc_.skillObjCtrls.Add(objCtrl);
			}
			
			return true;
		};
		buff.endFunc = delegate()
		{
			if ((null != hc_.skillObjCtrls) && (hc_.skillObjCtrls.Count > 0))
			{
				// Setting Time to 0 and calling mUpdate once makes each object expire now instead
				// of waiting for its timer.
				for (int i = hc_.skillObjCtrls.Count - 1; i >= 0; i--)
				{
					hc_.skillObjCtrls[i].Time = 0;
					hc_.skillObjCtrls[i].mUpdate(1f);
				}
			}
			hc_.skillObjCtrls.Clear();
			return true;
		};
		buff.effectFunc = delegate()
		{
			if (buff.Step == 0)
			{
				// Step 0 waits for Time to drop to 1.5, then swaps every stored object to the
				// falling effect.
				if ((float)buff.Time <= 1.5f)
				{
					if ((null != hc_.skillObjCtrls) && (hc_.skillObjCtrls.Count > 0))
					{
						for (int i = hc_.skillObjCtrls.Count - 1; i >= 0; i--)
						{
							// The old visual is recycled. The new one is set on both the physics
							// body and the controller so callbacks and movement use the same
							// object.
							hc_.skillObjCtrls[i].recycleGameObject();

							string fxres = "effect_lj_down_boss";
							GameObject go = SingtonMgr.effectFactory.createEffect(fxres);
							go.transform.parent = hc_.rotateNode;
							go.transform.localPosition = new Vector3(0, 0, 0);
							go.name = fxres;
							hc_.skillObjCtrls[i].MBody.MGameObject = go;
							hc_.skillObjCtrls[i].setGameObject(go);

							// Vertical velocity flips from 3 to -3, so the effects come back down.
							hc_.skillObjCtrls[i].setVelocityY(-3);
						}
					}
					buff.Step = 1;
					// Time is set back to exactly 1.5, so the falling phase always lasts 1.5
					// however late the tick came.
					buff.Time = 1.5f;
				}
			}
			else if (buff.Step == 1)
			{
				// Step 1 just moves to Step 2, which has no branch, so effectFunc does nothing
				// after that.
				buff.Step = 2;
			}

			return true;
		};

		return buff;
	}

    /// <summary>
    /// Fires one bullet that does not get destroyed on hit, 0.8 above the caster's body. It moves
    /// at 24 in FaceDir, lives for 1, and its PerDamage is Effect percent (Effect 120 gives 1.2).
    /// </summary>
    public static void createBossJianqi(HeroBase hc_, BuffBaseVo buffData)
    {
		float x = hc_.MBody.Pos.x;
		float y = hc_.MBody.Pos.y + 0.8f;
        string res = "bullet_ez_skill_boss";

        GameObject go = SingtonMgr.bulletFactory.createBullet(res);
        go.name = res;
        go.transform.position = new Vector3(x, y, 0);
        AttackController ac = go.GetComponent<AttackController>();
        BulletController bulletCtrl = ac as BulletController;
        bulletCtrl.isSkill = true;
        bulletCtrl.HitDestory = false;
        bulletCtrl.setOwner(hc_);
        bulletCtrl.PerDamage = buffData.Effect / 100f;
		bulletCtrl.setVelocity(24 * hc_.FaceDir, 0);
        ac.CritVal = BattleCal.calCritVal(hc_.getAttrManager());

        Vector3 vScale = go.transform.localScale;
        vScale.x = 5;
        vScale.y = 5;
        // The sprite is scaled by 5 and mirrored on x when FaceDir is -1, so it faces the way it
        // flies.
        if (hc_.FaceDir == -1)
        {
            vScale.x = -5;
        }
        go.transform.localScale = vScale;
        bulletCtrl.StartPos = new Vector2(x, y);
        bulletCtrl.Time = 1f;
    }

	/// <summary>
	/// After a 2-unit delay and with the caster locked in place, three bullets are fired in a
	/// 0.6-long buff.
	/// </summary>
	public static BuffBase createBuff2560(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buff = new BuffBase(buffData);
		buff.Time = 0.6f;
		buff.DelayTime = 2f;
		buff.EffectTime = 0.1f;
		hc_.Stop = true;
		hc_.SetAnimation("skill1", false, TrackType.TK_Action);
		hc_.keepAnimation = true;
		hc_.setMoving(false);
		buff.Step = 1;
		buff.startFunc = delegate ()
		{
			return true;
		};
		buff.endFunc = delegate ()
		{
			hc_.Stop = false;
			hc_.keepAnimation = false;
			return true;
		};
		buff.effectFunc = delegate ()
		{
			// Fires at Time 0.5, 0.35 and 0.2, 0.15 apart. The else-if chain lets at most one
			// bullet go per tick, and each step fires only once.
			if ((buff.Step == 1) && (((float)buff.Time <= 0.5f)))
			{
				createBossJianqi(hc_, buffData);
				buff.Step = 2;
			}
			else if ((buff.Step == 2) && (((float)buff.Time <= 0.35f)))
			{
				createBossJianqi(hc_, buffData);
				buff.Step = 3;
			}
			else if ((buff.Step == 3) && (((float)buff.Time <= 0.2f)))
			{
				createBossJianqi(hc_, buffData);
				buff.Step = 4;
			}

			return true;
		};

		return buff;
	}
}
