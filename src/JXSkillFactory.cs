/*
 * Builds this hero's skill effects as physics-driven projectiles. createBuff65 launches a large
 * trigger projectile along the attack angle. On contact it debuffs enemy heroes, attaches
 * repeating damage to enemy towers and ores, and is cancelled by enemy hit objects. When its
 * explodeFlag is raised it calls createJians, which fires five arrows back toward the hero.
 * createQiPao fires a small short-lived bubble that shackles enemy heroes it touches. Every path
 * picks skin-specific resources by SkinId, and the tuning values come from
 * BaseData.SubBuffBaseMap[91] and [92].
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class JXSkillFactory {
	
	// 绝世妖姬技能
	public static BuffBase createBuff65(HeroBase hc_, BuffBaseVo buffData) {
		BuffBase buff = new BuffBase(buffData);
		
		buff.Step = 0;
		buff.DelayTime = 0.35f;
		// Six seconds is only an upper bound: both the explode path and endFunc set buff.Time to
		// 0.01 so the buff ends right after the projectile does.
		buff.Time = 6f;
		
		hc_.SetAnimation("rifleshoot2_1", false, 2);
		
		buff.startFunc = delegate {
			// This reset without an argument opens the skill. The explode and expiry paths close
			// it again with resetSkillTime(true).
			hc_.getSkillManager().resetSkillTime();
			
			float xpos = hc_.MBody.Pos.x;
			float ypos = hc_.MBody.Pos.y;
			
			string effectRes = "effect_jx_skill_j_84";
			if (hc_.SkinId == 86) {
				effectRes = "effect_jx_skill_j_86";
			} else if (hc_.SkinId == 188) {
				effectRes = "effect_jx_skill_j_188";
			}
			
			GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectRes);
			effectObj.name = effectRes;
			effectObj.transform.position = new Vector3(xpos, ypos, 0);
			
			// 创建物件控制器
			ObjectController objCtrl = SingtonMgr.objectFactory.createObject(effectObj, true);
			// The projectile's lifetime is the Time of sub-buff 109103. The same value is the
			// duration of the 10021 buff applied on hero contact.
			objCtrl.Time = (float)BaseData.SubBuffBaseMap[91][109103].Time;
			
			// 创建物理刚体
			PhysicsBody body = PhysicsWorld.Instance.createBody();
			body.MGameObject = effectObj;
			body.EventDispter = objCtrl;
			body.GravitySacel = 0;
			body.IsStatic = false;
			body.Pos = new Vector2(xpos, ypos);		
			objCtrl.MBody = body;
			
			float radian = HeroBase.DEG2RAD*hc_.AttackDeg;
			// Speed is 109103's Effect divided by 100, split into x and y by the attack angle. For
			// example, Effect 500 at AttackDeg 90 gives a velocity of about (0, 5).
			objCtrl.setVelocity((float)BaseData.SubBuffBaseMap[91][109103].Effect/100f*Mathf.Cos(radian), (float)BaseData.SubBuffBaseMap[91][109103].Effect/100f*Mathf.Sin(radian));
			
			// 创建碰撞体
			ShapeInfo shapeInfo = new ShapeInfo();
			shapeInfo.type = ShapeType.Circle;
			shapeInfo.isTrigger = true;
			shapeInfo.radius = 3.0f;
			shapeInfo.categoryBit = Constant.PropBit;
			shapeInfo.maskBit = Constant.HeroBit+Constant.HitObjBit+Constant.HitSkillObjBit;
			body.createShape(shapeInfo);
			
			// The active projectile is published on the skill manager. Both end paths clear it
			// back to null.
			hc_.getSkillManager().attackObjCtrl = objCtrl;
			
			// Polled every update. Once explodeFlag is raised, the projectile is expired and the
			// skill state is restored. The flag is lowered so the explosion runs once, and arrows
			// spawn at the projectile's current position.
			objCtrl.updateFunc = delegate(float param) {
				if(objCtrl.explodeFlag) {
					objCtrl.Time = 0;
					hc_.SetAnimation("rifleshoot2_2", false, 2);
					hc_.getSkillManager().attackObjCtrl = null;
					hc_.getSkillManager().resetSkillTime(true);
					objCtrl.explodeFlag = false;
					buff.Time = 0.01f;
					
					// The damage multiplier is 109104's Effect divided by 100; for example, 150
					// becomes 1.5 on every arrow.
					createJians(hc_, objCtrl.MBody.Pos, (float)BaseData.SubBuffBaseMap[91][109104].Effect/100f);
				}
			};
			
			// Runs when the projectile ends. It does the same cleanup as the explode path but
			// spawns no arrows.
			objCtrl.endFunc = delegate {
				hc_.SetAnimation("rifleshoot2_2", false, 2);
				hc_.getSkillManager().attackObjCtrl = null;
				hc_.getSkillManager().resetSkillTime(true);
				objCtrl.explodeFlag = false;
				buff.Time = 0.01f;
			};
			
			// 绑定碰撞时响应函数			
			objCtrl.contactBeginFunc = delegate(ConcactInfo info) {
				
				// Either body of the contact pair may be this projectile, so the one whose Id
				// differs is taken as the other object.
				PhysicsBody otherBody = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
				
				if(otherBody.MGameObject == null) {
					return;
				}
				
				if(otherBody.MGameObject.CompareTag("Hero")) {
					HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
					
					// 碰撞物体是否队友
					if(hitHero.TeamId != hc_.TeamId) {
						// An enemy hero gets buff 10021 for as long as the projectile lives, plus
						// a 109102 slow with its own duration. Only the 10021 buff is removed
						// again in contactEndFunc.
						hitHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10021, (float)BaseData.SubBuffBaseMap[91][109101].Effect/100f, (float)BaseData.SubBuffBaseMap[91][109103].Time, (float)BaseData.SubBuffBaseMap[91][109101].Time), hitHero, hc_, 1f));
						hitHero.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(new BuffParam(109102, (float)BaseData.SubBuffBaseMap[91][109102].Effect/100f, (float)BaseData.SubBuffBaseMap[91][109102].Time), hitHero, hc_, 0));
					}
				}
				// 碰撞物件是否建筑物件
				else if(otherBody.MGameObject.CompareTag("Tower")) {
					Tower towerComp = otherBody.MGameObject.GetComponent<Tower>();
					
					if(towerComp.TeamId != hc_.TeamId) {
						
						// getHurtNum counts begin-contacts. Only the first contact attaches a
						// repeating attack controller, with 0.2 as its interval argument, so
						// overlapping contacts do not stack controllers.
						if(towerComp.getHurtNum == 0) {
							GameObject durAttackObj = new GameObject();
							AttackController attackCtrl = durAttackObj.AddComponent<AttackController>();
							attackCtrl.isSkill = true;
							attackCtrl.setOwner(hc_, false);
							towerComp.SetDurativeAttackCtrl(attackCtrl, 0.2f);
						}
						towerComp.getHurtNum += 1;
					}
				} else if(otherBody.MGameObject.CompareTag("Ore")) {
					Ore orecomp = otherBody.MGameObject.GetComponent<Ore>();
					
					if(orecomp.TeamId != hc_.TeamId) {
						// Same single-attachment rule as for towers, applied to enemy ores.
						if(orecomp.getHurtNum == 0) {
							GameObject durAttackObj = new GameObject();
							AttackController attackCtrl = durAttackObj.AddComponent<AttackController>();
							attackCtrl.setOwner(hc_, false);
							attackCtrl.isSkill = true;
							orecomp.SetDurativeAttackCtrl(attackCtrl, 0.2f);
						}
						orecomp.getHurtNum += 1;
					}
				} else if(otherBody.MGameObject.CompareTag("HitObj")) {
					ObjectController otherObjCtrl = otherBody.MObjectController;
					
					
					// A hit object owned by an enemy team cancels the projectile by zeroing its
					// time. Objects without a controller or owner are ignored.
					if(otherObjCtrl != null && otherObjCtrl.Owner != null && otherObjCtrl.Owner.TeamId != hc_.TeamId) {
						objCtrl.Time = 0;
					}
				}
			};
			
			// 结束碰撞
			objCtrl.contactEndFunc = delegate(ConcactInfo info) {
				PhysicsBody otherBody = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
				
				if(otherBody.MGameObject == null) {
					return;
				}
				
				if(otherBody.MGameObject.CompareTag("Hero")) {
					HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
					
					// 碰撞物体是否队友
					if(hitHero.TeamId != hc_.TeamId) {
						// Ends the contact debuff as soon as the enemy leaves the projectile. The
						// slow from contactBeginFunc is left to run out.
						hitHero.buffManager.endBuffByType(10021);
					}
				}
				// 碰撞物件是否建筑物件
				else if(otherBody.MGameObject.CompareTag("Tower")) {
					Tower towerComp = otherBody.MGameObject.GetComponent<Tower>();
					
					if(towerComp.TeamId != hc_.TeamId) {
						// Detaches the repeating damage when the projectile leaves the structure.
						towerComp.RemoveDurativeAttackCtrl();
					}
				} else if(otherBody.MGameObject.CompareTag("Ore")) {
					Ore orecomp = otherBody.MGameObject.GetComponent<Ore>();
					
					if(orecomp.TeamId != hc_.TeamId) {
						orecomp.RemoveDurativeAttackCtrl();
					}
				}
			};
			
			return true;
		};
		
		buff.endFunc = delegate {
			// Clears the skill manager's skillTimes counter when the buff finishes.
			hc_.getSkillManager().skillTimes = 0;
			return true;
		};
		
		return buff;
	}
	
	// 绝世妖姬创建气泡
	public static void createQiPao(HeroBase hc_) {		
		float xpos = hc_.MBody.Pos.x;
		float ypos = hc_.MBody.Pos.y;
		
		string effectRes = "effect_jx_bskill_d_84";
		if (hc_.SkinId == 86) {
			effectRes = "effect_jx_bskill_d_86";
		} else if (hc_.SkinId == 188) {
			effectRes = "effect_jx_bskill_d_188";
		}
		
		GameObject effectObj = SingtonMgr.effectFactory.createEffect(effectRes);
		effectObj.name = effectRes;
		effectObj.transform.position = new Vector3(xpos, ypos, 0);
		
		// 创建物件控制器
		ObjectController objCtrl = SingtonMgr.objectFactory.createObject(effectObj, true);
		// The bubble lives one second and moves at a fixed speed of 9 along the attack angle, with
		// a 0.5 radius.
		objCtrl.Time = 1f;
		
		// 创建物理刚体
		PhysicsBody body = PhysicsWorld.Instance.createBody();
		body.MGameObject = effectObj;
		body.EventDispter = objCtrl;
		body.GravitySacel = 0;
		body.IsStatic = false;
		body.Pos = new Vector2(xpos, ypos);		
		objCtrl.MBody = body;
		
		float radian = HeroBase.DEG2RAD*hc_.AttackDeg;
		objCtrl.setVelocity(9*Mathf.Cos(radian), 9*Mathf.Sin(radian));
		
		// 创建碰撞体
		ShapeInfo shapeInfo = new ShapeInfo();
		shapeInfo.type = ShapeType.Circle;
		shapeInfo.isTrigger = true;
		shapeInfo.radius = 0.5f;
		shapeInfo.categoryBit = Constant.PropBit;
		shapeInfo.maskBit = Constant.HeroBit+Constant.HitObjBit+Constant.HitSkillObjBit;
		body.createShape(shapeInfo);
		
		// 绑定碰撞时响应函数			
		objCtrl.contactBeginFunc = delegate(ConcactInfo info) {
			
			PhysicsBody otherBody = info.Body1.Id == body.Id ? info.Body2 : info.Body1;
			
			if(otherBody.MGameObject == null) {
				return;
			}
			
			if(otherBody.MGameObject.CompareTag("Hero")) {
				HeroBase hitHero = otherBody.MGameObject.GetComponent<HeroBase>();
				
				// 碰撞物体是否队友
				if(hitHero.TeamId != hc_.TeamId) {
					
					string bSkillBuffEffectRes = "effect_jx_bskill_buff_d_84";
					if (hc_.SkinId == 86) {
						bSkillBuffEffectRes = "effect_jx_bskill_buff_d_86";
					} else if (hc_.SkinId == 188) {
						bSkillBuffEffectRes = "effect_jx_bskill_buff_d_188";
					}					
					
					// The shackle uses effect 1 and 92/109202's Time, with a skin-specific visual.
					// Hitting a hero does not zero objCtrl.Time, so the bubble keeps flying and
					// can hit others.
					hitHero.buffManager.addBuff(CommonSkillFactory.createCommonShackleBuff(new BuffParam(109202, 1, (float)BaseData.SubBuffBaseMap[92][109202].Time, 0, bSkillBuffEffectRes), hitHero, hc_, 0));
					
					string bSkillEffectRes = "baozha_jx_bskill_84";
					if (hc_.SkinId == 86) {
						bSkillEffectRes = "baozha_jx_bskill_86";
					} else if (hc_.SkinId == 188) {
						bSkillEffectRes = "baozha_jx_bskill_188";
					}
					
					// A one-off explosion visual placed at the hit hero's position.
					GameObject comBrushEffectObj = SingtonMgr.effectFactory.createEffect(bSkillEffectRes);
					comBrushEffectObj.name = bSkillEffectRes;
					comBrushEffectObj.transform.position = hitHero.transform.position;
				}
			} else if(otherBody.MGameObject.CompareTag("HitObj")) {
				ObjectController otherObjCtrl = otherBody.MObjectController;
					
					
				if(otherObjCtrl != null && otherObjCtrl.Owner != null && otherObjCtrl.Owner.TeamId != hc_.TeamId) {
					objCtrl.Time = 0;
				}
			}
		};
	}
	
	// 创建剑
	public static void createJians(HeroBase hc_, Vector2 pos, float dmgMult) {
		string arrowRes = "jian_84";
		string arrowBoomRes = "baozha_jx_skill_84";
		// Skin 85 changes only the arrow; it keeps the default explosion resource.
		if (hc_.SkinId == 85) {
			arrowRes = "jian_85";
		} else if (hc_.SkinId == 86) {
			arrowRes = "jian_86";
			arrowBoomRes = "baozha_jx_skill_86";
		} else if (hc_.SkinId == 188) {
			arrowRes = "jian_188";
			arrowBoomRes = "baozha_jx_skill188";
		}
		
		// The five arrows are stacked vertically at pos.y + 2 down to pos.y − 2 in steps of 1, all
		// at pos.x. pos is a Vector2 struct, so changing its y does not affect the caller.
		float ypos = pos.y + 2;
		
		for(int i = 0; i < 5; ++i) {

			pos.y = ypos-i*1;
			
			// 根据魔法师射箭角度判断
			Vector2 skillBulletVector = hc_.getRPosition() - pos;
			// Vector2.Angle is unsigned (0 to 180), so the sign is restored below. For example,
			// with pos (10,7) and the hero at (0,5), the vector (-10,-2) gives about 168.7.
			float skillBulletAngle = Vector2.Angle(skillBulletVector, Vector2.right);
			
			// 判断箭射出角度是否和魔法师角度相反
			if(pos.y-hc_.getRPositionY() > 1e-05f) {
				// An arrow above the hero must point downward, so the angle becomes negative; the
				// example gives −168.7, aiming left and slightly down.
				skillBulletAngle = -skillBulletAngle;
			}
			
			float xpos = pos.x;
			float ypos2 = pos.y;
			
			// 实例化箭体
			GameObject bullet = SingtonMgr.bulletFactory.createBullet(arrowRes);
			bullet.name = arrowRes;
			bullet.transform.position = new Vector3(xpos, ypos2, 0);
			
			AttackController attackCtrl = bullet.GetComponent<AttackController>();
			JianController arrowCtrl =  attackCtrl as JianController;
			arrowCtrl.setOwner(hc_, true);
			arrowCtrl.isSkill = true;
			arrowCtrl.ExplosionRes = arrowBoomRes;
			arrowCtrl.DamageMult = dmgMult;
			arrowCtrl.StartPos = new Vector2(xpos, ypos2);
			arrowCtrl.Time = 3;
			
			// Each arrow rolls its own crit value from the hero's attributes.
			arrowCtrl.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
			arrowCtrl.curAngel = skillBulletAngle;
			arrowCtrl.updateDeg(skillBulletAngle);
			
			// 设置旋转角度
			bullet.transform.rotation = Quaternion.Euler(new Vector3(0, 0, skillBulletAngle)); 
		}
	}
}
