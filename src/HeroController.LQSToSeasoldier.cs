/*
 * Builds the physics-driven skill objects for several hero kits. Each method picks an effect
 * prefab by skin id, wraps it in an ObjectController with a lifetime, and attaches a trigger
 * PhysicsBody whose category and mask bits decide what it can touch. It then installs update and
 * contact delegates as closures over the caster and its locals, and a delegate ends the object by
 * setting Time to 0. Damage is dealt through a short-lived GameObject carrying an AttackController
 * owned by this hero, which is passed to getHurt or a durative setter and then destroyed. Tuning
 * values come from BaseData.SubBuffBaseMap, where most Effect fields are divided by 100 to give
 * fractions or world units.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class HeroController : HeroBase, IPhysicsEvent
{
	/// <summary>
	/// Spawns a projectile that turns toward this hero every frame. It ends when it touches this
	/// hero (same Uid) or an enemy HitObj, or when the hero dies or hides. Only index 1 damages
	/// enemy heroes, towers and ores; index 2 only picks the water effect, so it passes through
	/// targets without dealing damage.
	/// </summary>
	public void createLQSDoubleLongFlyBack(int index, Vector2 pos, float hurtPer = 0f)
	{
		// Declared outside the delegate so the update closure can rewrite them each frame.
		Vector2 vecPos;
		float curAngel;
		string effectName = "effect_huolong139";
		if (this.skinId == 144)
		{
			effectName = "effect_huolong144";
		}
		else if (this.skinId == 168)
		{
			effectName = "effect_huolong168";
		}
		// Index 2 overrides the skin choice above with the matching water variant; any other index
		// keeps the fire variant.
		if (index == 2)
		{
			effectName = "effect_shuilong139";
			if (this.skinId == 144)
			{
				effectName = "effect_shuilong144";
			}
			else if (this.skinId == 168)
			{
				effectName = "effect_shuilong168";
			}
		}
		GameObject atkObj = SingtonMgr.effectFactory.createEffect(effectName);
		// The scale is set to positive values here; the update later takes their absolute values,
		// so only the sign of y ever changes.
		Vector3 localScale = atkObj.transform.localScale;
		localScale.x = 4.5f;
		localScale.y = 5f;
		atkObj.transform.localScale = localScale;
		atkObj.transform.position = pos;
		ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj, true);
		// Hard cap of 3 seconds on the flight.
		atkObjCtrl.Time = 3f;
		PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
		atkBody.MGameObject = atkObj;
		atkBody.EventDispter = atkObjCtrl;
		atkBody.GravitySacel = 0f;
		atkBody.IsStatic = false;
		atkBody.Pos = atkObj.transform.position;
		ShapeInfo atkBodyShapInfo = new ShapeInfo();
		atkBodyShapInfo.type = ShapeType.Circle;
		atkBodyShapInfo.isTrigger = true;
		atkBodyShapInfo.radius = 0.6f;
		atkBodyShapInfo.categoryBit = Constant.BulletBit;
		// Adding the bit constants combines them like an OR as long as each is a distinct single
		// bit.
		atkBodyShapInfo.maskBit = (Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit);
		atkBody.createShape(atkBodyShapInfo);
		atkObjCtrl.MBody = atkBody;
		atkObjCtrl.updateFunc = delegate(float time)
		{
			// The bare "this" test is Unity's destroyed-object check, so a destroyed hero also
			// ends the projectile.
			if (this && Alive && !Hide)
			{
				Vector2 heroPos = getRPosition();
				vecPos = atkBody.Pos;
				// The vector points from the projectile to the hero, so velocity along it homes
				// in.
				Vector2 vecDirection = heroPos - vecPos;
				// Vector2.Angle is unsigned (0 to 180), so the sign is restored below: a hero
				// directly below gives 90, which is flipped to -90.
				float angel = Vector2.Angle(vecDirection, Vector2.right);
				if (heroPos.y < atkBody.Pos.y)
				{
					angel = 0f - angel;
				}
				curAngel = angel;
				// 0.017453292 is pi/180, converting degrees to radians; for example, -90 becomes
				// about -1.5708.
				float radio = 0.017453292f * curAngel;
				atkObj.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, curAngel));
				// Speed is Effect/100 along the heading, so an Effect of 800 at -90 degrees gives
				// a velocity of (0, -8).
				Vector2 velocity = new Vector2((float)(int)BaseData.SubBuffBaseMap[128][112807].Effect / 100f * Mathf.Cos(radio), (float)(int)BaseData.SubBuffBaseMap[128][112807].Effect / 100f * Mathf.Sin(radio));
				atkObjCtrl.setVelocity(velocity);
				localScale = atkObj.transform.localScale;
				localScale.x = Mathf.Abs(localScale.x);
				localScale.y = Mathf.Abs(localScale.y);
				// When moving left (x of 0 or less), the rotation is past 90 degrees and would
				// draw the sprite upside down, so y is mirrored back.
				if (!((double)velocity.x > 0.0))
				{
					localScale.y = 0f - localScale.y;
				}
				atkObj.transform.localScale = localScale;
			}
			else
			{
				atkObjCtrl.Time = 0f;
			}
		};
		atkObjCtrl.contactBeginFunc = delegate(ConcactInfo info)
		{
			// Which body is Body1 is not fixed, so the one that isn't this projectile is picked by
			// Id.
			PhysicsBody otherBody = (info.Body1.Id != atkBody.Id) ? info.Body1 : info.Body2;
			if ((bool)otherBody.MGameObject)
			{
				GameObject attackObj = new GameObject();
				AttackController attackController = attackObj.AddComponent<AttackController>();
				attackController.setOwner(this);
				attackController.isSkill = true;
				// RealDamage mixes two stored hero values with table percentages: 200 recovered
				// blood at 40% plus 100 suck damage at 50% gives 80 + 50 = 130.
				attackController.RealDamage = (float)LQSRecoveryBloodNum * (float)(int)BaseData.SubBuffBaseMap[127][112703].Effect / 100f + (float)LQSSuckSkillDamageNum * (float)(int)BaseData.SubBuffBaseMap[127][112704].Effect / 100f;
				if (otherBody.MGameObject.CompareTag("Hero"))
				{
					HeroBase hero = otherBody.MGameObject.GetComponent<HeroBase>();
					// Enemies are hurt only for index 1; a teammate who is not the caster is
					// ignored.
					if (TeamId != hero.TeamId)
					{
						if (index == 1)
						{
							hero.getHurt(attackController);
						}
					}
					else if (hero.Uid == Uid)
					{
						// Reaching the caster itself ends the return flight.
						atkObjCtrl.Time = 0f;
					}
				}
				else if (otherBody.MGameObject.CompareTag("Tower"))
				{
					Tower tower = otherBody.MGameObject.GetComponent<Tower>();
					if (tower != null && tower.TeamId != TeamId && index == 1)
					{
						tower.getHurt(attackController);
					}
				}
				else if (otherBody.MGameObject.CompareTag("Ore"))
				{
					Ore ore = otherBody.MGameObject.GetComponent<Ore>();
					if (ore != null && ore.TeamId != TeamId && index == 1)
					{
						ore.getHurt(attackController);
					}
				}
				else if (otherBody.MGameObject.CompareTag("HitObj"))
				{
					ObjectController hitObjCtrl = otherBody.MObjectController;
					if (hitObjCtrl != null && hitObjCtrl.Owner != null && hitObjCtrl.Owner.TeamId != TeamId)
					{
						// An enemy-owned hit object stops the projectile without damaging it.
						atkObjCtrl.Time = 0f;
					}
				}
				// The carrier object is only needed for the getHurt calls above.
				UnityEngine.Object.Destroy(attackObj);
			}
		};
	}

	public void onLQSDead()
	{
		UseSkillStep = 0;
	}

	private void LXSNormalAtkEnemy(HeroController beAttackor)
	{
		// Adds 12 charge per normal hit, capped at 100, so 95 becomes 100.
		diannengVal = Mathf.Min(diannengVal + 12, 100);
		updateDiannengBar();
		// The buff is added only while LXSLinkFriend is set and the target is alive with a live
		// buffManager.
		if (beAttackor != null && beAttackor.Alive && beAttackor.buffManager && LXSLinkFriend)
		{
			beAttackor.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10008, 15f, 1f), beAttackor, this));
		}
	}

	/// <summary>
	/// Creates a circular aura with radius 3.5 that follows this hero until its table lifetime runs
	/// out or the hero dies. Enemy heroes inside it carry a blood-loss buff, and enemy towers and
	/// ores receive a durative attack while they overlap it.
	/// </summary>
	public void createLvBuFireArea()
	{
		string effectName = "effect_lxb_huoAreaSelf";
		if (this.skinId == 180)
		{
			effectName = "effect_lxb_huoAreaSelf180";
		}
		GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
		effectObj.transform.position = getRPosition();
		ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(effectObj, true);
		// Lifetime is the Time field of table entry 111304.
		atkObjCtrl.Time = BaseData.SubBuffBaseMap[113][111304].Time;
		PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
		atkBody.Pos = getRPosition();
		atkBody.GravitySacel = 0f;
		atkBody.EventDispter = atkObjCtrl;
		atkBody.MGameObject = effectObj;
		ShapeInfo atkBodyShapInfo = new ShapeInfo();
		atkBodyShapInfo.type = ShapeType.Circle;
		atkBodyShapInfo.radius = 3.5f;
		atkBodyShapInfo.isTrigger = true;
		atkBodyShapInfo.categoryBit = Constant.PropBit;
		atkBodyShapInfo.maskBit = Constant.HeroBit;
		atkBody.createShape(atkBodyShapInfo);
		atkObjCtrl.MBody = atkBody;
		atkObjCtrl.updateFunc = delegate(float time)
		{
			// Recentres on the hero each frame, raised by 2.1, since the body is not parented to
			// the hero.
			atkBody.Pos = new Vector2(getRPositionX(), getRPositionY() + 2.1f);
			if (!Alive)
			{
				atkObjCtrl.Time = 0f;
			}
		};
		atkObjCtrl.contactBeginFunc = delegate(ConcactInfo info)
		{
			PhysicsBody otherBody = (info.Body1.Id != atkBody.Id) ? info.Body1 : info.Body2;
			if (!(otherBody.MGameObject == null))
			{
				if (otherBody.MGameObject.CompareTag("Hero"))
				{
					HeroBase hero = otherBody.MGameObject.GetComponent<HeroBase>();
					if (hero.TeamId != TeamId)
					{
						// Parameters are Effect/100 as the fraction, the 111304 Time, and the
						// 111305 Time as a third value.
						hero.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodBuff(new BuffParam(111304, (float)BaseData.SubBuffBaseMap[113][111304].Effect / 100f, (float)BaseData.SubBuffBaseMap[113][111304].Time, (float)BaseData.SubBuffBaseMap[113][111305].Time), hero, this));
					}
				}
				else if (otherBody.MGameObject.CompareTag("Tower"))
				{
					Tower tower = otherBody.MGameObject.GetComponent<Tower>();
					if (tower.TeamId != TeamId)
					{
						// getHurtNum counts overlapping areas: only the first entry, while the
						// counter is 0, installs the durative attack; later entries only raise the
						// counter.
						if (tower.getHurtNum == 0f)
						{
							GameObject towerAttackObj = new GameObject();
							AttackController attackController = towerAttackObj.AddComponent<AttackController>();
							attackController.DamageMult = (float)BaseData.SubBuffBaseMap[113][111304].Effect / 100f;
							attackController.setOwner(this);
							attackController.isSkill = true;
							// Uses DamageMult from the table rather than a fixed damage, with the
							// 111305 Time passed to the durative setter.
							tower.SetDurativeAttackCtrl(attackController, BaseData.SubBuffBaseMap[113][111305].Time);
						}
						tower.getHurtNum++;
					}
				}
				else if (otherBody.MGameObject.CompareTag("Ore"))
				{
					Ore ore = otherBody.MGameObject.GetComponent<Ore>();
					if (ore.TeamId != TeamId)
					{
						if (ore.getHurtNum == 0f)
						{
							GameObject oreAttackObj = new GameObject();
							AttackController oreAttackController = oreAttackObj.AddComponent<AttackController>();
							oreAttackController.DamageMult = (float)BaseData.SubBuffBaseMap[113][111304].Effect / 100f;
							oreAttackController.setOwner(this);
							oreAttackController.isSkill = true;
							ore.SetDurativeAttackCtrl(oreAttackController, BaseData.SubBuffBaseMap[113][111305].Time);
						}
						ore.getHurtNum++;
					}
				}
			}
		};
		atkObjCtrl.contactEndFunc = delegate(ConcactInfo info)
		{
			PhysicsBody otherBody = (info.Body1.Id != atkBody.Id) ? info.Body1 : info.Body2;
			if (!(otherBody.MGameObject == null))
			{
				if (otherBody.MGameObject.CompareTag("Hero"))
				{
					HeroBase hero = otherBody.MGameObject.GetComponent<HeroBase>();
					if (hero.TeamId != TeamId)
					{
						// Leaving the area ends the buff by its type id.
						hero.buffManager.endBuffByType(111304);
					}
				}
				else if (otherBody.MGameObject.CompareTag("Tower"))
				{
					Tower tower = otherBody.MGameObject.GetComponent<Tower>();
					if (tower.TeamId != TeamId)
					{
						// Exit removes the durative attack outright.
						tower.RemoveDurativeAttackCtrl();
					}
				}
				else if (otherBody.MGameObject.CompareTag("Ore"))
				{
					Ore ore = otherBody.MGameObject.GetComponent<Ore>();
					if (ore.TeamId != TeamId)
					{
						ore.RemoveDurativeAttackCtrl();
					}
				}
			}
		};
	}

	/// <summary>
	/// Each call refreshes two self buffs. If the aura is already running, it sets that
	/// controller's LifeTime to 0 and returns instead of spawning a second aura.
	/// </summary>
	public void createMonkBeSkill()
	{
		buffManager.addBuff(CommonSkillFactory.createCommonSubDamagePerBuff(new BuffParam(115101, (float)BaseData.SubBuffBaseMap[151][115101].Effect / 100f, (float)BaseData.SubBuffBaseMap[151][115101].Time), this, this));
		buffManager.addBuff(CommonSkillFactory.createCommonSubCritDamagePerBuff(new BuffParam(115102, (float)BaseData.SubBuffBaseMap[151][115102].Effect / 100f, (float)BaseData.SubBuffBaseMap[151][115102].Time), this, this));
		if (monkBeSkillObjectController != null)
		{
			monkBeSkillObjectController.LifeTime = 0f;
			return;
		}
		string effectName = "Effect_monkBeSkill169";
		if (skinId == 172)
		{
			effectName = "Effect_monkBeSkill172";
		}
		else if (skinId == 231)
		{
			effectName = "Effect_monkBeSkill231";
		}
		GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
		// Parented to the hero so it moves with the hero without an update delegate.
		effectObj.transform.parent = base.transform;
		effectObj.transform.localPosition = Vector3.zero;
		if (skinId == 231)
		{
			effectObj.transform.localPosition = new Vector3(0f, 0.5f, 0f);
		}
		ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(effectObj, true);
		atkObjCtrl.UpdateEffectTime = 0.5f;
		// Lifetime is the table Time plus one 0.5 second UpdateEffectTime interval.
		atkObjCtrl.Time = (float)BaseData.SubBuffBaseMap[151][115104].Time + atkObjCtrl.UpdateEffectTime;
		// Each tick builds one AttackController and reuses it for every enemy hero, tower and ore
		// within Effect/100 of 115103; for example, 350 gives a range of 3.5.
		atkObjCtrl.updateByTimeFunc = delegate
		{
			GameObject attackObj = new GameObject();
			AttackController attackController = attackObj.AddComponent<AttackController>();
			attackController.isSkill = true;
			attackController.DamageMult = (float)BaseData.SubBuffBaseMap[151][115104].Effect / 100f;
			attackController.setOwner(this);
			List<HeroBase> badHeroArrInnerDis = SingtonMgr.gameManager.getBadHeroArrInnerDis(this, (float)BaseData.SubBuffBaseMap[151][115103].Effect / 100f);
			for (int i = 0; i < badHeroArrInnerDis.Count; i++)
			{
				badHeroArrInnerDis[i].getHurt(attackController);
			}
			List<Tower> badTowerArrInnerDis = SingtonMgr.gameManager.getBadTowerArrInnerDis(this, (float)BaseData.SubBuffBaseMap[151][115103].Effect / 100f);
			for (int j = 0; j < badTowerArrInnerDis.Count; j++)
			{
				badTowerArrInnerDis[j].getHurt(attackController);
			}
			List<Ore> badOreArrInnerDis = SingtonMgr.gameManager.getBadOreArrInnerDis(this, (float)BaseData.SubBuffBaseMap[151][115103].Effect / 100f);
			for (int k = 0; k < badOreArrInnerDis.Count; k++)
			{
				badOreArrInnerDis[k].getHurt(attackController);
			}
			UnityEngine.Object.Destroy(attackObj);
		};
		atkObjCtrl.endFunc = delegate
		{
			// Clearing the field lets the next call spawn a fresh aura.
			monkBeSkillObjectController = null;
		};
		// Stored last so the duplicate check above finds the running aura.
		monkBeSkillObjectController = atkObjCtrl;
	}

	/// <summary>
	/// Puts two debuffs on this hero with attackHero as their source. It then attaches a rectangle
	/// sensor that follows this hero and passes the infection on to attackHero's enemies that don't
	/// already carry buff 113399.
	/// </summary>
	public void createSHDSInfect(HeroController attackHero)
	{
		// Without an attacker there is no source or team to compare against, so nothing happens.
		if (attackHero == null)
		{
			return;
		}
		this.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodPerBuff(new BuffParam(113302, (float)BaseData.SubBuffBaseMap[133][113302].Effect / 100f, (float)BaseData.SubBuffBaseMap[133][113302].Time), this, attackHero));
		this.buffManager.addBuff(CommonSkillFactory.createCommonSubRecoveryHpBuff(new BuffParam(113305, (float)BaseData.SubBuffBaseMap[133][113305].Effect / 100f, (float)BaseData.SubBuffBaseMap[133][113305].Time), this, attackHero, 1));
		string effectName = "Effect_infect_SHDS146";
		// The skin is read from the attacker, not from this hero.
		if (attackHero.SkinId == 148)
		{
			effectName = "Effect_infect_SHDS148";
		}
		else if (attackHero.SkinId == 191)
		{
			effectName = "Effect_infect_SHDS191";
		}
		GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
		ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(effectObj, true);
		// The sensor lasts as long as the 113302 blood debuff.
		atkObjCtrl.Time = BaseData.SubBuffBaseMap[133][113302].Time;
		PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
		atkBody.MGameObject = effectObj;
		atkBody.EventDispter = atkObjCtrl;
		atkBody.GravitySacel = 0f;
		atkBody.Pos = getRPosition();
		ShapeInfo atkBodyShapInfo = new ShapeInfo();
		atkBodyShapInfo.type = ShapeType.Rect;
		atkBodyShapInfo.height = 1f;
		// Width is Effect/100 world units, so 300 gives a rectangle 3 units wide and 1 unit high.
		atkBodyShapInfo.width = (float)BaseData.SubBuffBaseMap[133][113304].Effect / 100f;
		atkBodyShapInfo.isTrigger = true;
		atkBodyShapInfo.categoryBit = Constant.BulletBit;
		atkBodyShapInfo.maskBit = Constant.HeroBit;
		atkBody.createShape(atkBodyShapInfo);
		atkObjCtrl.MBody = atkBody;
		atkObjCtrl.updateFunc = delegate
		{
			atkBody.Pos = getRPosition();
		};
		atkObjCtrl.contactBeginFunc = delegate(ConcactInfo info)
		{
			PhysicsBody otherBody = (info.Body1.Id != atkBody.Id) ? info.Body1 : info.Body2;
			if ((bool)otherBody.MGameObject && otherBody.MGameObject.CompareTag("Hero"))
			{
				HeroBase hero = otherBody.MGameObject.GetComponent<HeroBase>();
				// Skips teammates of the attacker and heroes already carrying 113399.
				if (hero != null && attackHero.TeamId != hero.TeamId && hero.buffManager.getBuffBase(113399) == null)
				{
					// The infect buff is added on the next frame through nexFrameFunc rather than
					// inside the contact callback.
					atkObjCtrl.BNextFrameFunc = true;
					atkObjCtrl.nexFrameFunc = delegate
					{
						hero.buffManager.addBuff(SHDSSkillFactory.createSHDSInfectBuff(new BuffParam(), hero, attackHero));
					};
				}
			}
		};
	}

	/// <summary>
	/// Fires a needle at the given angle on the facing side. It damages the first enemy hero it
	/// reaches, more the farther it has flown, and then infects that hero.
	/// </summary>
	public void createSHDSPoisonNeedle(float degree)
	{
		string effectName = "skillBullet_shds146";
		if (SkinId == 148)
		{
			effectName = "skillBullet_shds148";
		}
		else if (SkinId == 191)
		{
			effectName = "skillBullet_shds191";
		}
		GameObject atkObj = SingtonMgr.effectFactory.createEffect(effectName);
		// The angle is multiplied by faceDir and the x scale is set to faceDir, which mirrors the
		// needle for a left-facing hero.
		atkObj.transform.localRotation = Quaternion.Euler(0f, 0f, (float)faceDir * degree);
		atkObj.transform.localScale = new Vector3(faceDir, 1f, 1f);
		ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(atkObj, true);
		atkObjCtrl.Owner = this;
		atkObjCtrl.Time = BaseData.SubBuffBaseMap[133][113303].Time;
		PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
		atkBody.MGameObject = atkObj;
		atkBody.EventDispter = atkObjCtrl;
		atkBody.GravitySacel = 0f;
		atkBody.Pos = getRPosition();
		// The start point is captured so the distance flown can be measured at the moment of
		// impact.
		Vector3 startPos = base.transform.position;
		ShapeInfo atkBodyShapInfo = new ShapeInfo();
		atkBodyShapInfo.type = ShapeType.Circle;
		atkBodyShapInfo.isTrigger = true;
		atkBodyShapInfo.radius = 0.5f;
		atkBodyShapInfo.categoryBit = Constant.BulletBit;
		atkBodyShapInfo.maskBit = (Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit);
		atkBody.createShape(atkBodyShapInfo);
		atkObjCtrl.MBody = atkBody;
		atkObjCtrl.contactBeginFunc = delegate(ConcactInfo info)
		{
			PhysicsBody otherBody = (info.Body1.Id != atkBody.Id) ? info.Body1 : info.Body2;
			if ((bool)otherBody.MGameObject)
			{
				if (otherBody.MGameObject.CompareTag("Hero"))
				{
					HeroBase hero = otherBody.MGameObject.GetComponent<HeroBase>();
					if (hero != null && TeamId != hero.TeamId)
					{
						// Distance flown is scaled by 100, so 3 units becomes 300.
						float distance = Mathf.Sqrt(Mathf.Pow(atkObj.transform.position.x - startPos.x, 2f) + Mathf.Pow(atkObj.transform.position.y - startPos.y, 2f)) * 100f;
						GameObject attackObj = new GameObject();
						AttackController attackController = attackObj.AddComponent<AttackController>();
						attackController.setOwner(this);
						attackController.isSkill = true;
						// Damage is floored from twice the sum of the three damage stats plus
						// distance times Effect: a sum of 50, 300 distance and an Effect of 2
						// gives 100 + 600 = 700.
						attackController.Damage = Mathf.Floor((float)(2 * ((int)getAttrManager().Damage + (int)getAttrManager().AdDamage + (int)getAttrManager().ApDamage)) + distance * (float)BaseData.SubBuffBaseMap[133][113303].Effect);
						hero.getHurt(attackController);
						atkObjCtrl.BNextFrameFunc = true;
						atkObjCtrl.nexFrameFunc = delegate
						{
							hero.buffManager.addBuff(SHDSSkillFactory.createSHDSInfectBuff(new BuffParam(), hero, this));
						};
						// Hides the needle and ends its lifetime after the enemy hero it damaged.
						atkObjCtrl.MGameObject.SetActive(value: false);
						atkObjCtrl.Time = 0f;
						UnityEngine.Object.Destroy(attackObj);
					}
				}
				else if (otherBody.MGameObject.CompareTag("HitObj"))
				{
					ObjectController hitObjCtrl = otherBody.MObjectController;
					if (hitObjCtrl != null && hitObjCtrl.Owner != null && hitObjCtrl.Owner.TeamId != TeamId)
					{
						// An enemy hit object blocks the needle.
						atkObjCtrl.Time = 0f;
					}
				}
			}
		};
		float radio = 0.017453292f * degree;
		// Speed is 10 on both axes: at 30 degrees with faceDir -1, the velocity is about (-8.66,
		// 5).
		atkObjCtrl.setVelocity(new Vector2((float)(faceDir * 10) * Mathf.Cos(radio), 10f * Mathf.Sin(radio)));
		// Only the local player's needle is announced to the small map.
		if (Uid == (string)(ObscuredString)AppDelegate.UID)
		{
			Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.SmallMapSkill, atkObjCtrl));
		}
	}

	/// <summary>
	/// Places a spear sensor at pos. If targetObj is given, it uses the stuck variant, slows a
	/// target hero and follows the target. When the bullet held in seaSoldierShareObjectController
	/// touches the spear, the spear ends and an explosion is created where it was.
	/// </summary>
	public void createSeasoldierSpear(Vector3 pos, float degree, GameObject targetObj = null)
	{
		HeroBase targetHero = null;
		Tower targetTower = null;
		Ore targetOre = null;
		string effectName = "collide1_seaSoldier190";
		if (skinId == 193)
		{
			effectName = "collide1_seaSoldier193";
		}
		else if (skinId == 207)
		{
			effectName = "collide1_seaSoldier207";
		}
		if ((bool)targetObj)
		{
			effectName = "collide2_seaSoldier190";
			if (skinId == 193)
			{
				effectName = "collide2_seaSoldier193";
			}
			else if (skinId == 207)
			{
				effectName = "collide2_seaSoldier207";
			}
			if (targetObj.CompareTag("Hero"))
			{
				targetHero = targetObj.GetComponent<HeroBase>();
				if ((bool)targetHero)
				{
					// Slows stack: the new effect is the table fraction plus any current value of
					// the same buff, so 0.2 current with an Effect of 20 gives 0.4.
					float speedBuffEffect = targetHero.buffManager.getBuffEffect(116501);
					targetHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(116501, (float)BaseData.SubBuffBaseMap[165][116501].Effect / 100f + speedBuffEffect, (float)BaseData.SubBuffBaseMap[165][116503].Time), targetHero, this));
					float jumpBuffEffect = targetHero.buffManager.getBuffEffect(116502);
					targetHero.buffManager.addBuff(CommonSkillFactory.createCommonSubJumplengthPerBuff(new BuffParam(116502, (float)BaseData.SubBuffBaseMap[165][116502].Effect / 100f + jumpBuffEffect, (float)BaseData.SubBuffBaseMap[165][116503].Time), targetHero, this));
				}
			}
			else if (targetObj.CompareTag("Tower"))
			{
				targetTower = targetObj.GetComponent<Tower>();
			}
			else if (targetObj.CompareTag("Ore"))
			{
				targetOre = targetObj.GetComponent<Ore>();
			}
		}
		GameObject spearObj = SingtonMgr.effectFactory.createEffect(effectName);
		ObjectController objectController = SingtonMgr.objectFactory.createObject(spearObj, true);
		objectController.Time = BaseData.SubBuffBaseMap[165][116503].Time;
		objectController.Owner = this;
		PhysicsBody spearBody = PhysicsWorld.Instance.createBody();
		spearBody.MGameObject = spearObj;
		spearBody.EventDispter = objectController;
		spearBody.GravitySacel = 0f;
		spearBody.IsStatic = false;
		// The body is shifted by 0.2 on x relative to its position.
		spearBody.offsetX = 0.2f;
		objectController.MBody = spearBody;
		ShapeInfo spearShapeInfo = new ShapeInfo();
		spearShapeInfo.type = ShapeType.Circle;
		spearShapeInfo.radius = 0.5f;
		spearShapeInfo.isTrigger = true;
		// The spear is a sensor that only listens for bullets, not heroes.
		spearShapeInfo.categoryBit = Constant.SensorBit;
		spearShapeInfo.maskBit = Constant.BulletBit;
		spearBody.createShape(spearShapeInfo);
		spearBody.Pos = pos;
		spearObj.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, degree));
		objectController.updateFunc = delegate
		{
			// The spear sticks to a live target and ends as soon as that hero, tower or ore dies.
			if ((bool)targetObj)
			{
				spearBody.Pos = targetObj.transform.position;
				if ((bool)targetHero && !targetHero.Alive)
				{
					objectController.Time = 0f;
				}
				if ((bool)targetTower && !targetTower.Alive)
				{
					objectController.Time = 0f;
				}
				if ((bool)targetOre && !targetOre.Alive)
				{
					objectController.Time = 0f;
				}
			}
		};
		objectController.contactBeginFunc = delegate(ConcactInfo info)
		{
			// Only the shared bullet's own GameObject triggers the explosion; other bullets are
			// ignored.
			if (seaSoldierShareObjectController != null)
			{
				PhysicsBody otherBody = (info.Body1.Id != spearBody.Id) ? info.Body1 : info.Body2;
				if (!(otherBody.MGameObject == null) && seaSoldierShareObjectController.MGameObject == otherBody.MGameObject)
				{
					// The position is copied before ending the spear, so the explosion, delayed by
					// 0.01 seconds, appears at the spear's last spot.
					Vector3 explorePos = spearObj.transform.position;
					objectController.Time = 0f;
					SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.01f, delegate
					{
						createSeasoldierSpearExplore(explorePos);
					});
				}
			}
		};
	}

	/// <summary>
	/// Plays a sound and creates a 0.5 second circular blast that hits every enemy hero, tower and
	/// ore whose body enters it.
	/// </summary>
	public void createSeasoldierSpearExplore(Vector3 pos)
	{
		AudioUtil.PlayAudioByDis(this, View.ui.getAudioClip(HeroConfig.SoundResDic[70][2]));
		string effectName = "effect_skillExploreSeaSoldier190";
		if (skinId == 193)
		{
			effectName = "effect_skillExploreSeaSoldier193";
		}
		else if (skinId == 207)
		{
			effectName = "effect_skillExploreSeaSoldier207";
		}
		GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectName);
		ObjectController objectController = SingtonMgr.objectFactory.createObject(effectObj, true);
		objectController.Time = 0.5f;
		PhysicsBody exploreBody = PhysicsWorld.Instance.createBody();
		exploreBody.MGameObject = effectObj;
		exploreBody.EventDispter = objectController;
		exploreBody.GravitySacel = 0f;
		exploreBody.IsStatic = false;
		objectController.MBody = exploreBody;
		// Both the body and the effect transform are placed at pos, because nothing moves them
		// afterwards.
		exploreBody.Pos = pos;
		effectObj.transform.position = pos;
		ShapeInfo exploreBodyShape = new ShapeInfo();
		exploreBodyShape.type = ShapeType.Circle;
		// Radius is Effect/100, so 250 gives a blast radius of 2.5.
		exploreBodyShape.radius = (float)BaseData.SubBuffBaseMap[164][116403].Effect / 100f;
		exploreBodyShape.isTrigger = true;
		exploreBodyShape.categoryBit = Constant.BulletBit;
		exploreBodyShape.maskBit = Constant.HeroBit;
		exploreBody.createShape(exploreBodyShape);
		objectController.contactBeginFunc = delegate(ConcactInfo info)
		{
			PhysicsBody otherBody = (info.Body1.Id != exploreBody.Id) ? info.Body1 : info.Body2;
			if (!(otherBody.MGameObject == null))
			{
				// A new AttackController is made for each contact and destroyed once the tag
				// checks finish.
				GameObject attackObj = new GameObject();
				AttackController attackController = attackObj.AddComponent<AttackController>();
				attackController.isSkill = true;
				attackController.setOwner(this);
				attackController.DamageMult = (float)BaseData.SubBuffBaseMap[164][116402].Effect / 100f;
				if (otherBody.MGameObject.CompareTag("Hero"))
				{
					HeroBase hero = otherBody.MGameObject.GetComponent<HeroBase>();
					if (TeamId != hero.TeamId)
					{
						hero.getHurt(attackController);
					}
				}
				else if (otherBody.MGameObject.CompareTag("Tower"))
				{
					Tower tower = otherBody.MGameObject.GetComponent<Tower>();
					if (tower.TeamId != TeamId)
					{
						tower.getHurt(attackController);
					}
				}
				else if (otherBody.MGameObject.CompareTag("Ore"))
				{
					Ore ore = otherBody.MGameObject.GetComponent<Ore>();
					if (ore.TeamId != TeamId)
					{
						ore.getHurt(attackController);
					}
				}
				UnityEngine.Object.Destroy(attackObj);
			}
		};
	}
}
