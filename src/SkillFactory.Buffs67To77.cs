/*
 * Builds the timed buffs and one-shot spawns behind several hero skills. Each buff factory fills a
 * BuffBase with a duration and callbacks (startFunc, effectFunc, reStartFunc, endFunc) that run
 * later through the buff's lifecycle, and endFunc undoes what creation and startFunc changed on
 * the hero. Spawned effects get an ObjectController and a PhysicsBody whose shape category and
 * mask bits decide which contacts reach its contactBeginFunc. Most hits are filtered by TeamId.
 * The hero's skill manager is the shared state: its skillTimes counter, its attackObjCtrl slot and
 * resetSkillTime are read and written across these methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


partial class SkillFactory
{

	/// <summary>
	/// Creates a 0.6 s dash in which the hero and its ownerGou fly at speed 25 along two angles
	/// that start 30 degrees to each side of AttackDeg and sweep back and forth on each effect
	/// tick. For example, AttackDeg 10 gives CurVal -20 for the hero and CurVal2 40 for the hook.
	/// </summary>
	public static BuffBase createBuff67(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		bb.Time = 0.6f;
		
		// Movement is frozen and gravity set to 0 at creation, not in startFunc; endFunc is what
		// sets Stop back to false and gravity to 1.
		hc_.Stop = true;
		hc_.setGravitySacel(0);
		
		bb.Step = 0;
		bb.EffectTime = 0.01f;

		// CurVal drives the hero's angle and CurVal2 the hook's; both effect updateFuncs and
		// effectFunc read them live, so changing one here shifts velocity and effect rotation
		// together.
		bb.CurVal = hc_.AttackDeg - 30;
		bb.CurVal2 = hc_.AttackDeg + 30;

		//开始钩子运动
		hc_.ownerGou.Stop = true;
		bb.startFunc = () => 
		{			
			hc_.getSkillManager().resetSkillTime(false, 1);

			//开启攻击粒子
			hc_.ownerGou.parObj.GetComponent<ParticleSystem>().Play();
			hc_.parObj.GetComponent<ParticleSystem>().Play();

			hc_.ownerGou.MBody.Pos = hc_.MBody.Pos;
			hc_.ownerGou.setDirection(hc_.FaceDir);
			hc_.ownerGou.SetAnimation("rifleshoot2_1", false, 2);	//钩子攻击动作

			//设置钩子死亡前的负责移动
			float radian = (float)Math.PI/180 * (float)bb.CurVal2;
			hc_.setVelocity(new Vector2(25f * Mathf.Cos(radian), 25f * Mathf.Sin(radian)));

			// 创建特效进入次元子弹节点
			string effectName = "effect_cc_yj_88";
			// Skins 93, 124 and 157 have their own effect; any other SkinId falls back to
			// effect_cc_yj_88.
			if (hc_.SkinId == 93)
			{
				effectName = "effect_cc_yj_1_93";
			}
			else if (hc_.SkinId == 124)
			{
				effectName  = "effect_cc_yj_1_124";
			}
			else if (hc_.SkinId == 157)
			{
				effectName  = "effect_cc_yj_1_157";
			}
			GameObject bg2 = SingtonMgr.effectFactory.createEffect(effectName);		
			// Parented under the hook's rotate node and then repositioned every frame in
			// updateFunc, one unit behind the hook (opposite FaceDir), with rotation re-applied so
			// it follows CurVal2 as effectFunc changes it.
			bg2.transform.parent = hc_.ownerGou.rotateNode;
			bg2.transform.rotation = Quaternion.Euler(new Vector3(0, 0, (float)bb.CurVal2));
			ObjectController objCtrl2 = SingtonMgr.objectFactory.createObject(bg2);			
			// Copies bb.Time as it stands when startFunc runs (0.6), so this effect and the buff
			// begin with the same lifetime.
			objCtrl2.Time = bb.Time;
			objCtrl2.updateFunc = (float deltime) => 
			{
				Vector2 pos = bg2.transform.position;
				pos.x = hc_.ownerGou.MBody.Pos.x + hc_.FaceDir * (-1);
				pos.y = hc_.ownerGou.MBody.Pos.y;
				bg2.transform.position = pos;
				bg2.transform.rotation = Quaternion.Euler(new Vector3(0, 0, (float)bb.CurVal2));
			};

			//佣兵动作
			hc_.SetAnimation("rifleshoot2_1", true, 2);	//角色攻击动作
			hc_.keepAnimation = true;
			
			//设置次元子弹的初始速度
			float radian2 = (float)Math.PI/180 * (float)bb.CurVal;
			hc_.setVelocity(new Vector2(25f * Mathf.Cos(radian2), 25f * Mathf.Sin(radian2)));
			
			// 创建特效进入次元子弹节点
			string effectName2 = "effect_cc_yj_88";
			if (hc_.SkinId == 93)
			{
				effectName2 = "effect_cc_yj_1_93";
			}
			else if (hc_.SkinId == 124)
			{
				effectName2  = "effect_cc_yj_1_124";
			}
			else if (hc_.SkinId == 157)
			{
				effectName2  = "effect_cc_yj_1_157";
			}
			GameObject bg = SingtonMgr.effectFactory.createEffect(effectName2);		
			bg.transform.parent = hc_.rotateNode;
			bg.transform.rotation = Quaternion.Euler(new Vector3(0, 0, (float)bb.CurVal));
			ObjectController objCtrl = SingtonMgr.objectFactory.createObject(bg);
			objCtrl.Time = bb.Time;
			objCtrl.setOwner(hc_);

			// The skill manager holds this controller while the attack is live; both the explode
			// branch and endFunc clear it back to null.
			hc_.getSkillManager().attackObjCtrl = objCtrl;

			objCtrl.updateFunc = (float deltime) => 
			{
				// The body is pinned to the hero each frame, so the hero's own velocity is what
				// carries the trigger circle.
				Vector2 pos = objCtrl.MBody.Pos;
				pos.x = hc_.MBody.Pos.x + hc_.FaceDir * (-1);
				pos.y = hc_.MBody.Pos.y;
				objCtrl.MBody.Pos = pos;

				bg.transform.rotation = Quaternion.Euler(new Vector3(0, 0, (float)bb.CurVal));

				// 遇到碰撞或伤害后, 钩子和次元子弹就不需要再移动了(只进行下一次技能的倒计时), 此时将钩子的当前移动速度设置为0
				if (objCtrl.explodeFlag)
				{
					// On an explosion both effects' lifetimes are zeroed, the skill timer is
					// restarted, and bb.Time drops to 0.01 so the buff ends almost at once and its
					// endFunc restores the hero. Clearing explodeFlag keeps this branch from
					// running again for the same explosion.
					objCtrl.Time = 0;

					objCtrl2.Time = 0;

					hc_.getSkillManager().attackObjCtrl = null;
					hc_.getSkillManager().resetSkillTime(true, 1);
					objCtrl.explodeFlag = false;
					
					bb.Time = 0.01f;
				}
			};
			// Does the same skill-manager cleanup and buff shortening when the effect's lifetime
			// runs out without an explosion.
			objCtrl.endFunc = () => 
			{
				hc_.getSkillManager().attackObjCtrl = null;
				
				hc_.getSkillManager().resetSkillTime(true, 1);

				objCtrl.explodeFlag = false;
				
				bb.Time = 0.01f;
			};

			// A radius-3 trigger circle in the sensor category, masked against HeroBit; its
			// contacts drive the damage in contactBeginFunc.
			PhysicsBody mBody = PhysicsWorld.Instance.createBody();
			mBody.MGameObject = bg;
			mBody.EventDispter = objCtrl;
			mBody.GravitySacel = 0;
			mBody.IsStatic = false;
			mBody.Pos = new Vector2(bg.transform.position.x, bg.transform.position.y);
			
			ShapeInfo shapeInfo = new ShapeInfo();
			shapeInfo.type = ShapeType.Circle;
			shapeInfo.isTrigger = true;
			shapeInfo.radius = 3f;
			shapeInfo.categoryBit = Constant.SensorBit;
			shapeInfo.maskBit = Constant.HeroBit;
			mBody.createShape(shapeInfo);

			objCtrl.MBody = mBody;
			
			objCtrl.contactBeginFunc = (ConcactInfo info) =>
			{
				PhysicsBody oBody;
				// A contact reports two bodies in either order; whichever is not this body is the
				// one touched.
				if(info.Body1.Id == mBody.Id)
				{
					oBody = info.Body2;
				}
				else
				{
					oBody = info.Body1;
				}
				if(oBody.MGameObject.CompareTag("Hero"))
				{
					HeroBase hb = oBody.MGameObject.GetComponent<HeroBase>();

					// Only enemy heroes are hit. Damage goes through a temporary AttackController
					// with DamageMult 3.5 on a throwaway GameObject that is destroyed right after
					// getHurt. The caster then gains buff 10042, once per contact-begin event.
					if(hb != null && hb.TeamId != hc_.TeamId)
					{
						//创建一个子弹伤害攻击体
						GameObject hp = new GameObject();

						AttackController ac = hp.AddComponent<AttackController>();
						ac.setOwner(hc_, false);
						ac.DamageMult = 3.5f;

						hb.getHurt(ac, 1);

						GameObject.Destroy(hp);

						hc_.buffManager.addBuff(createBuff(new BuffParam(10042, 100, 3, 0), hc_, hc_, 0));
					}
				}
			};
			
			
			return true;	//设置能够倒数定时
		};
		// Reverses everything set at creation and in startFunc: movement, gravity, velocity,
		// moving flags, the locked looping animation and both particle systems.
		bb.endFunc = () =>
		{
			hc_.Stop = false;

			// 改变钩子的状态
			hc_.ownerGou.Stop = false;
			
			hc_.setGravitySacel(1);
			hc_.setVelocity(new Vector2(0, 0));
			hc_.setMoving(false, 0);
			hc_.ownerGou.setMoving(false, 0);
			
			// 改变角色的状态
			hc_.keepAnimation = false;	
			// Track 2 holds the looping shoot animation set with loop true in startFunc, so it is
			// cleared before the idle animation is queued on the same track.
			hc_.skeletonAnimation.state.ClearTrack(2);
			hc_.SetAnimation(hc_.animas["idleAni"], false, 2);
			hc_.ownerGou.parObj.GetComponent<ParticleSystem>().Stop();
			hc_.parObj.GetComponent<ParticleSystem>().Stop();

			hc_.getSkillManager().resetSkillTime(true, 1);
						
			return true;
		};
		
		//每次Effect更改子弹许出角度
		bb.effectFunc = () =>
		{
			bb.Step += 1;
			
			// Four 0.15 s bands of Time alternate the sweep direction, so the two angles fan out
			// and back twice. With CurVal -20 and CurVal2 40, one tick in the first band gives -14
			// and 34, and one tick in the second band reverses that.
			if((float)bb.Time >= 0.45f)
			{
				bb.CurVal += 6;
				bb.CurVal2 -= 6;
			}
			else if((float)bb.Time < 0.45f && (float)bb.Time>=0.3f)
			{
				bb.CurVal -= 6;
				bb.CurVal2 += 6;
			}
			else if((float)bb.Time < 0.3f && (float)bb.Time>= 0.15f)
			{
				bb.CurVal += 6;
				bb.CurVal2 -= 6;
			}
			else
			{
				bb.CurVal -= 6;
				bb.CurVal2 += 6;
			}
			
			
			//改变佣兵的行进角度
			float radian = (float)Math.PI/180 * (float)bb.CurVal;
			// Degrees are converted to radians and scaled by 25, so the hero's speed stays 25 and
			// only its heading changes; the hook gets the mirrored angle.
			hc_.setVelocity(new Vector2(25f * Mathf.Cos(radian), 25f * Mathf.Sin(radian)));
			
			//改变钩子的行进角度
			float radian2 = (float)Math.PI/180 * (float)bb.CurVal2;
			hc_.ownerGou.setVelocity(new Vector2(25f * Mathf.Cos(radian2), 25f * Mathf.Sin(radian2)));
			
			return true;
		};
		return bb;
	}
	
	/// <summary>
	/// Fires two bullets from 0.5 above the hero, one with velocity (12, 12) and one with (-12,
	/// 12), so they leave at 45 degrees up-right and up-left. Skins 94 and 128 swap the bullet
	/// prefab.
	/// </summary>
	public static void createYuanBao(HeroBase hc_)
	{
		float bx = hc_.MBody.Pos.x;
		float by = hc_.MBody.Pos.y;
		string bulletName = "bullet_skill_xcs_91";
		
		if (hc_.SkinId == 94)
		{
			bulletName = "bullet_skill_xcs_94";	
		}
		else if(hc_.SkinId == 128)
		{
			bulletName = "bullet_skill_xcs_128";
		}
		
		for(int i = 0; i < 2;i++)
		{
			GameObject bullet = SingtonMgr.bulletFactory.createBullet(bulletName);				
				
			//子弹名称
			bullet.name = bulletName;
			
			//以角色为中心位移
			bullet.transform.position = new Vector3(bx, by+0.5f, 0);	
			
			AttackController ac = bullet.GetComponent<AttackController>();

			// The prefab must carry a YuanBaoController; the as-cast gives null for any other
			// AttackController.
			YuanBaoController yc = ac as YuanBaoController;
			
			yc.isSkill = true;
			yc.HitDestory = true;
			yc.setOwner(hc_, true);
			yc.DamageMult = 2.5f;
			if(i == 0)
			{
				yc.setVelocity(12f, 12f);
			}
			else
			{
				yc.setVelocity(-12f, 12f);
			}

			// Crit is rolled per bullet from the hero's attributes at spawn time, so the two
			// bullets can differ.
			yc.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
			yc.StartPos = new Vector2(bx, by);
			
			yc.Time = 1f;
			
			// Each bullet carries buff 10007 with values 50 and 1, applied through the bullet's
			// own addBuff.
			yc.addBuff(new BuffParam(10007, 50f, 1f, 0f));
		}
	}

	/// <summary>
	/// Creates a 2 s buff that fires a YuanBao pair on start and on each restart. Only the first
	/// start also releases the HongBao burst. The animation is set when the buff is built, not when
	/// it starts.
	/// </summary>
	public static BuffBase createBuff69(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		bb.Time = 2;		//攻击动作

		hc_.SetAnimation("rifleshoot2_1", false, 2);
		
		bb.reStartFunc = () =>
		{
			createYuanBao(hc_);

			// The first argument to resetSkillTime switches to true once skillTimes reaches 16;
			// below that the reset uses false.
			if (hc_.getSkillManager().skillTimes < 16)
			{
				hc_.getSkillManager().resetSkillTime(false, 1);
			}
			else
			{
				hc_.getSkillManager().resetSkillTime(true, 1);
			}

			return true;
		};
		
		bb.startFunc = () =>
		{
			createYuanBao(hc_);

			if (hc_.getSkillManager().skillTimes < 16)
			{
				hc_.getSkillManager().resetSkillTime(false, 1);
			}
			else
			{
				hc_.getSkillManager().resetSkillTime(true, 1);
			}
			
			hc_.getBuffManager().addBuff(createHongBaoBuff(hc_));
			
			return true;
		};
		
		bb.endFunc = () =>
		{
			hc_.getSkillManager().resetSkillTime(true, 1);
			// Ending the buff zeroes skillTimes, so the 16 threshold counts from scratch on the
			// next cast.
			hc_.getSkillManager().skillTimes = 0;

			return true;
		};
		
		return bb;
	}
	
	/// <summary>
	/// Creates a short effect buff (type 30001, 0.01 s delay, 0.1 s life). Its start gives the
	/// caster buff 10044 and throws eight trigger projectiles outward from the hero.
	/// </summary>
	public static BuffBase createHongBaoBuff(HeroBase hc_)
	{
		BuffBase bb = new BuffBase();
		bb.Type = 30001;  //特效timer buff
		bb.DelayTime = 0.01f;
		bb.Time = 0.1f;

		hc_.SetAnimation("rifleshoot2_2", false, 2);	//攻击动作
		bb.startFunc = () =>
		{
			hc_.getBuffManager().addBuff(createBuff(new BuffParam(10044, 0.4f, 3, 0), hc_, null, 0));		
			//红包buff boss 引路蜂速度提高 0.4
			//飞出8个红包
			float bx = hc_.MBody.Pos.x;
			float by = hc_.MBody.Pos.y;
			string effectName = "bullet_hb_91";
			if (hc_.SkinId == 128)
			{
				effectName = "bullet_hb_128";
			}

			float deg = 0;
			for(var i = 0;i < 8; i++)
			{
				// Eight steps of 45 degrees cover the full circle: 0, 45, …, 315. For i = 2, deg
				// 90 gives velocity (18·cos90, 18·sin90) = (0, 18), straight up.
				deg = 45 * i;
				
				//开始创建轰炸特效
				GameObject effect = SingtonMgr.effectFactory.createEffect(effectName);
				Vector3 vPos = hc_.getRPosition();
				effect.transform.position = vPos;
				effect.name = effectName;
				
				// Each projectile lives 0.3 s and uses a radius-0.5 trigger in the prop category
				// masked against heroes.
				ObjectController objectCtrl = SingtonMgr.objectFactory.createObject(effect, true);
				objectCtrl.Time = 0.3f;
				objectCtrl.curDeg = deg;
				objectCtrl.setOwner(hc_);

				//角度旋转
				effect.transform.rotation = Quaternion.Euler(new Vector3(0, 0, deg));

				//设置刚体
				PhysicsBody mBody = PhysicsWorld.Instance.createBody();
				mBody.MGameObject = effect;
				mBody.EventDispter = objectCtrl;
				mBody.GravitySacel = 0;
				mBody.IsStatic = false;
				mBody.Pos = new Vector2(vPos.x, vPos.y);

				ShapeInfo shapeInfo = new ShapeInfo();
				shapeInfo.type = ShapeType.Circle;
				shapeInfo.isTrigger = true;
				shapeInfo.radius = 0.5f;
				shapeInfo.categoryBit = Constant.PropBit;
				shapeInfo.maskBit = Constant.HeroBit;
				mBody.createShape(shapeInfo);

				objectCtrl.MBody = mBody;

				//设置飞出速度
				float radian = (float)Math.PI/180 * deg;
				objectCtrl.setVelocity(18f * Mathf.Cos(radian), 18f * Mathf.Sin(radian));

				//碰撞监听
				objectCtrl.contactBeginFunc = (ConcactInfo info) =>
				{
					PhysicsBody oBody;
					if(info.Body1.Id == mBody.Id)
					{
						oBody = info.Body2;
					}
					else
					{
						oBody = info.Body1;
					}
				
					if(oBody.MGameObject.tag == "Hero")
					{
						HeroBase hb = oBody.MGameObject.GetComponent<HeroBase>();		
						string hbEffectName = "baozha_xcs_91";
						if (hc_.SkinId == 94)
						{
							hbEffectName = "baozha_xcs_94";
						}
						else if(hc_.SkinId == 128)
						{
							hbEffectName = "baozha_xcs_128";
						}
						
						// Alive enemies get buff 10008 (70, 3) sourced from the caster. Teammates
						// other than the caster get buff 10044 (0.3, 3). Either case spawns the
						// skin's explosion effect at the target.
						if (hb.TeamId != hc_.TeamId && hb.Alive)
						{
							hb.buffManager.addBuff(createBuff(new BuffParam(10008, 70f, 3f, 0f), hb, hc_,0));
							
							//创建轰炸爆炸特效
							GameObject hbEffect = SingtonMgr.effectFactory.createEffect(hbEffectName);
							hbEffect.name = hbEffectName;
							hbEffect.transform.position = hb.transform.position;
						}
						if (hb.TeamId == hc_.TeamId && hb.Uid != hc_.Uid)
						{
							
							hb.buffManager.addBuff(createBuff(new BuffParam(10044, 0.3f, 3, 0), hb, null, 0));
							//增加buff轰炸爆炸特效
							GameObject hbEffect = SingtonMgr.effectFactory.createEffect(hbEffectName);
							hbEffect.name = hbEffectName;
							hbEffect.transform.position = hb.transform.position;
						}
					}
					else if(oBody.MGameObject.tag == "Ore")
					{
						Ore ore = oBody.MGameObject.GetComponent<Ore>();

						// Only ore on the caster's team is affected: mianshangTime is reset to 0
						// and mianshang set to 0.4.
						if(ore.TeamId == hc_.TeamId)
						{
							ore.mianshangTime = 0f;
							ore.mianshang = 0.4f;
						}
					}
				};
			}
			
			return true;
		};
		bb.endFunc = () =>
		{
			
			return true;
		};
		return bb;
	}
	
	/// <summary>
	/// Uses one charge per call. The counter is decremented before the check, so a call at 0 leaves
	/// it at -1 and spawns nothing.
	/// </summary>
	public static void createHdDaoDang(HeroBase hc_)
	{
		hc_.getSkillManager().skillTimes -= 1;
		
		if(hc_.getSkillManager().skillTimes < 0)
		{
			return;
		}
		
		float bx = hc_.mousePosX;
		float by = hc_.mousePosY;

		string effectName = "zhadang_95";
		// Skins 100 and 156 share the zhadang_100 prefab; everything else uses zhadang_95.
		if (hc_.SkinId == 100 || hc_.SkinId == 156)
		{
			effectName = "zhadang_100";
		}
		
		
		//开始创建轰炸特效
		GameObject effect = SingtonMgr.effectFactory.createEffect(effectName);
		// Starts 7 units above the cursor, rotated to point down, with body velocity (0, -18) and
		// a 0.3 s life.
		effect.transform.position = new Vector3(bx, by+7, 0);
		effect.transform.rotation = Quaternion.Euler(new Vector3(0,0,-90));
		effect.name = effectName;
		
		ObjectController objectCtrl = SingtonMgr.objectFactory.createObject(effect);
		objectCtrl.Time = 0.3f;
		
		//设置对象刚体
		//设置刚体
		PhysicsBody mBody = PhysicsWorld.Instance.createBody();
		mBody.MGameObject = effect;
		mBody.EventDispter = objectCtrl;
		mBody.GravitySacel = 0;
		mBody.IsStatic = false;
		mBody.Pos = new Vector2(bx, by + 7f);
		mBody.Velocity = new Vector2(0, -18f);
		objectCtrl.MBody = mBody;

		//刚体形状
		ShapeInfo shapeInfo = new ShapeInfo();
		shapeInfo.type = ShapeType.Rect;
		shapeInfo.isTrigger = false;
		shapeInfo.width = 0.2f;
		shapeInfo.height = 0.4f;
		shapeInfo.categoryBit = 0;
		shapeInfo.maskBit =  0;
		// Its shape sets no category or mask bits; the falling body only marks where the ground
		// blast appears.
		mBody.createShape(shapeInfo);

		objectCtrl.endFunc = () =>
		{
			// Reads mBody.Pos when the object ends, so the blast appears where the body stopped,
			// not at the cursor.
			createHdBaozha1(hc_, new Vector3(mBody.Pos.x, mBody.Pos.y, 0));
		};
	}
	
	/// <summary>
	/// Creates a 2 s ground zone with a 2.2 by 3.8 trigger rectangle. Enemy heroes inside carry
	/// buff 10045 until they leave. Enemy towers and ore inside take ongoing damage from one shared
	/// controller.
	/// </summary>
	public static void createHdBaozha1(HeroBase hc_, Vector3 pos)
	{
		string effectName = "skill_baozha_di_hd_95";
		if (hc_.SkinId == 100)
		{
			effectName = "skill_baozha_di_hd_100";
		}
		else if(hc_.SkinId == 156)
		{
			effectName = "skill_baozha_di_hd_156";
		}
		
		//开始创建轰炸特效
		GameObject effect = SingtonMgr.effectFactory.createEffect(effectName);
		effect.transform.position = pos;
		effect.name = effectName;
		
		ObjectController objectCtrl = SingtonMgr.objectFactory.createObject(effect);
		objectCtrl.Time = 2f;
		
		//设置对象刚体
		//设置刚体
		PhysicsBody mBody = PhysicsWorld.Instance.createBody();
		mBody.MGameObject = effect;
		mBody.EventDispter = objectCtrl;
		mBody.GravitySacel = 0;
		mBody.IsStatic = false;
		mBody.Pos = new Vector2(pos.x, pos.y);
		objectCtrl.MBody = mBody;

		//刚体形状
		ShapeInfo shapeInfo = new ShapeInfo();
		shapeInfo.type = ShapeType.Rect;
		shapeInfo.isTrigger = true;
		shapeInfo.width = 2.2f;
		shapeInfo.height = 3.8f;
		shapeInfo.categoryBit = Constant.PropBit;
		shapeInfo.maskBit = Constant.HeroBit;
		mBody.createShape(shapeInfo);


		objectCtrl.contactBeginFunc = (ConcactInfo info) =>
		{
			PhysicsBody oBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;

			// Contacts whose other body has no GameObject are ignored in both the begin and end
			// handlers.
			if(oBody.MGameObject == null)
			{
				return;
			}

			if(oBody.MGameObject.CompareTag("Hero"))
			{
				HeroBase hb = oBody.MGameObject.GetComponent<HeroBase>();		
				//非本方角色，造成疲劳度Buff
				if (hb.TeamId != hc_.TeamId)
				{
					// The matching contactEndFunc removes buff 10045 by type when the hero leaves
					// the zone.
					hb.buffManager.addBuff(createBuff(new BuffParam(10045, 2f, 3f, 0.2f), hb, hc_, 1));
				}
			}
			else if(oBody.MGameObject.CompareTag("Tower"))
			{
				Tower t = oBody.MGameObject.GetComponent<Tower>();
				if (t.TeamId != hc_.TeamId)
				{
					// getHurtNum counts overlapping contacts, so only the first one installs the
					// durative controller. The temporary hp object is kept, not destroyed, because
					// the tower keeps using ac until RemoveDurativeAttackCtrl.
					if (t.getHurtNum == 0)
					{
						//创建一个子弹伤害攻击体
						GameObject hp = new GameObject();
						
						//伤害子弹，伤害表示为0
						AttackController ac = hp.AddComponent<AttackController>();
						ac.setOwner(hc_, false);
						ac.isSkill = true;
						t.SetDurativeAttackCtrl(ac, 0.2f);
					}
					t.getHurtNum++;
				}
			}
			else if(oBody.MGameObject.CompareTag("Ore"))
			{
				Ore ore = oBody.MGameObject.GetComponent<Ore>();
				
				if(ore.TeamId != hc_.TeamId)
				{
					if (ore.getHurtNum == 0)
					{
						//创建一个子弹伤害攻击体
						GameObject hp = new GameObject();
						
						//伤害子弹，伤害表示为0
						AttackController ac = hp.AddComponent<AttackController>();
						ac.setOwner(hc_, false);
						ac.isSkill = true;
						ore.SetDurativeAttackCtrl(ac, 0.2f);
					}
					ore.getHurtNum++;
				}
			}
		};

		// Leaving the zone undoes the begin handler: the fatigue buff is removed from enemy
		// heroes, and the durative controller is removed from enemy towers and ore.
		objectCtrl.contactEndFunc = (ConcactInfo info) =>
		{
			PhysicsBody oBody = info.Body1.Id == mBody.Id ? info.Body2 : info.Body1;
			
			if(oBody.MGameObject == null)
			{
				return;
			}
			
			if(oBody.MGameObject.CompareTag("Hero"))
			{
				HeroBase hb = oBody.MGameObject.GetComponent<HeroBase>();
				//非本方角色，删除疲劳BUff
				if (hb.TeamId != hc_.TeamId)
				{
					hb.buffManager.endBuffByType(10045);
				}
			}
			else if(oBody.MGameObject.CompareTag("Tower"))
			{
				Tower t = oBody.MGameObject.GetComponent<Tower>();
				if (t.TeamId != hc_.TeamId)
				{
					t.RemoveDurativeAttackCtrl();
				}
			}
			else if(oBody.MGameObject.CompareTag("Ore"))
			{
				Ore ore = oBody.MGameObject.GetComponent<Ore>();
				if (ore.TeamId != hc_.TeamId)
				{
					ore.RemoveDurativeAttackCtrl();
				}
			}
		};
	}
	
	/// <summary>
	/// Uses one charge, like createHdDaoDang, then deals an instant hit at the cursor to every
	/// enemy hero, tower and ore found by a radius-2.5 circle overlap.
	/// </summary>
	public static void createHdBaozha(HeroBase hc_)
	{	
		hc_.getSkillManager().skillTimes -= 1;
		
		if(hc_.getSkillManager().skillTimes < 0)
		{
			return;
		}
		
		float bx = hc_.mousePosX;
		float by = hc_.mousePosY;

		string effectName = "baozha_hd_95";
		if (hc_.SkinId == 100)
		{
			effectName = "baozha_hd_100";
		}
		else if(hc_.SkinId == 156)
		{
			effectName = "baozha_hd_156";
		}
		
		//开始创建轰炸特效
		GameObject effect = SingtonMgr.effectFactory.createEffect(effectName);
		effect.name = effectName;
		effect.transform.position = new Vector3(bx, by, 0);
		
		//创建圆检测
		List<PhysicsBody> hbs = PhysicsWorld.Instance.OverlapCircleAll(new Vector2(bx, by), 2.5f, Constant.BulletBit, Constant.HeroBit);
		// Each enemy in the overlap gets its own temporary AttackController (DamageMult 3.25,
		// EatBlood set), destroyed right after the hit. Bodies without a GameObject are skipped.
		if(hbs != null)
		{
			int beatCount = 0;
			for(int i = 0; i < hbs.Count; i++)
			{
				PhysicsBody pBody = hbs[i];
				
				if(pBody.MGameObject != null)
				{
					if(pBody.MGameObject.tag == "Hero")
					{
						HeroBase hb = pBody.MGameObject.GetComponent<HeroBase>();
						
						if(hb.TeamId != hc_.TeamId)
						{
							//创建一个子弹伤害攻击体
							GameObject hp = new GameObject();
							
							//伤害子弹，伤害表示为0
							AttackController ac = hp.AddComponent<AttackController>();
							ac.EatBlood = true;
							ac.setOwner(hc_, false);
							ac.DamageMult = 3.25f;
							
							hb.getHurt(ac, 1);
							
							GameObject.Destroy(hp);
						}
					}
					else if(pBody.MGameObject.tag == "Tower")
					{
						Tower th = pBody.MGameObject.GetComponent<Tower>();
						
						if(th.TeamId != hc_.TeamId)
						{
							//创建一个子弹伤害攻击体
							GameObject hp = new GameObject();
							
							//伤害子弹，伤害表示为0
							AttackController ac = hp.AddComponent<AttackController>();
							ac.EatBlood = true;
							ac.setOwner(hc_, false);
							ac.DamageMult = 3.25f;
							
							th.getHurt(ac);
							
							GameObject.Destroy(hp);
						}
					}
					else if(pBody.MGameObject.tag == "Ore")
					{
						Ore ore = pBody.MGameObject.GetComponent<Ore>();
						
						if(ore.TeamId != hc_.TeamId)
						{
							//创建一个子弹伤害攻击体
							GameObject hp = new GameObject();
							
							//伤害子弹，伤害表示为0
							AttackController ac = hp.AddComponent<AttackController>();
							ac.EatBlood = true;
							ac.setOwner(hc_, false);
							ac.DamageMult = 3.25f;
							
							ore.getHurt(ac, 1);
							
							GameObject.Destroy(hp);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sets skillTimes to 3 on start, which loads the charges the two Hd spawners consume. From 3,
	/// the first three calls spawn (counter 2, 1, 0) and the fourth drops it to -1 and does
	/// nothing.
	/// </summary>
	public static BuffBase createBuff71(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		
		bb.startFunc = () =>
		{
			hc_.getSkillManager().skillTimes = 3;
			return true;
		};
		
		bb.endFunc = () =>
		{			
			return true;
		};
		
		return bb;
	}
	
	/// <summary>
	/// Heals living teammates other than the caster by 20 through addHpPer, but only those within
	/// distance 6 of the caster. For example, an offset of (3, 4) gives distance 5 and qualifies;
	/// the check is inclusive at 6.
	/// </summary>
	public static void createJiuShuBuff(HeroBase hc_)
	{
		Vector2 vBase = hc_.getRPosition();
		foreach(HeroController hb in HeroManger.Instance.heroMaps.Values)
		{
			if(hb.TeamId == hc_.TeamId && hb.Uid != hc_.Uid && hb.Alive)
			{
				Vector2 vHero = hb.getRPosition();
				
				float dis = Mathf.Sqrt(Mathf.Pow(vBase.x - vHero.x, 2) + Mathf.Pow(vBase.y - vHero.y, 2));
				if(dis <= 6)
				{
					hb.getAttrManager().addHpPer(20f);
				}
			}
		}
	}
	
	/// <summary>
	/// Creates a 5 s buff (type 30002) that tints the hero green on start and white again on end.
	/// </summary>
	public static BuffBase createYouLinBuff(HeroBase hc_)
	{
		BuffBase bb = new BuffBase();
		bb.Effect = 1f;
		bb.Type = 30002;
		bb.Time = 5;
		
		bb.startFunc = () =>
		{
			hc_.skeletonAnimation.Skeleton.SetColor(new UnityEngine.Color(0.2f, 1f, 0.5f));
			hc_.getSkillManager().resetSkillTime(false, 1);
			return true;
		};
		
		bb.endFunc = () =>
		{
			hc_.skeletonAnimation.Skeleton.SetColor(UnityEngine.Color.white);
			
			//血量低于50%死亡
			if(hc_.Alive && hc_.getAttrManager().getHpPercent() < 50)
			{
				hc_.dead(0);
				if(!hc_.isCopy)
				{
					SingtonMgr.gameData.updateKillInfo(hc_.beKillFlag, (string)hc_.RUid, hc_.hateUids, EAttackType.Bullet);
				}
			}
			return true;
		};
		return bb;
	}
	
	/// <summary>
	/// Creates a buff whose start adds a new ZhanCheController facing the hero's current FaceDir.
	/// Time is set to -1 and EffectTime to 0.1.
	/// </summary>
	public static BuffBase createBuff77(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase bb = new BuffBase(buffData);
		bb.EffectTime = 0.1f;
		bb.Time = -1;
		bb.startFunc = () =>
		{
			// The skill timer is reset only when the skill manager exists and skillTimes is
			// non-zero.
			if(null != hc_.getSkillManager() && hc_.getSkillManager().skillTimes != 0)
			{
				hc_.getSkillManager().resetSkillTime(false, 1);
			}
			// The list is created on first use and never cleared here, so each start appends one
			// more controller.
			if(hc_.zhanCheCtrls == null)
			{
				hc_.zhanCheCtrls = new List<ZhanCheController>();
			}
			ZhanCheController zcCtrl = new ZhanCheController(hc_, hc_.FaceDir);
			hc_.zhanCheCtrls.Add(zcCtrl);
			return true;
		};
		
		bb.endFunc = () =>
		{
			return true;
		};
		return bb;
	}
}
