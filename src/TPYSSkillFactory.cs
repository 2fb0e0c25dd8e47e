/*
 * Builds the buff for a charge-and-throw stone skill as three callbacks on one BuffBase. startFunc
 * spawns the stone as an ObjectController with its own physics body and stores it as the skill
 * manager's attackObjCtrl, which is how reStartFunc and endFunc find it again. While the stone's
 * flag is 0 it follows the hero and builds up charge (continueTime, capped at 3) shown on the
 * bajie bar. reStartFunc throws it along one of three trajectories and sets flag to 1, which
 * changes how the stone's update and end callbacks behave. Contacts with enemy heroes, the ground
 * or enemy hit objects, and the final explosion, apply damage and buffs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class TPYSSkillFactory
{
	public static BuffBase createBuff103(HeroBase hc_, BuffBaseVo buffData)
	{
		return new BuffBase(buffData)
		{
			EffectTime = 0.1f,
			Time = 600,
			Step = 1,
			reStartFunc = delegate()
			{
				// Drops the looping charge animation from startFunc before playing the throw
				// animation.
				hc_.keepAnimation = false;
				hc_.SetAnimation("rifleshoot2_2", false, 2);
				// The default throw is used when the mouse is within 0.01 of the hero on both
				// axes, or for AI. Vertical speed grows with charge: continueTime 0 gives -10, 1.5
				// gives 0, and the cap of 3 gives 10.
				if (((Mathf.Abs(hc_.getRPositionX() - hc_.mousePosX) <= 0.01f && Mathf.Abs(hc_.getRPositionY() - hc_.mousePosY) <= 0.01f) || hc_.aiModel))
				{
					// 正常发射
					hc_.getSkillManager().attackObjCtrl.MBody.GravitySacel = 3.0f;
					hc_.getSkillManager().attackObjCtrl.MBody.Velocity = new Vector2(35 * hc_.FaceDir, -10.0f + hc_.getSkillManager().attackObjCtrl.continueTime / 3.0f * 20.0f);

				}
				else
				{
					// Aiming is measured from 0.5 below the hero's position.
					float heroX = hc_.getRPositionX();
					float heroY = hc_.getRPositionY() - 0.5f;
					if (heroY > hc_.mousePosY)
					{
						// Aim point is lowered by 1. Example: hero Y 1 (heroY 0.5) at X 0, mouse
						// (4,-2.5): vector (4,-4), angle 45 becomes -45 because the mouse is
						// lower, length about 5.66, velocity about (40,-40). Gravity scale is not
						// touched here, so it keeps the 0 that startFunc set.
						Vector2 mouse2Hero = new Vector2(hc_.mousePosX, hc_.mousePosY - 1.0f) - new Vector2(heroX, heroY);
						
						// Vector2.Angle is unsigned (0 to 180), so the sign is restored on the
						// next line for downward aims.
						float radiusVal = Vector2.Angle(mouse2Hero, Vector2.right);
						if (heroY - hc_.mousePosY > 0.00001f)
							radiusVal = -radiusVal;
						float radius = Mathf.Deg2Rad * radiusVal;
						float v = mouse2Hero.magnitude;
						hc_.getSkillManager().attackObjCtrl.setVelocity(new Vector2(v * 10 * Mathf.Cos(radius), v * 10 * Mathf.Sin(radius)));
					}
					else
					{
						// The angle is converted with Deg2Rad below, so it is treated as degrees.
						float radiusVal = GameUtil.calTwoVectorAngle(new Vector2(heroX, heroY), new Vector2(hc_.mousePosX, hc_.mousePosY));
						float xOff = Mathf.Abs(hc_.mousePosX - heroX);
						float G = 3.0f;
						float T = 4.0f;
						
						hc_.getSkillManager().attackObjCtrl.MBody.GravitySacel = 1.0f * G;
						
						// Launch speed is four times the horizontal distance, and 7.5 (10 * G / T)
						// is added to vertical speed. Example: xOff 2 and an angle of 30 give v 8
						// and velocity about (6.93, 11.5).
						float v = xOff * T;
						
						float x = v * Mathf.Cos(Mathf.Deg2Rad * radiusVal);
						float y = v * Mathf.Sin(Mathf.Deg2Rad * radiusVal);
						
						hc_.getSkillManager().attackObjCtrl.MBody.Velocity = new Vector2(x, 10 * G / T + y);
					}
				}

				// Once thrown, the stone's main shape takes the prop category; at 0 it belonged to
				// no category while carried.
				hc_.getSkillManager().attackObjCtrl.MBody.Shapes[0].CategoryBit = Constant.PropBit;
				// flag 1 stops the update callback from pinning the stone to the hero, and lets
				// its end callback release the skill.
				hc_.getSkillManager().attackObjCtrl.flag = 1;
				
				hc_.getSkillManager().attackObjCtrl.Time = hc_.getSkillManager().attackObjCtrl.lifeTime + 3.0f;	
				
				// A 3x3 trigger sensor that only detects heroes; it is the second shape on this
				// body, the one contactBeginFunc addresses as Shapes[1].
				ShapeInfo sensorShapeInfo = new ShapeInfo();
				sensorShapeInfo.type = ShapeType.Rect;
				sensorShapeInfo.isTrigger = true;
				sensorShapeInfo.width = 3.0f;
				sensorShapeInfo.height = 3.0f;
				sensorShapeInfo.categoryBit = Constant.SensorBit;
				sensorShapeInfo.maskBit = Constant.HeroBit;
				hc_.getSkillManager().attackObjCtrl.MBody.createShape(sensorShapeInfo);

				hc_.updateBajieBar(0);
				if (hc_.Moving)
				{
					hc_.setMoving(true);
				}
				// reStartFunc returns false, while startFunc and endFunc return true.
				return false;
			},
			
			startFunc = delegate()
			{
				// The target marker is only created for the local player in control mode 1. The
				// closures below capture it, move it while charging, and return it to the pool.
				GameObject targetSelectObj = null;
				if (hc_.Uid == AppDelegate.UID && HeroManger.Instance.ctrlModel == 1)
				{
					targetSelectObj = SingtonMgr.effectFactory.createEffect("effect_selectTarget_tpys");
					targetSelectObj.transform.position = new Vector2(HeroManger.Instance.MouseX, HeroManger.Instance.MouseY);
				}
				hc_.SetAnimation("rifleshoot2_1", true, 2);
				hc_.keepAnimation = true;

				string bulletEffectName = "bullet_stone_141";
				if (hc_.SkinId == 142)
				{
					bulletEffectName = "bullet_stone_142";
				}

				GameObject bulletEffectObj = SingtonMgr.effectFactory.createEffect(bulletEffectName);
				Vector3 heroPos_ = hc_.getRPosition();
				bulletEffectObj.transform.position = heroPos_;
				bulletEffectObj.name = bulletEffectName;
				
				// The stone lives at most 600 before it ends by itself.
				ObjectController objCtrl = SingtonMgr.objectFactory.createObject(bulletEffectObj, false);
				objCtrl.Time = 600;
				
				PhysicsBody mBody = PhysicsWorld.Instance.createBody();
				mBody.MGameObject = bulletEffectObj;
				mBody.EventDispter = objCtrl;
				mBody.GravitySacel = 0.0f;
				mBody.IsStatic = false;
				// Zero gravity while it is carried, spawned 1 above the hero.
				mBody.Pos = new Vector2(heroPos_.x, heroPos_.y + 1.0f);
				
				ShapeInfo bodyShapeInfo = new ShapeInfo();
				bodyShapeInfo.type = ShapeType.Rect;
				bodyShapeInfo.isTrigger = false;
				bodyShapeInfo.width = 3.0f;
				bodyShapeInfo.height = 2.0f;
				bodyShapeInfo.categoryBit = 0;
				// A solid 3x2 box with no category of its own that collides with floors, hit
				// objects and skill objects.
				bodyShapeInfo.maskBit = Constant.FloorBit + Constant.HitObjBit + Constant.HitSkillObjBit;
				mBody.createShape(bodyShapeInfo);
				
				objCtrl.MBody = mBody;
				
				// continueTime holds the charge time in seconds; damage and buffs read it later.
				objCtrl.continueTime = 0.0f;
				objCtrl.updateFunc = new ObjectController.DupdateFunc(delegate(float deltime)
				                                                      {
					// While it is being carried (flag 0), the stone is pinned 1.5 above the hero
					// each frame.
					if (objCtrl.flag == 0)
					{
						{
							Vector2 pos = objCtrl.MBody.Pos;
							pos.x = hc_.MBody.Pos.x;
							pos.y = hc_.MBody.Pos.y + 1.5f;
							objCtrl.MBody.Pos = pos;
						}
						
						// Charge is capped at 3, so the bar fraction stays between 0 and 1. For
						// example, after 1.5 s it shows 0.5.
						objCtrl.continueTime = Mathf.Min(3.0f, objCtrl.continueTime + deltime);
						hc_.updateBajieBar(objCtrl.continueTime / 3.0f);

						if (hc_.Uid == AppDelegate.UID && targetSelectObj != null)
						{
							targetSelectObj.transform.position = new Vector2(HeroManger.Instance.MouseX, HeroManger.Instance.MouseY);
						}
						
					}
					else
					{
						// After the throw the marker is recycled, and nulling it makes this happen
						// once.
						if (hc_.Uid == AppDelegate.UID && targetSelectObj != null)
						{
							PoolManager.Instance.RecoveryObj(targetSelectObj);
							targetSelectObj = null;
						}

						if (objCtrl.explodeFlag)
						{
							// Time 0 ends the stone, and clearing explodeFlag keeps the blast from
							// being applied again on a later update.
							objCtrl.Time = 0;
							objCtrl.explodeFlag = false;

							string baozhaEffectName = "baozha_stone_141";
							if (hc_.SkinId == 142)
							{
								baozhaEffectName = "baozha_stone_142";
							}
							GameObject baozhaEffectObj = SingtonMgr.effectFactory.createEffect(baozhaEffectName);
							baozhaEffectObj.name = baozhaEffectName;
							baozhaEffectObj.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
							baozhaEffectObj.transform.position = objCtrl.MBody.Pos;

							// Radius-3 overlap against hero-layer bodies around the stone's
							// current position.
							List<PhysicsBody> atkBodyArr = PhysicsWorld.Instance.OverlapCircleAll(objCtrl.MBody.Pos, 3.0f, Constant.BulletBit, Constant.HeroBit);
							//攻击到人
							if (atkBodyArr != null)
							{
								for (int i = 0; i < atkBodyArr.Count; i++)
								{
									PhysicsBody atkBody = atkBodyArr[i];
									if (atkBody.MGameObject == null)
									{
										continue;
									}
									if (atkBody.MGameObject.CompareTag("Hero"))
									{
										HeroBase hb = atkBody.MGameObject.GetComponent<HeroBase>();
										// Each enemy hero takes two hits. The first is scaled by
										// percent entry 112903 and may heal the owner (EatBlood).
										// The second is real damage equal to the thrower's MaxHp
										// times entry 112905 percent: MaxHp 2000 and Effect 10
										// give 200. The hero then gets buff 10008.
										if (hc_.TeamId != hb.TeamId)
										{
											//基础伤害
											GameObject actobj = new GameObject();
											// The AttackController only carries the hit data, so
											// its temporary GameObject is destroyed right after
											// the hit.
											AttackController actCtrl = actobj.AddComponent<AttackController>();
											actCtrl.isSkill = true;
											actCtrl.EatBlood = true;
											actCtrl.setOwner(hc_, false);
											actCtrl.DamageMult = (float)BaseData.SubBuffBaseMap[129][112903].Effect / 100.0f;

											hb.getHurt(actCtrl, 1);
											
											UnityEngine.Object.Destroy(actobj);

											GameObject actobj2 = new GameObject();
											AttackController actCtrl2 = actobj2.AddComponent<AttackController>();
											actCtrl2.isSkill = true;
											actCtrl2.setOwner(hc_, false);
											actCtrl2.RealDamage = (float)hc_.getAttrManager().MaxHp * ((float)BaseData.SubBuffBaseMap[129][112905].Effect / 100.0f);
											hb.getHurt(actCtrl2, 1);
											
											UnityEngine.Object.Destroy(actobj2);

											hb.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10008, 50, 1.5f, 0, null), hb, hc_));
										}
									}
									else if (atkBody.MGameObject.CompareTag("Tower"))
									{
										// Enemy towers take the same two hits as heroes but no
										// buff.
										Tower tower = atkBody.MGameObject.GetComponent<Tower>();
										if (tower.TeamId != hc_.TeamId)
										{
											//基础伤害
											GameObject actobj = new GameObject();
											AttackController actCtrl = actobj.AddComponent<AttackController>();
											actCtrl.isSkill = true;
											actCtrl.EatBlood = true;
											actCtrl.setOwner(hc_, false);
											actCtrl.DamageMult = (float)BaseData.SubBuffBaseMap[129][112903].Effect / 100.0f;
											tower.getHurt(actCtrl);
											
											UnityEngine.Object.Destroy(actobj);

											GameObject actobj2 = new GameObject();
											AttackController actCtrl2 = actobj2.AddComponent<AttackController>();
											actCtrl2.isSkill = true;
											actCtrl2.setOwner(hc_, false);
											actCtrl2.RealDamage = (float)hc_.getAttrManager().MaxHp * ((float)BaseData.SubBuffBaseMap[129][112905].Effect / 100.0f);
											tower.getHurt(actCtrl2);
											
											UnityEngine.Object.Destroy(actobj2);
										}
									}
									else if (atkBody.MGameObject.CompareTag("Ore"))
									{
										// Enemy ore is handled the same way as towers.
										Ore ore = atkBody.MGameObject.GetComponent<Ore>();
										if (ore.TeamId != hc_.TeamId)
										{
											//基础伤害
											GameObject actobj = new GameObject();
											AttackController actCtrl = actobj.AddComponent<AttackController>();
											actCtrl.isSkill = true;
											actCtrl.EatBlood = true;
											actCtrl.setOwner(hc_, false);
											actCtrl.DamageMult = (float)BaseData.SubBuffBaseMap[129][112903].Effect / 100.0f;
											ore.getHurt(actCtrl, 1);
											
											UnityEngine.Object.Destroy(actobj);

											GameObject actobj2 = new GameObject();
											AttackController actCtrl2 = actobj2.AddComponent<AttackController>();
											actCtrl2.isSkill = true;
											actCtrl2.setOwner(hc_, false);
											actCtrl2.RealDamage = (float)hc_.getAttrManager().MaxHp * ((float)BaseData.SubBuffBaseMap[129][112905].Effect / 100.0f);
											ore.getHurt(actCtrl2, 1);
											
											UnityEngine.Object.Destroy(actobj2);
										}
									}
								}
							}
						}
					}
					return;
				});
				
				objCtrl.endFunc = new ObjectController.DEndFunc(delegate()
				                                                {
					// Only a thrown stone releases the skill here: it clears attackObjCtrl, resets
					// the skill time and ends the type-129 buff.
					if (objCtrl.flag == 1)
					{
						hc_.getSkillManager().attackObjCtrl = null;
						hc_.getSkillManager().resetSkillTime(true, 1);
						hc_.getBuffManager().endBuffByType(129);
					}
					
					hc_.updateBajieBar(0.0f);
					if (hc_.Uid == AppDelegate.UID && targetSelectObj != null)
					{
						PoolManager.Instance.RecoveryObj(targetSelectObj);
						targetSelectObj = null;
					}
					return;
				});

				objCtrl.contactBeginFunc = new ObjectController.DContactBeginFunc(delegate(ConcactInfo info)
				                                                                     {
					// Picks whichever body in the contact is not the stone.
					PhysicsBody bodyB = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
					if (bodyB.MGameObject == null)
					{
						return;
					}
					if (bodyB.MGameObject.CompareTag("Ground"))
					{
						// Only a contact with Dir 1 counts. It stops horizontal motion, plays the
						// ground blast and sets the sensor shape's category to 0.
						if (info.Dir == 1)
						{
							Vector2 v = mBody.Velocity;
							v.x = 0;
							mBody.Velocity = v;
							string baozhaEffectName = "baozha_stone_db_141";
							if (hc_.SkinId == 142)
							{
								baozhaEffectName = "baozha_stone_db_142";
							}
							GameObject baozhaEffectObj = SingtonMgr.effectFactory.createEffect(baozhaEffectName);
							baozhaEffectObj.name = baozhaEffectName;
							baozhaEffectObj.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
							baozhaEffectObj.transform.position = new Vector3(objCtrl.MBody.Pos.x, objCtrl.MBody.Pos.y, 0.0f);
							
							objCtrl.MBody.Shapes[1].CategoryBit = 0;
						}
					}
					else if (bodyB.MGameObject.CompareTag("Hero"))
					{
						{
							HeroBase hb = bodyB.MGameObject.GetComponent<HeroBase>();
							// Enemy heroes already under buff 10034 are skipped. The 10034 added
							// below stops the same hero from being hit again while it lasts.
							if (hb != null && hc_.TeamId != hb.TeamId && hb.getBuffManager().getBuffEffect(10034) == 0.0f)
							{
								GameObject actobj = new GameObject();
								AttackController actCtrl = actobj.AddComponent<AttackController>();
								actCtrl.setOwner(hc_, false);
								// Percentage damage grows with charge: 0.35 at none and 0.5 at the
								// full 3 seconds.
								actCtrl.PerDamage = 0.35f + objCtrl.continueTime * 0.05f;
								hb.getHurt(actCtrl, 1);
								
								UnityEngine.Object.Destroy(actobj);
								
								hb.setVelocityY(0.0f);
								// The hit hero's vertical speed is zeroed, and buff 10034 gets the
								// stone's horizontal speed for 0.5.
								hb.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10034, objCtrl.MBody.Velocity.x, 0.5f), hb, hc_));
								// The thrower regains HP on every hero hit (addHpPer(30)).
								hc_.getAttrManager().addHpPer(30);
								Debug.LogWarning("actCtrl.PerDamage  " + actCtrl.PerDamage);
								// The third value grows with charge: continueTime 2 and entry
								// 112902 Effect 50 give 1 + 2 * 0.5 = 2.0.
								BuffBase buff = SkillFactory.createBuff(new BuffParam(10007, 
                                           1.0f,
                                           1.0f + objCtrl.continueTime * ((float)BaseData.SubBuffBaseMap[129][112902].Effect / 100.0f), 0, null), 
                               hb, hc_);
								hb.buffManager.addBuff(buff);
							}
						}
					}
					else if (bodyB.MGameObject.CompareTag("HitObj"))
					{
						ObjectController itOwner = bodyB.MObjectController;
						if (itOwner != null)
						{
							if (itOwner.Owner != null)
							{
								if (itOwner.Owner.TeamId != hc_.TeamId)
								{
									// An enemy-owned hit object sets Time to 0 and ends the stone
									// at once.
									objCtrl.Time = 0;	//爆
								}
							}
						}
					}
				});
				
				// Registering the stone here is what lets reStartFunc and endFunc reach it.
				hc_.getSkillManager().attackObjCtrl = objCtrl;
				if (hc_.Moving)
				{
					hc_.setMoving(true);
				}
				return true;
			},
			
			endFunc = delegate()
			{
				hc_.keepAnimation = false;
				// If the stone is still registered when the buff ends, it is ended and the
				// reference is dropped.
				if (hc_.getSkillManager().attackObjCtrl != null)
				{
					hc_.getSkillManager().attackObjCtrl.Time = 0;
					hc_.getSkillManager().attackObjCtrl = null;
				}
				if (hc_.Moving)
				{
					hc_.setMoving(true);
				}
				hc_.updateBajieBar(0.0f);
				return true;
			}
		};
	}
}
