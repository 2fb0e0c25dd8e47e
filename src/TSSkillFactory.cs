/*
 * Alternates a skill between two buffs by using the target hero's UseSkillStep as a toggle. At
 * step 0 it resets the skill time, advances the step and returns the blood-ball buff. At any other
 * step it sets the step back to 0 and returns the ring attack. The ring buff holds the caster
 * still for 0.5 s while eight projectiles close in on the target, then restores movement and
 * gravity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class TSSkillFactory
{
	public static BuffBase createTSSkillBuff(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
	{
		// Example: step 0 gives buff 112199 and sets step 1; the next call gives buff 112198 and
		// sets step back to 0.
		if (toHero.UseSkillStep == 0)
		{
			toHero.getSkillManager().resetSkillTime(false, 1);
			toHero.UseSkillStep = toHero.UseSkillStep + 1;
			return createTSSkillBuff2(param, toHero, fromHero);
		}
		else
		{
			toHero.UseSkillStep = 0;
			return createTSSkillBuff1(param, toHero, fromHero);
		}
	}
	
	public static BuffBase createTSSkillBuff1(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
	{
		BuffBase bb = new BuffBase();
		bb.Type = 112198;
		bb.Time = 0.5f;
		bb.Effect = 1;
		
		bb.startFunc = delegate()
		{
			// The caster is stopped, has its gravity turned off and its velocity zeroed; endFunc
			// restores Stop and sets gravity back to 1.
			fromHero.Stop = true;
			fromHero.setGravitySacel(0.0f);
			fromHero.setMoving(false);
			fromHero.setVelocity(new Vector2(0.0f, 0.0f));
			for (int i = 0; i < 8; i++)
			{
				
				// Projectiles sit at 45-degree steps on a radius-9 circle and fly inward at speed
				// 18, so they reach the centre after 9 / 18 = 0.5 s, the buff's Time. Example: i 2
				// spawns at +9 on Y with velocity (0,-18).
				float radius = Mathf.PI / 4.0f * i;
				string effEffectName = "effect_tanshen_foyunDi131";
				if (fromHero.SkinId == 134)
				{
					effEffectName = "effect_tanshen_foyunDi134";
				}
				GameObject initEffect = SingtonMgr.effectFactory.createEffect(effEffectName);
				initEffect.transform.position = toHero.getRPosition() + new Vector2(9.0f * Mathf.Cos(radius), 9.0f * Mathf.Sin(radius));
				
				ObjectController atkObjCtrl = SingtonMgr.objectFactory.createObject(initEffect, true);
				// Each projectile lives exactly as long as the buff.
				atkObjCtrl.Time = (float)bb.Time;
				atkObjCtrl.Owner = toHero;
				
				PhysicsBody atkBody = PhysicsWorld.Instance.createBody();
				atkBody.MGameObject = initEffect;
				atkBody.EventDispter = atkObjCtrl;
				atkBody.GravitySacel = 0.0f;
				atkBody.IsStatic = false;
				atkBody.Pos = initEffect.transform.position;
				
				ShapeInfo atkShapeInfo = new ShapeInfo();
				atkShapeInfo.type = ShapeType.Circle;
				atkShapeInfo.isTrigger = true;
				atkShapeInfo.radius = 0.5f;
				atkShapeInfo.categoryBit = Constant.BulletBit;
				atkShapeInfo.maskBit = Constant.HeroBit + Constant.HitSkillObjBit + Constant.HitObjBit;
				atkBody.createShape(atkShapeInfo);
				
				atkObjCtrl.MBody = atkBody;
				atkObjCtrl.setVelocity(-18.0f * Mathf.Cos(radius), -18.0f * Mathf.Sin(radius));
				
				atkObjCtrl.contactBeginFunc = delegate(ConcactInfo info)
				{
					// The damage carrier is built for any body with a GameObject and destroyed at
					// the end of the callback. Heroes are checked against toHero's team, while
					// towers and ore are checked against fromHero's team.
					PhysicsBody bodyB = info.Body1.Id == atkBody.Id ? info.Body2 : info.Body1;
					if (bodyB.MGameObject)
					{
						//基础伤害
						GameObject actobj = new GameObject();
						AttackController actCtrl = actobj.AddComponent<AttackController>();
						actCtrl.isSkill = true;
						actCtrl.setOwner(fromHero, false);
						actCtrl.DamageMult = (float)BaseData.SubBuffBaseMap[121][112101].Effect / 100.0f;
						if (bodyB.MGameObject.CompareTag("Hero"))
						{
							HeroBase hc = bodyB.MGameObject.GetComponent<HeroBase>();
							if (hc != null && toHero.TeamId != hc.TeamId)
							{
								hc.getHurt(actCtrl, 1);
							}
						}
						else if (bodyB.MGameObject.CompareTag("Tower"))
						{
							Tower tower = bodyB.MGameObject.GetComponent<Tower>();
							if (tower != null && tower.TeamId != fromHero.TeamId)
							{
								tower.getHurt(actCtrl);
							}
						}
						else if (bodyB.MGameObject.CompareTag("Ore"))
						{
							Ore ore = bodyB.MGameObject.GetComponent<Ore>();
							if (ore != null && ore.TeamId != fromHero.TeamId)
							{
								ore.getHurt(actCtrl, 1);
								// After hitting ore, the projectile is recovered at once.
								atkObjCtrl.recovery();
							}
						}
						else if (bodyB.MGameObject.CompareTag("HitObj"))
						{
							ObjectController itOwner = bodyB.MObjectController;
							if (itOwner != null)
							{
								if (itOwner.Owner != null)
								{
									if (itOwner.Owner.TeamId != toHero.TeamId)
									{
										// An enemy-owned hit object ends the projectile.
										atkObjCtrl.Time = 0;	//爆
									}
								}
							}
						}
						UnityEngine.Object.Destroy(actobj);
					}
					return;
				};
			}
			return true;
		};
		
		bb.endFunc = delegate()
		{
			fromHero.Stop = false;
			fromHero.setGravitySacel(1.0f);
			return true;
		};
		
		return bb;
	}
	
	public static BuffBase createTSSkillBuff2(BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
	{
		BuffBase bb = new BuffBase();
		bb.Type = 112199;
		bb.Time = 1.0f;
		bb.Effect = 1;
		
		bb.startFunc = delegate()
		{
			// Every friend hero that is a HeroController gets a blood ball; the buff's only effect
			// happens in startFunc.
			List<HeroBase> friendHeroArr = SingtonMgr.gameManager.getAllFriendHeroArr(toHero, true);
			for (int i = 0; i < friendHeroArr.Count; i++)
			{
				HeroController heroCtrl = friendHeroArr[i] as HeroController;
				if (heroCtrl)
				{
					heroCtrl.createTSBloodBall();
				}
			}
			return true;
		};
		
		return bb;
	}
}
