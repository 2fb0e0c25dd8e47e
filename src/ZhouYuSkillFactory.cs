/*
 * Builds the buffs and collision objects for one hero's skills, with all tuning read from
 * BaseData.SubBuffBaseMap groups 187 and 188. createZhouYuSkillBuff alternates between two casts.
 * The first schedules a row of falling balls. A ball that hits ground becomes a one-second blast,
 * and the blast spawns a fire zone. The second cast holds the hero in place, refills a shield and
 * attaches a damaging circle that follows the hero. createZhouYuBeSkillBuff fills hero fields that
 * the others read: ZhouYuFlyBallXOffsetDis, MaxHuDunHpZhouYu, ZhouYuNormalAtkEffectArr and
 * ZhouYuDeadDetalSpeed, so its startFunc has to run before those paths. createZhouYuDeadSprit runs
 * a death phase in which the hero moves as a spirit until it touches an enemy or its time runs
 * out.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class ZhouYuSkillFactory
{	
	/// <summary>
	/// Toggles on the hero's UseSkillStep. A step of 0 moves to 1 and builds the first-stage buff.
	/// Any other value, not only 1, sets the step back to 0 and builds the second-stage buff.
	/// </summary>
	public static BuffBase createZhouYuSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
	{
		if (toHero.UseSkillStep == 0)
		{
			toHero.UseSkillStep++;
			// The skill manager's time is reset on the first stage only, before that buff is
			// returned, so the second cast is not held back by the first.
			toHero.getSkillManager().resetSkillTime();
			return createZhouYuSkillBuff1(buffParam, toHero, fromHero);
		}
		else
		{
			toHero.UseSkillStep = 0;
			return createZhouYuSkillBuff2(buffParam, toHero, fromHero);
		}
	}
	
	/// <summary>
	/// First stage. The animation and the sound start as soon as the buff object is built, not in
	/// startFunc. The balls are scheduled only when startFunc runs.
	/// </summary>
	public static BuffBase createZhouYuSkillBuff1(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
	{
		BuffBase buff = new BuffBase();
		buff.Effect = 1;
		buff.Type = 118701;
		buff.Time = 1f;
		buff.DelayTime = 0.15f;
		toHero.SetAnimation("rifleshoot2_1", false, 2);
		AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[80][1]));
		
		buff.startFunc = () =>
		{
			// If the hero is not a ZhouYuHero, no balls are scheduled, but startFunc still returns
			// true.
			ZhouYuHero heroCtrl = toHero as ZhouYuHero;
			if (heroCtrl)
			{
				var dir = toHero.FaceDir;
				// The first landing point is ahead of the hero in its facing direction, by 118711
				// Effect/100, and 0.5 below its position. For example, Effect 150 with dir -1 puts
				// it 1.5 to the left.
				var pos = new Vector2(toHero.getRPositionX() + dir * (float) BaseData.SubBuffBaseMap[187][118711].Effect / 100, toHero.getRPositionY() - 0.5f);
				// The ball count comes from 118703 Effect and is compared as a float. A value of
				// 2.5 would still run i = 0, 1 and 2.
				for (int i = 0; i < (float) BaseData.SubBuffBaseMap[187][118703].Effect; i++)
				{
					// The loop variable is copied because the delayed closure runs later. A
					// closure over i itself would see the value i has after the loop.
					var index = i;
					// Ball i is delayed by i times 118715 Time, so the balls drop one after
					// another.
					SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(
						i * (float) BaseData.SubBuffBaseMap[187][118715].Time,
						() =>
						{
							createZhouYuFlyBall(heroCtrl, pos, dir, index);
							// All closures share the one captured pos. Each spawn moves it forward
							// by 118713 Effect/100, so if they run in index order, ball k lands k
							// steps past the first point.
							pos.x += dir * ((float) BaseData.SubBuffBaseMap[187][118713].Effect / 100);
						});
				}
			}

			return true;
		};
		return buff;
	}

	/// <summary>
	/// Second stage. It is registered in SingSkillBuffTypeTb, sets a shield, freezes the hero and
	/// attaches an area that lasts 118708 Time.
	/// </summary>
	public static BuffBase createZhouYuSkillBuff2(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
	{
		BuffBase buff = new BuffBase();
		buff.Type = 118708;
		buff.Effect = 1;
		buff.Time = (float)BaseData.SubBuffBaseMap[187][118708].Time;
		// The Contains guard keeps the type from being added again on later casts.
		if (!CommonSkillFactory.SingSkillBuffTypeTb.Contains(118708))
		{
			CommonSkillFactory.SingSkillBuffTypeTb.Add(118708);
		}
		AudioUtil.PlayAudioByDis(toHero, View.ui.getAudioClip(HeroConfig.SoundResDic[80][2]));
		
		ZhouYuHero heroCtrl = toHero as ZhouYuHero;
		// Declared outside startFunc so that endFunc can reach the area created inside it. It
		// stays null if startFunc never ran, which is why endFunc checks it.
		ObjectController secondSkillObjCtrl = null;
		buff.startFunc = () =>
		{
			// Plays the opening clip once, then queues a looping hold. keepAnimation holds it, and
			// velocity and gravity are zeroed so the hero hangs in place.
			toHero.SetAnimation("rifleshoot2_2_1", false, 2);
			toHero.AddAnimation("rifleshoot2_2_2", true, 2);
			toHero.keepAnimation = true;
			toHero.setMoving(false);
			toHero.setVelocity(Vector2.zero);
			toHero.setGravitySacel(0.0f);
			toHero.Stop = true;
			toHero.BCanFlashWhenStop = true;
			toHero.BCanTuisanWhenStop = true;
			// Stop is cleared after 1 second, while the buff itself lasts longer.
			SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(1f,
				() => { toHero.Stop = false; });
			//处理护盾
			toHero.getAttrManager().HuDunHpZhouYu =
				toHero.getAttrManager().MaxHuDunHpZhouYu;
			toHero.changeSkillObjAlpha(1);
			if (heroCtrl)
			{
				// Cancels the clear still pending from an earlier cast before scheduling a new
				// one. Without this, the old timer would empty the new shield early.
				SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById(heroCtrl.ZhouYuHunDunEndFuncId);
				//绑定结束时清除护盾
				heroCtrl.ZhouYuHunDunEndFuncId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime((float)BaseData.SubBuffBaseMap[187][118708].Time,
						() =>
						{
							// When the buff time is up, the shield and the skill object's alpha
							// both go to 0.
							toHero.getAttrManager().HuDunHpZhouYu = 0;
							toHero.changeSkillObjAlpha(0);
						});
			}

			//绑定AOE
			secondSkillObjCtrl = GameUtil.createObjectCtrlAttachBody(toHero, string.Format("Effect_skill2_Zhouyu{0}", toHero.SkinId),
			(float)BaseData.SubBuffBaseMap[187][118708].Time, 0, false, toHero.getRPosition(), ShapeType.Circle, 
			true, (float)BaseData.SubBuffBaseMap[187][118708].Effect + 1, 0, Constant.BulletBit, Constant.HeroBit);
			
			
			// The visual scale is set to 118708 Effect, apart from the collider size. Skin 243
			// divides it by 2.3.
			var scale = secondSkillObjCtrl.MGameObject.transform.localScale;
			scale.x = (float) BaseData.SubBuffBaseMap[187][118708].Effect;
			scale.y = (float) BaseData.SubBuffBaseMap[187][118708].Effect;
			if (toHero.SkinId == 243)
			{
				scale.x /= 2.3f;
				scale.y /= 2.3f;
			}
			secondSkillObjCtrl.MGameObject.transform.localScale = scale;
			
			secondSkillObjCtrl.updateFunc = (float time) =>
			{
				// Each update moves the area's body to the hero, so it follows every move.
				secondSkillObjCtrl.MBody.Pos = toHero.getRPosition();
			};
			secondSkillObjCtrl.contactBeginFunc = (info) =>
			{
				// Contact info gives two bodies; the other party is whichever one is not this
				// area.
				var buddy = info.Body1.Id == secondSkillObjCtrl.MBody.Id ? info.Body2 : info.Body1;
				if (buddy.MGameObject != null)
				{
					if (buddy.MGameObject.CompareTag("Hero"))
					{
						var heroController = buddy.MGameObject.GetComponent<HeroBase>();
						// An enemy hero gets bleed buff 118709 at 118709 Effect/100 for the area's
						// lifetime, with 118709 Time as the fourth argument.
						if (heroController != null && heroController.TeamId != toHero.TeamId)
						{
							heroController.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodBuff(
								new BuffParam(118709, (float)BaseData.SubBuffBaseMap[187][118709].Effect / 100, (float)BaseData.SubBuffBaseMap[187][118708].Time,
									(float)BaseData.SubBuffBaseMap[187][118709].Time),
								heroController, toHero));
						}

					}
					else if (buddy.MGameObject.CompareTag("Tower"))
					{
						var towerController = buddy.MGameObject.GetComponent<Tower>();
						if (towerController.TeamId != toHero.TeamId)
						{
							// getHurtNum counts overlapping sources. Only the first contact makes
							// the durative AttackController, and later contacts only raise the
							// count.
							if (towerController.getHurtNum == 0)
							{
								var go = new GameObject();
								var attackCtrl = go.AddComponent<AttackController>();
								// A new GameObject hosts the controller, which is handed to the
								// tower to hold while the contact lasts.
								attackCtrl.DamageMult = (float) BaseData.SubBuffBaseMap[187][118709].Effect / 100;
								attackCtrl.isSkill = true;
								attackCtrl.setOwner(toHero);
								towerController.SetDurativeAttackCtrl(attackCtrl,
									BaseData.SubBuffBaseMap[187][118709].Time);
							}

							towerController.getHurtNum++;
						}
					}
					else if (buddy.MGameObject.CompareTag("Ore"))
					{
						var oreController = buddy.MGameObject.GetComponent<Ore>();
						if (oreController.TeamId != toHero.TeamId)
						{
							if (oreController.getHurtNum == 0)
							{
								var go = new GameObject();
								var attackCtrl = go.AddComponent<AttackController>();
								attackCtrl.DamageMult = (float) BaseData.SubBuffBaseMap[187][118709].Effect / 100;
								attackCtrl.setOwner(toHero);
								attackCtrl.isSkill = true;
								oreController.SetDurativeAttackCtrl(attackCtrl,
									BaseData.SubBuffBaseMap[187][118709].Time);
							}

							oreController.getHurtNum++;
						}
					}
				}
			};
			// Leaving the area ends the bleed on enemy heroes and removes the durative controller
			// from towers and ores.
			secondSkillObjCtrl.contactEndFunc =
				(info) =>
				{
					var buddy = info.Body1.Id == secondSkillObjCtrl.MBody.Id ? info.Body2 : info.Body1;
					if (buddy.MGameObject != null)
					{
						if (buddy.MGameObject.CompareTag("Hero"))
						{
							var heroController = buddy.MGameObject.GetComponent<HeroBase>();
							if (heroController != null && heroController.TeamId != toHero.TeamId)
							{
								heroController.buffManager.endBuffByType(118709);
							}

						}
						else if (buddy.MGameObject.CompareTag("Tower"))
						{
							var towerController = buddy.MGameObject.GetComponent<Tower>();
							if (towerController.TeamId != toHero.TeamId)
							{
								towerController.RemoveDurativeAttackCtrl();
							}
						}
						else if (buddy.MGameObject.CompareTag("Ore"))
						{	
							var oreController = buddy.MGameObject.GetComponent<Ore>();
							if (oreController.TeamId != toHero.TeamId)
							{
								oreController.RemoveDurativeAttackCtrl();
							}
						}
					}
				};
			return true;
		};
		// Setting Time to 0 ends the area early if the buff ends early. Gravity returns to 1, and
		// the animation lock is released before the closing clip plays.
		buff.endFunc = () =>
		{
			if (secondSkillObjCtrl != null)
			{
				secondSkillObjCtrl.Time = 0;
			}
			toHero.setGravitySacel(1);

			toHero.keepAnimation = false;
			toHero.SetAnimation("rifleshoot2_2_3", false, 2);
			return true;
		};
		return buff;
	}
	
	/// <summary>
	/// 生成技能Buff1，飞行球
	/// </summary>
	public static void createZhouYuFlyBall(ZhouYuHero owner, Vector2 pos, int dir, int index)
	{
		// With no owner, no indicator or ball is made.
		if (owner == null)
		{
			return;
		}
		// The ball lives 1 second longer than its planned fall time, so it can still reach ground
		// past the target.
		var existMaxTime = (float) BaseData.SubBuffBaseMap[187][118714].Time + 1;
		//施法指示物
		var indicatorGo =
			SingtonMgr.effectFactory.createEffect(string.Format("Effect_skill1Indicator_ZhouYu{0}", owner.SkinId));
		// The indicator sits on the landing point itself, while the ball starts offset from it.
		indicatorGo.transform.position = pos;
		
		//飞行球
		var flyBallObjCtrl = GameUtil.createObjectCtrlAttachBody(owner,
			string.Format("Effect_skill1FallOff_ZhouYu{0}", owner.SkinId),
			existMaxTime, 0, false, new Vector2(pos.x + -dir * owner.ZhouYuFlyBallXOffsetDis, pos.y +
			((float) BaseData.SubBuffBaseMap[187][118712].Effect / 100)),
			ShapeType.Circle, true, (float) BaseData.SubBuffBaseMap[187][118702].Effect / 100, 0, Constant.BulletBit, Constant.HeroBit);
		// The ball starts at pos minus dir times ZhouYuFlyBallXOffsetDis across and 118712
		// Effect/100 up. The velocity covers both distances in 118714 Time, so it reaches pos at
		// that time. For example, offset 2, height 3 and time 0.5 give a velocity of (4*dir, -6).
		var speed = new Vector2(dir * owner.ZhouYuFlyBallXOffsetDis /
		                        ((float) BaseData.SubBuffBaseMap[187][118714].Time),
			-((float) BaseData.SubBuffBaseMap[187][118712].Effect / 100) / ((float) BaseData.SubBuffBaseMap[187][118714].Time));
		flyBallObjCtrl.MBody.offsetX = owner.FaceDir == 1 ? 1 : -1;
		flyBallObjCtrl.MBody.offsetY = -1f;
		// The rotation set next tilts the sprite by 90 minus 118717 Effect degrees. It is negative
		// when facing right and mirrored around 180 when facing left, matching the slant of the
		// path.
		flyBallObjCtrl.setVelocity(speed);
		//旋转特效
		flyBallObjCtrl.MGameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0,
			dir == 1 ? -(90 - ((float) BaseData.SubBuffBaseMap[187][118717].Effect)) :
				180 + (90 - ((float) BaseData.SubBuffBaseMap[187][118717].Effect))));
		// Floor is added to the mask only after the planned fall time. Before that the ball passes
		// through floors and lands at its mark.
		SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime((float) BaseData.SubBuffBaseMap[187][118714].Time,
			() => {flyBallObjCtrl.MBody.Shapes[0].MaskBit = Constant.HeroBit + Constant.FloorBit;});
		flyBallObjCtrl.endFunc = () =>
		{
			// The indicator goes back to the pool when the ball ends, whichever way it ends.
			PoolManager.Instance.RecoveryObj(indicatorGo);
		};
		flyBallObjCtrl.contactBeginFunc = (info) =>
		{
			var buddy = info.Body1.Id == flyBallObjCtrl.MBody.Id ? info.Body2 : info.Body1;
			if (buddy.MGameObject != null)
			{
				if (buddy.MGameObject.CompareTag("Hero"))
				{
					var heroController = buddy.MGameObject.GetComponent<HeroBase>();
					// An enemy hero it hits gets buff 118799 carrying the ball's downward speed
					// for the fall time, so it is dragged along, and then takes 118701 Effect/100
					// damage right away.
					if (heroController != null && heroController.TeamId != owner.TeamId)
					{
						//造成伤害
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonStrongYMovementBuff(
							new BuffParam(118799, speed.y, BaseData.SubBuffBaseMap[187][118714].Time),
							heroController, owner));
						// The temporary GameObject exists only to host the AttackController for
						// the getHurt call and is destroyed right after.
						var go = new GameObject();
						var attackCtrl = go.AddComponent<AttackController>();
						attackCtrl.isSkill = true;
						attackCtrl.DamageMult = BaseData.SubBuffBaseMap[187][118701].Effect/100f;
						attackCtrl.setOwner(owner);
						heroController.getHurt(attackCtrl, 1);
						GameObject.Destroy(go);
					}

				}
				else if (buddy.MGameObject.CompareTag("Tower"))
				{
					var towerController = buddy.MGameObject.GetComponent<Tower>();
					if (towerController != null && towerController.TeamId != owner.TeamId)
					{
						//造成伤害
						var go = new GameObject();
						var attackCtrl = go.AddComponent<AttackController>();
						attackCtrl.isSkill = true;
						attackCtrl.DamageMult = BaseData.SubBuffBaseMap[187][118701].Effect/100f;
						attackCtrl.setOwner(owner);
						towerController.getHurt(attackCtrl);
						GameObject.Destroy(go);
					}

				}
				else if (buddy.MGameObject.CompareTag("Ore"))
				{
					var oreController = buddy.MGameObject.GetComponent<Ore>();
					if (oreController != null && oreController.TeamId != owner.TeamId)
					{
						//造成伤害
						var go = new GameObject();
						var attackCtrl = go.AddComponent<AttackController>();
						attackCtrl.isSkill = true;
						attackCtrl.DamageMult = BaseData.SubBuffBaseMap[187][118701].Effect/100f;
						attackCtrl.setOwner(owner);
						oreController.getHurt(attackCtrl, 1);
						GameObject.Destroy(go);
					}

				}
				else if (buddy.MGameObject.CompareTag("Ground"))
				{
					// The blast point is the ball's body position. When lifeTime is at least
					// existMaxTime minus 0.9, it is lowered by 0.8. For example, a fall time of
					// 0.5 gives existMaxTime 1.5 and a threshold of 0.6.
					var explorePos = flyBallObjCtrl.MBody.Pos;
					if (flyBallObjCtrl.lifeTime >= existMaxTime - 0.9f)
					{
						explorePos.y -= 0.8f;
					}
					// The ball is ended at once and the blast is spawned 0.1 s later, at the
					// position captured above.
					flyBallObjCtrl.Time = 0f;
					SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.1f, () =>
					{
						createZhouYuFlyBallExplore(owner, explorePos, index);
					});
				}
			}
		};
		
		// Separating from an enemy hero ends the 118799 movement buff the ball applied.
		flyBallObjCtrl.contactEndFunc = (info) =>
		{
			var buddy = info.Body1.Id == flyBallObjCtrl.MBody.Id ? info.Body2 : info.Body1;
			if (buddy.MGameObject != null)
			{
				if (buddy.MGameObject.CompareTag("Hero"))
				{
					var heroController = buddy.MGameObject.GetComponent<HeroBase>();
					if (heroController != null && heroController.TeamId != owner.TeamId)
					{
						heroController.buffManager.endBuffByType(118799);
					}
				}
			}
		};
	}
	
	/// <summary>
	/// Blast: a circle that lasts 1 second with its size from 118716 Effect/100. It hits once on
	/// contact, then always spawns a fire zone at its own body position.
	/// </summary>
	public static void createZhouYuFlyBallExplore(HeroController owner, Vector2 pos, int index)
	{
		if (owner == null)
		{
			return;
		}
		// Raised 0.5 here. createZhouYuFlyBallSlashFire lowers it 0.5 again, so the fire zone ends
		// up back at the given point.
		pos.y += 0.5f;
		var flyBallExploreObjCtrl = GameUtil.createObjectCtrlAttachBody(owner,
			string.Format("Effect_skill1Boom_ZhouYu{0}", owner.SkinId),
			1, 0, false, pos,
			ShapeType.Circle, true, (float) BaseData.SubBuffBaseMap[187][118716].Effect / 100, 0,
			Constant.BulletBit, Constant.HeroBit);
		flyBallExploreObjCtrl.contactBeginFunc = (info) =>
		{
			var buddy = info.Body1.Id == flyBallExploreObjCtrl.MBody.Id ? info.Body2 : info.Body1;
			if (buddy.MGameObject != null)
			{
				if (buddy.MGameObject.CompareTag("Hero"))
				{
					var heroController = buddy.MGameObject.GetComponent<HeroBase>();
					// An enemy hero takes 118704 Effect/100 damage, then gets slow 118798,
					// attack-speed cut 118797 and jump cut 118796. All three use 118705 Effect/100
					// for 118705 Time.
					if (heroController != null && heroController.TeamId != owner.TeamId)
					{
						//造成伤害
						var go = new GameObject();
						var attackCtrl = go.AddComponent<AttackController>();
						attackCtrl.isSkill = true;
						attackCtrl.DamageMult = BaseData.SubBuffBaseMap[187][118704].Effect/100f;
						attackCtrl.setOwner(owner);
						heroController.getHurt(attackCtrl, 1);
						GameObject.Destroy(go);
						//减速
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(
							new BuffParam(118798, (float) BaseData.SubBuffBaseMap[187][118705].Effect/100,
								BaseData.SubBuffBaseMap[187][118705].Time),
							heroController, owner));
						//攻速
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonSubAttackSpeedBuff(
							new BuffParam(118797, (float) BaseData.SubBuffBaseMap[187][118705].Effect/100,
								BaseData.SubBuffBaseMap[187][118705].Time),
							heroController, owner));
						//跳跃上限
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonSubJumplengthPerBuff(
							new BuffParam(118796, (float) BaseData.SubBuffBaseMap[187][118705].Effect/100,
								BaseData.SubBuffBaseMap[187][118705].Time),
							heroController, owner));
					}

				}
				else if (buddy.MGameObject.CompareTag("Tower"))
				{
					// Towers and ores take the same 118704 damage once but get no debuffs.
					var towerController = buddy.MGameObject.GetComponent<Tower>();
					if (towerController != null && towerController.TeamId != owner.TeamId)
					{
						//造成伤害
						var go = new GameObject();
						var attackCtrl = go.AddComponent<AttackController>();
						attackCtrl.isSkill = true;
						attackCtrl.DamageMult = BaseData.SubBuffBaseMap[187][118704].Effect/100f;
						attackCtrl.setOwner(owner);
						towerController.getHurt(attackCtrl);
						GameObject.Destroy(go);

					}

				}
				else if (buddy.MGameObject.CompareTag("Ore"))
				{
					var oreController = buddy.MGameObject.GetComponent<Ore>();
					if (oreController != null && oreController.TeamId != owner.TeamId)
					{
						//造成伤害
						var go = new GameObject();
						var attackCtrl = go.AddComponent<AttackController>();
						attackCtrl.isSkill = true;
						attackCtrl.DamageMult = BaseData.SubBuffBaseMap[187][118704].Effect/100f;
						attackCtrl.setOwner(owner);
						oreController.getHurt(attackCtrl, 1);
						GameObject.Destroy(go);
					}

				}
			}
		};
		createZhouYuFlyBallSlashFire(owner, flyBallExploreObjCtrl.MBody.Pos, index);
	}
	
	/// <summary>
	/// Fire zone: a rectangle that lasts 118710 Time, with its size argument twice the blast's
	/// 118716 Effect/100. It applies effects while a target overlaps and removes them when the
	/// target leaves.
	/// </summary>
	public static void createZhouYuFlyBallSlashFire(HeroController owner, Vector2 pos, int index)
	{
		if (owner == null)
		{
			return;
		}
		pos.y -= 0.5f;
		var flyBallSlashFireObjCtrl = GameUtil.createObjectCtrlAttachBody(owner,
			string.Format("Effect_skill1Repeat_ZhouYu{0}", owner.SkinId),
			(float)BaseData.SubBuffBaseMap[187][118710].Time, 0, false, pos,
			ShapeType.Rect, true, 2 * (float)BaseData.SubBuffBaseMap[187][118716].Effect / 100, 0.5f,
			Constant.BulletBit, Constant.HeroBit);
		// sortingOrder is the ball's index, so a later ball's fire draws over an earlier one.
		flyBallSlashFireObjCtrl.MGameObject.GetComponent<Renderer>().sortingOrder = index;
		flyBallSlashFireObjCtrl.contactBeginFunc = (info) =>
		{
			var buddy = info.Body1.Id == flyBallSlashFireObjCtrl.MBody.Id ? info.Body2 : info.Body1;
			if (buddy.MGameObject != null)
			{
				if (buddy.MGameObject.CompareTag("Hero"))
				{
					var heroController = buddy.MGameObject.GetComponent<HeroBase>();
					// An enemy hero inside gets bleed 118706 plus the same three debuff types as
					// the blast, all lasting as long as the zone. contactEndFunc ends all four
					// types.
					if (heroController != null && heroController.TeamId != owner.TeamId)
					{
						//施加持续掉血buff
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonSubBloodBuff(
							new BuffParam(118706, (float) BaseData.SubBuffBaseMap[187][118706].Effect/100,
								BaseData.SubBuffBaseMap[187][118710].Time, BaseData.SubBuffBaseMap[187][118706].Time),
							heroController, owner));
						//减速
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonSpeedComedownBuff(
							new BuffParam(118798, (float) BaseData.SubBuffBaseMap[187][118705].Effect/100,
								BaseData.SubBuffBaseMap[187][118710].Time),
							heroController, owner));
						//攻速
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonSubAttackSpeedBuff(
							new BuffParam(118797, (float) BaseData.SubBuffBaseMap[187][118705].Effect/100,
								BaseData.SubBuffBaseMap[187][118710].Time),
							heroController, owner));
						//跳跃上限
						heroController.buffManager.addBuff(CommonSkillFactory.createCommonSubJumplengthPerBuff(
							new BuffParam(118796, (float) BaseData.SubBuffBaseMap[187][118705].Effect/100,
								BaseData.SubBuffBaseMap[187][118710].Time),
							heroController, owner));
					}

				}
				else if (buddy.MGameObject.CompareTag("Tower"))
				{
					var towerController = buddy.MGameObject.GetComponent<Tower>();
					if (towerController.TeamId != owner.TeamId)
					{	
						// Same first-contact rule as the second stage: only when getHurtNum is 0
						// is a durative controller made, with damage 118706 Effect/100.
						if ((float) towerController.getHurtNum == 0)
						{
							var go = new GameObject();
							var attackCtrl = go.AddComponent<AttackController>();
							attackCtrl.DamageMult = (float) BaseData.SubBuffBaseMap[187][118706].Effect / 100;
							attackCtrl.isSkill = true;
							attackCtrl.setOwner(owner);
							towerController.SetDurativeAttackCtrl(attackCtrl,
								BaseData.SubBuffBaseMap[187][118706].Time);
						}

						towerController.getHurtNum++;
					}

				}
				else if (buddy.MGameObject.CompareTag("Ore"))
				{
					var oreController = buddy.MGameObject.GetComponent<Ore>();
					if (oreController.TeamId != owner.TeamId)
					{	
						if ((float) oreController.getHurtNum == 0)
						{
							var go = new GameObject();
							var attackCtrl = go.AddComponent<AttackController>();
							attackCtrl.DamageMult = (float) BaseData.SubBuffBaseMap[187][118706].Effect / 100;
							attackCtrl.setOwner(owner);
							attackCtrl.isSkill = true;
							oreController.SetDurativeAttackCtrl(attackCtrl,
								BaseData.SubBuffBaseMap[187][118706].Time);
						}

						oreController.getHurtNum++;
					}

				}
			}
		};
		flyBallSlashFireObjCtrl.contactEndFunc =
			(info) =>
			{
				var buddy = info.Body1.Id == flyBallSlashFireObjCtrl.MBody.Id ? info.Body2 : info.Body1;
				if (buddy.MGameObject != null)
				{
					if (buddy.MGameObject.CompareTag("Hero"))
					{
						var heroController = buddy.MGameObject.GetComponent<HeroBase>();
						if (heroController != null && heroController.TeamId != owner.TeamId)
						{	
							// Ends the bleed and the three debuffs by type as the hero leaves the
							// zone.
							heroController.buffManager.endBuffByType(118706);
							heroController.buffManager.endBuffByType(118798);
							heroController.buffManager.endBuffByType(118797);
							heroController.buffManager.endBuffByType(118796);
						}
					}
					else if (buddy.MGameObject.CompareTag("Tower"))
					{
						var towerController = buddy.MGameObject.GetComponent<Tower>();
						if (towerController.TeamId != owner.TeamId)
						{
							towerController.RemoveDurativeAttackCtrl();
						}
					}
					else if (buddy.MGameObject.CompareTag("Ore"))
					{
						var oreController = buddy.MGameObject.GetComponent<Ore>();
						if (oreController.TeamId != owner.TeamId)
						{
							oreController.RemoveDurativeAttackCtrl();
						}
					}
				}
			};

	}

	/// <summary>
	/// Starts the spirit phase at once, then adds a 118801 buff. Its startFunc sets the spirit
	/// moving with a hit body, and its endFunc restores the hero and marks it dead.
	/// </summary>
	public static void createZhouYuDeadSprit(ZhouYuHero owner)
	{
		if (owner == null)
		{
			return;
		}
		// Gravity off, the spirit flag on, all current buffs ended, and the decoration effects
		// from createZhouYuBeSkillBuff hidden.
		owner.setGravitySacel(0);
		owner.ZhouYuSpritState = true;
		owner.buffManager.endAllBuffV2();
		for (int i = 0; i < owner.ZhouYuNormalAtkEffectArr.Count; i++)
		{
			owner.ZhouYuNormalAtkEffectArr[i].SetActive(false);
		}
		var buff = new BuffBase();
		
		buff.Effect = 1;
		buff.Type = 118801;
		buff.Time = (float) BaseData.SubBuffBaseMap[188][118801].Time;
		// DelayTime is 0.9, which leaves time for the death clip and the effect swap scheduled
		// below.
		buff.DelayTime = 0.9f;

		owner.ZhouYuSpritUnderContrlX = false;
		owner.ZhouYuSpritUnderContrlY = false;
		// Revive, control, attacking and being attacked are all switched off until endFunc turns
		// them back on.
		owner.autoRevive = false;
		owner.canControl = false;
		owner.BCanAttack = false;
		owner.CanBeAttack = false;
		owner.SetAnimation("death1", false);
		// After 0.2 s the skeleton is hidden and the death effect is parented to rotateNode.
		// Copying lossyScale into localScale keeps its world size from before the parenting.
		SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.2f, () =>
		{
			owner.skeletonAnimation.gameObject.SetActive(false);
			var effectDead =
				SingtonMgr.effectFactory.createEffect(string.Format("Effect_dead_Zhouyu{0}", owner.SkinId));
			effectDead.transform.parent = owner.rotateNode;
			effectDead.transform.localPosition = new Vector3(0.28f, 0.26f, 0f);
			effectDead.transform.localScale = effectDead.transform.lossyScale;
		});

		// Gravity is set to 0 again 0.02 s later as well as here.
		SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(0.02f, () =>
		{
			owner.setGravitySacel(0);
		});
		owner.resetXYSpeed();
		owner.setMoving(false);
		owner.ZhouYuCanControlWhenDead = false;
		buff.startFunc = () =>
		{
			// The spirit shows at half alpha, shifted 0.5 in the facing direction, with the run
			// loop locked.
			owner.setGravitySacel(0);
			owner.skeletonAnimation.skeleton.A = 0.5f;
			owner.skeletonAnimation.gameObject.SetActive(true);
			owner.MBody.Pos = new Vector2(owner.MBody.Pos.x + owner.FaceDir * 0.5f, owner.MBody.Pos.y);

			owner.ZhouYuCanControlWhenDead = true;
			owner.SetAnimation("run1", true);
			owner.keepAnimation = true;
			owner.resetXYSpeed();
			// Starts ZhouYuDeadSpeed at 118804 Effect/100. createZhouYuBeSkillBuff's effectFunc
			// then lowers it toward its floor.
			owner.ZhouYuDeadSpeed = ((float) BaseData.SubBuffBaseMap[188][118804].Effect / 100);
			if (owner.aiModel)
			{
				// AI-controlled heroes aim at the nearest enemy hero within 1000. If there is
				// none, or the hero is player-controlled, the spirit moves only horizontally.
				var enemy = SingtonMgr.gameManager.getBadHeroNearestInnerDis(owner, owner, 1000);
				if (enemy != null)
				{
					var dis = enemy.getRPosition() - owner.getRPosition();
					var angle = Vector2.Angle(dis, Vector2.right);
					// Vector2.Angle is unsigned, 0 to 180, so it is negated when the enemy is
					// lower. For example, an enemy offset of (3, -4) gives 53.13, then -53.13, and
					// a velocity of (0.6, -0.8) times the speed.
					if ((owner.getRPosition().y - enemy.getRPosition().y) > 0.00001f)
					{
						angle = -angle;
					}

					var angleRad = Mathf.Deg2Rad * angle;
					var velocity = new Vector2(((float) BaseData.SubBuffBaseMap[188][118804].Effect / 100) * Mathf.Cos(angleRad),
						((float) BaseData.SubBuffBaseMap[188][118804].Effect / 100) * Mathf.Sin(angleRad));
					// Faces whichever way the x velocity points, with 0 counting as left.
					owner.setDirection(velocity.x > 0 ? 1 : -1 );
					owner.setVelocity(velocity);
				}
				else
				{
					owner.setVelocityX(owner.FaceDir * ((float) BaseData.SubBuffBaseMap[188][118804].Effect / 100));
				}
			}
			else
			{
				owner.setVelocityX(owner.FaceDir * ((float) BaseData.SubBuffBaseMap[188][118804].Effect / 100));
			}
			// An invisible circle of size 1 follows the hero for the buff's duration and is kept
			// on the hero so endFunc can end it.
			var deadSpritObjCtrl = GameUtil.createObjectCtrlAttachBody(owner, string.Empty,
				(float) BaseData.SubBuffBaseMap[188][118801].Time, 0, false, owner.getRPosition(),
				ShapeType.Circle, true, 1, 0, Constant.BulletBit, Constant.HeroBit);
			deadSpritObjCtrl.updateFunc = (float time) => { deadSpritObjCtrl.MBody.Pos = owner.getRPosition();};
			deadSpritObjCtrl.contactBeginFunc = (info) =>
			{
				var buddy = info.Body1.Id == deadSpritObjCtrl.MBody.Id ? info.Body2 : info.Body1;
				if (buddy.MGameObject != null)
				{
					if (buddy.MGameObject.CompareTag("Hero"))
					{
						var heroController = buddy.MGameObject.GetComponent<HeroBase>();
						if (heroController != null && heroController.TeamId != owner.TeamId)
						{
							//伤害
							var go = new GameObject();
							var attackCtrl = go.AddComponent<AttackController>();
							attackCtrl.isSkill = true;
							attackCtrl.DamageMult = (float) BaseData.SubBuffBaseMap[188][118801].Effect/100;
							attackCtrl.setOwner(owner);
							heroController.getHurt(attackCtrl, 1);
							UnityEngine.Object.Destroy(go);
							//结束
							owner.buffManager.endBuffByType(118801);

						}
					}

				}
			};
			owner.ZhouYuDeadSpritObjCtrl = deadSpritObjCtrl;
			return true;
		};
		// Runs on timeout or on an early end from a hit. It undoes the spirit setup, sets shape
		// 1's mask to floor, marks the hero not alive with autoRevive on, and dispatches HeroKill
		// if ZhouYuKillInfo was set.
		buff.endFunc = () =>
		{
			owner.ZhouYuSpritState = false;
			if (owner.ZhouYuDeadSpritObjCtrl != null)
			{
				owner.ZhouYuDeadSpritObjCtrl.Time = 0;
				owner.ZhouYuDeadSpritObjCtrl = null;
			}

			owner.skeletonAnimation.skeleton.A = 1;
			for (int i = 0; i < owner.ZhouYuNormalAtkEffectArr.Count; i++)
			{
				owner.ZhouYuNormalAtkEffectArr[i].SetActive(true);
			}
			owner.keepAnimation = false;
			owner.preEndAllBuff = true;
			owner.resetXYSpeed();
			owner.SetAnimation("death", false);
			owner.autoRevive = true;
			owner.Alive = false;
			owner.setGravitySacel(1);
			owner.canControl = true;
			owner.MBody.Shapes[1].MaskBit = Constant.FloorBit;
			owner.BCanAttack = true;
			owner.CanBeAttack = true;
			if (owner.ZhouYuKillInfo != null)
			{
				Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.HeroKill, owner.ZhouYuKillInfo));
			}
			return true;
		};
		owner.buffManager.addBuff(buff);
	}
	
	/// <summary>
	/// Builds a buff whose start sets up the values and effects the other methods use, and whose
	/// effectFunc lowers the spirit speed. Its type is registered once in VoidBeatBackBuffTypeTb.
	/// </summary>
	public static BuffBase createZhouYuBeSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
	{
		BuffBase buff = new BuffBase();
		buff.Effect = 1;
		buff.Type = 118899;
		buff.EffectTime = 0.1f;
		if (!CommonSkillFactory.VoidBeatBackBuffTypeTb.Contains(118899))
		{
			CommonSkillFactory.VoidBeatBackBuffTypeTb.Add(118899);
		}
		ZhouYuHero heroCtrl = toHero as ZhouYuHero;
		buff.startFunc = () =>
		{
			if (heroCtrl)
			{
				// Horizontal start offset equals fall height times tan(118717 angle), so the path
				// makes that angle with the vertical. For example, a height of 3 at 30 degrees
				// gives about 1.732.
				heroCtrl.ZhouYuFlyBallXOffsetDis =
					(float)BaseData.SubBuffBaseMap[187][118712].Effect / 100 * Mathf.Tan(Mathf.Deg2Rad * (float)BaseData.SubBuffBaseMap[187][118717].Effect);

				toHero.skillExtraObj =
					SingtonMgr.effectFactory.createEffect(string.Format("Effect_skill2Shield_ZhouYu{0}",
						toHero.SkinId));
				toHero.skillExtraObj.transform.parent = toHero.rotateNode;
				toHero.skillExtraObj.transform.localPosition =
					new Vector3(0, 0, 0f);
				// Each damage stat is truncated to int before the sum, then scaled by 118707
				// Effect/100. For example, 120.7 + 30 + 0 = 150, and with Effect 150 that gives
				// 225.
				toHero.getAttrManager().MaxHuDunHpZhouYu =
					(((int) toHero.getAttrManager().Damage) + ((int) toHero.getAttrManager().AdDamage) +
					 ((int) toHero.getAttrManager().ApDamage)) * ((float) BaseData.SubBuffBaseMap[187][118707].Effect / 100);
				// The shield effect starts hidden. The second-stage skill shows it with alpha 1
				// and the timed clear sets it back to 0.
				toHero.changeSkillObjAlpha(0);
				// Three fixed local offsets, one for each decoration effect numbered 1 to 3 in the
				// effect names.
				var list = new List<Vector3>();
				list.Add(new Vector3(-0.1f, 1.1f, 0));
				list.Add(new Vector3(-0.6f, 0.12f, 0));
				list.Add(new Vector3(0.43f, 0.35f, 0));
				heroCtrl.ZhouYuNormalAtkEffectArr = new List<GameObject>();
				for (int i = 0; i < list.Count; i++)
				{
					var go =
						SingtonMgr.effectFactory.createEffect(string.Format("Effect_bulletDeco_Zhouyu{0}_{1}",
							toHero.SkinId, i + 1));
					go.transform.parent = toHero.rotateNode;
					go.transform.localPosition = list[i];
					heroCtrl.ZhouYuNormalAtkEffectArr.Add(go);
				}

				// Step per effectFunc call: the 118804 and 118805 Effect values are subtracted,
				// not divided by 100, then divided by 118801 Time times 1000. For example, 800,
				// 200 and Time 2 give 0.3.
				heroCtrl.ZhouYuDeadDetalSpeed = (((float) BaseData.SubBuffBaseMap[188][118804].Effect) - ((float) BaseData.SubBuffBaseMap[188][118805].Effect)) /
				                            (((float) BaseData.SubBuffBaseMap[188][118801].Time) * 1000);
			}

			return true;
		};
		buff.effectFunc = () =>
		{
			// Lowers the speed only while it is above 118805 Effect/100, and Mathf.Max keeps it
			// from dropping below that floor.
			if (heroCtrl && heroCtrl.ZhouYuDeadSpeed > ((float) BaseData.SubBuffBaseMap[188][118805].Effect / 100))
			{
				heroCtrl.ZhouYuDeadSpeed = Mathf.Max(((float) BaseData.SubBuffBaseMap[188][118805].Effect/100), heroCtrl.ZhouYuDeadSpeed - heroCtrl.ZhouYuDeadDetalSpeed);
			}

			return true;
		};
		return buff;
	}
}
