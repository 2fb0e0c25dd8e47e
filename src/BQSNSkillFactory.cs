using System;
using UnityEngine;

public class BQSNSkillFactory
{
	public BQSNSkillFactory()
	{
	}

	/// <summary>
	/// Spawns one tracking skill bullet at the hero's body position and aims it at a target picked
	/// within range 10. Skin ids 116 and 177 use their own bullet prefab; any other skin uses the
	/// 114 prefab.
	/// </summary>
	public static void createZZD(HeroBase hc_)
	{
		string text = "bullet_bq_skill_114";
		if (hc_.SkinId == 116)
		{
			text = "bullet_bq_skill_116";
		}
		else if (hc_.SkinId == 177)
		{
			text = "bullet_bq_skill_177";
		}
		float x = hc_.MBody.Pos.x;
		float y = hc_.MBody.Pos.y;
		GameObject gameObject = SingtonMgr.bulletFactory.createBullet(text);
		gameObject.name = text;
		gameObject.transform.position = new Vector3(x, y, 0f);
		AttackController component = gameObject.GetComponent<AttackController>();
		// The prefab must carry a TrackBulletController, because the as-cast yields null for any
		// other AttackController and the next line would then throw.
		TrackBulletController trackBulletController = component as TrackBulletController;
		trackBulletController.setOwner(hc_, true);
		trackBulletController.isSkill = true;
		trackBulletController.DamageMult = 1.05f;
		trackBulletController.StartPos = new Vector2(x, y);
		trackBulletController.Time = 3f;
		trackBulletController.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
		Vector2 targetPos = SkillFactory.getTargetPos(hc_, 10f, trackBulletController);
		// The angle is measured from the vector pointing from the target back to the hero, so a
		// target straight to the right gives 180 and a target straight to the left gives 0.
		Vector2 lhs = hc_.getRPosition() - targetPos;
		float num = Vector2.Angle(lhs, Vector2.right);
		// Vector2.Angle is unsigned (0 to 180), so the sign is set by hand: it turns negative when
		// the target sits more than 1e-5 above the hero.
		if (targetPos.y - hc_.getRPositionY() > 1E-05f)
		{
			num = -num;
		}
		trackBulletController.curAngel = num;
		trackBulletController.updateDeg(num);
		gameObject.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, num));
	}

	/// <summary>
	/// Builds a one-second burst buff that fires up to five bullets through createZZD. The hero's
	/// skillVal caps how many bullets go out.
	/// </summary>
	public static BuffBase createBuff81(HeroBase hc_, BuffBaseVo buffData)
	{
		BuffBase buffBase = new BuffBase(buffData);
		buffBase.Time = 1f;
		buffBase.Step = 1;
		// CurVal takes skillVal here, before startFunc resets it to 1, so the burst size is the
		// value the hero had when the buff was built.
		buffBase.CurVal = (float)hc_.skillVal;
		hc_.SetAnimation("rifleshoot1", false, 2);
		Debug.LogWarning("hc_.skillVal   " + hc_.skillVal);
		// Once the count is captured, the skill value goes back to 1 and the Dianneng meter is
		// emptied and redrawn.
		buffBase.startFunc = delegate
		{
			hc_.skillVal = 1;
			hc_.DiannengVal = 0;
			hc_.updateDiannengBar();
			return true;
		};
		buffBase.effectFunc = delegate
		{
			// The else-if chain fires at most one bullet per call. Step 1 has no CurVal check, so
			// at least one bullet always fires. Later steps need Time at or below 0.85, 0.7, 0.55
			// and 0.4 and Step no higher than CurVal. For example, CurVal 3 gives bullets at steps
			// 1, 2 and 3, after which the Step 4 check fails.
			if (buffBase.Step == 1 && buffBase.Time <= 1f)
			{
				BQSNSkillFactory.createZZD(hc_);
				buffBase.Step++;
			}
			else if (buffBase.Step == 2 && buffBase.Time <= 0.85f && (float)buffBase.Step <= buffBase.CurVal)
			{
				BQSNSkillFactory.createZZD(hc_);
				buffBase.Step++;
			}
			else if (buffBase.Step == 3 && buffBase.Time <= 0.7f && (float)buffBase.Step <= buffBase.CurVal)
			{
				BQSNSkillFactory.createZZD(hc_);
				buffBase.Step++;
			}
			else if (buffBase.Step == 4 && buffBase.Time <= 0.55f && (float)buffBase.Step <= buffBase.CurVal)
			{
				BQSNSkillFactory.createZZD(hc_);
				buffBase.Step++;
			}
			else if (buffBase.Step == 5 && buffBase.Time <= 0.4f && (float)buffBase.Step <= buffBase.CurVal)
			{
				BQSNSkillFactory.createZZD(hc_);
				buffBase.Step++;
			}
			return true;
		};
		return buffBase;
	}

	/// <summary>
	/// Builds a one-second laser buff with a 0.2 delay. It roots the hero and locks the animation,
	/// and endFunc releases both.
	/// </summary>
	public static BuffBase createJiGuangBuff(HeroBase hc_)
	{
		BuffBase buffBase = new BuffBase();
		hc_.SetAnimation("rifleshoot2", false, 2);
		buffBase.Effect = 1f;
		buffBase.Type = 30005;
		buffBase.Time = 1f;
		buffBase.DelayTime = 0.2f;
		hc_.Stop = true;
		hc_.setMoving(false, 0);
		hc_.keepAnimation = true;
		buffBase.startFunc = delegate
		{
			GameObject gameObject = new GameObject();
			Vector3 rPosition = hc_.getRPosition();
			// The beam is 16 wide and centred 8 units along FaceDir, so it runs from the hero's x
			// to 16 units in front.
			rPosition.x += (float)hc_.FaceDir * 8f;
			gameObject.transform.position = rPosition;
			ObjectController objectController = SingtonMgr.objectFactory.createObject(gameObject, false);
			float num = 1f;
			objectController.Time = num;
			PhysicsBody physicsBody = PhysicsWorld.Instance.createBody();
			physicsBody.MGameObject = gameObject;
			physicsBody.EventDispter = objectController;
			physicsBody.GravitySacel = 0f;
			physicsBody.IsStatic = false;
			physicsBody.Pos = new Vector2(rPosition.x, rPosition.y);
			ShapeInfo shapeInfo = new ShapeInfo();
			shapeInfo.type = ShapeType.Rect;
			shapeInfo.isTrigger = true;
			shapeInfo.width = 16f;
			shapeInfo.height = 2f;
			// The trigger is on the prop category and only masks hero bodies.
			shapeInfo.categoryBit = Constant.PropBit;
			shapeInfo.maskBit = Constant.HeroBit;
			physicsBody.createShape(shapeInfo);
			objectController.MBody = physicsBody;
			// Only y follows the hero each frame, so the beam's x stays where it spawned even if
			// the hero moves.
			objectController.updateFunc = delegate(float deltime)
			{
				Vector2 pos = objectController.MBody.Pos;
				pos.y = hc_.MBody.Pos.y;
				objectController.MBody.Pos = pos;
			};
			objectController.contactBeginFunc = delegate(ConcactInfo info)
			{
				// Whichever contact body is not the beam is the thing that was hit.
				PhysicsBody physicsBody2 = (info.Body1.Id != physicsBody.Id) ? info.Body1 : info.Body2;
				if (physicsBody2.MGameObject == null)
				{
					return;
				}
				if (physicsBody2.MGameObject.CompareTag("Hero"))
				{
					HeroBase component = physicsBody2.MGameObject.GetComponent<HeroBase>();
					if (component.TeamId != hc_.TeamId)
					{
						// Enemy heroes get buff 10021, which contactEndFunc ends by type when they
						// leave the beam.
						component.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10021, 2.25f, 5f, 0.2f, null), component, hc_, 1f));
					}
				}
				else if (physicsBody2.MGameObject.CompareTag("Tower"))
				{
					Tower component2 = physicsBody2.MGameObject.GetComponent<Tower>();
					if (component2.TeamId != hc_.TeamId)
					{
						// getHurtNum counts the beam contacts on this tower, and only the first
						// one attaches a damage controller with multiplier 2.25.
						if (component2.getHurtNum == 0f)
						{
							GameObject gameObject2 = new GameObject();
							AttackController attackController = gameObject2.AddComponent<AttackController>();
							attackController.setOwner(hc_, false);
							attackController.DamageMult = 2.25f;
							attackController.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
							component2.SetDurativeAttackCtrl(attackController, 0.2f);
						}
						component2.getHurtNum++;
					}
				}
				else if (physicsBody2.MGameObject.CompareTag("Ore"))
				{
					Ore component3 = physicsBody2.MGameObject.GetComponent<Ore>();
					if (component3.TeamId != hc_.TeamId)
					{
						// Ores follow the same first-contact rule as towers.
						if (component3.getHurtNum == 0f)
						{
							GameObject gameObject3 = new GameObject();
							AttackController attackController2 = gameObject3.AddComponent<AttackController>();
							attackController2.setOwner(hc_, false);
							attackController2.DamageMult = 2.25f;
							attackController2.CritVal = BattleCal.calCritVal(hc_.getAttrManager());
							component3.SetDurativeAttackCtrl(attackController2, 0.2f);
						}
						component3.getHurtNum++;
					}
				}
			};
			objectController.contactEndFunc = delegate(ConcactInfo info)
			{
				PhysicsBody physicsBody2 = (info.Body1.Id != physicsBody.Id) ? info.Body1 : info.Body2;
				if (physicsBody2.MGameObject == null)
				{
					return;
				}
				if (physicsBody2.MGameObject.CompareTag("Hero"))
				{
					HeroBase component = physicsBody2.MGameObject.GetComponent<HeroBase>();
					if (component.TeamId != hc_.TeamId)
					{
						// Leaving the beam ends buff 10021 on enemy heroes and removes the damage
						// controller from enemy towers and ores.
						component.buffManager.endBuffByType(10021);
					}
				}
				else if (physicsBody2.MGameObject.CompareTag("Tower"))
				{
					Tower component2 = physicsBody2.MGameObject.GetComponent<Tower>();
					if (component2.TeamId != hc_.TeamId)
					{
						component2.RemoveDurativeAttackCtrl();
					}
				}
				else if (physicsBody2.MGameObject.CompareTag("Ore"))
				{
					Ore component3 = physicsBody2.MGameObject.GetComponent<Ore>();
					if (component3.TeamId != hc_.TeamId)
					{
						component3.RemoveDurativeAttackCtrl();
					}
				}
			};
			return true;
		};
		buffBase.endFunc = delegate
		{
			hc_.Stop = false;
			hc_.setMoving(false, 0);
			hc_.keepAnimation = false;
			return true;
		};
		return buffBase;
	}
}
