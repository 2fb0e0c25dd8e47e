/*
 * Builds the buffs and physics objects for a hero skill that works in two modes. When the main
 * skill buff starts, it clears the double-hit cooldown and compares a counter on the hero with
 * entry 118503. Below that value it launches a dash (createThirdDragonPrinceOnrush); at or above
 * it, it fires a gun strike at the stored target (createThirdDragonPrinceDragonGunAtk). The
 * counter rises only when the dashing owner touches its own ripple, and the dash's end handler
 * sets it to zero if no ripple was touched. A separate passive buff creates the target marker and
 * three orbs, and its effectFunc keeps re-picking the gun target and moving that marker onto it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Spine.Unity;
using UnityEngine;

public class ThirdDragonPrinceSkillFactory
{
	/// <summary>
	/// Time is 0, so the work is done in startFunc. A target that is not a HeroController is left
	/// unchanged, but startFunc still returns true.
	/// </summary>
	public static BuffBase createThirdDragonPrinceSkillBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
	{
		return new BuffBase
		{
			Type = 118501,
			Effect = 1f,
			Time = 0f,
			startFunc = delegate
			{
				HeroController heroController = toHero as HeroController;
				if ((bool)heroController)
				{
					toHero.getSkillManager().DoubleHitSkillCd = 0f;
					// The counter is compared as a float. For example, with Effect 3, a counter of
					// 2 starts a dash, and a counter of 3 or more starts a gun strike.
					if ((int)heroController.NThirdDragonPrinceGetDragonYuan < (float)BaseData.SubBuffBaseMap[185][118503].Effect)
					{
						createThirdDragonPrinceOnrush(heroController);
					}
					else
					{
						createThirdDragonPrinceDragonGunAtk(heroController);
					}
				}
				return true;
			}
		};
	}

	/// <summary>
	/// Leaves at once for a missing or dead owner. Otherwise it suspends gravity and movement,
	/// launches the owner along AttackDeg, and attaches a trigger rectangle that damages enemies
	/// for the duration set by entry 118502.
	/// </summary>
	public static void createThirdDragonPrinceOnrush(HeroController owner)
	{
		if (!owner || !owner.Alive)
		{
			return;
		}
		// The ripple contact handler reads both flags. UnderOnrush lets a ripple count at all.
		// CatchNormalAtkOnrush is cleared here so that endFunc can tell whether a ripple was
		// touched during this dash.
		owner.bThirdDragonPrinceUnderOnrush = true;
		owner.bThirdDragonPrinceCatchNormalAtkOnrush = false;
		owner.SetAnimation("rifleshoot2_1", false);
		// The control/damage buff lasts 0.1 s longer than the dash object, so it is still active
		// when endFunc restores the owner.
		owner.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(118599, 1f, (float)BaseData.SubBuffBaseMap[185][118502].Time + 0.1f), owner, owner));
		owner.Stop = true;
		owner.setGravitySacel(0f);
		owner.setMoving(false);
		// Converts degrees to radians. For example, AttackDeg 90 gives cos 0 and sin 1, so the
		// velocity points straight up with magnitude Effect/100 (Effect 1200 gives 12).
		float rad = 0.017453292f * (float)owner.AttackDeg;
		owner.rotateNode.transform.localRotation = Quaternion.Euler(0f, 0f, owner.AttackDeg);
		owner.setVelocity(new Vector2((float)BaseData.SubBuffBaseMap[185][118502].Effect / 100f * Mathf.Cos(rad), (float)BaseData.SubBuffBaseMap[185][118502].Effect / 100f * Mathf.Sin(rad)));
		// The hit sensor sits on its own GameObject and body and lives for entry 118502's Time.
		// updateFunc moves it to the owner's position on every update.
		GameObject gameObject = new GameObject();
		ObjectController objectController = SingtonMgr.objectFactory.createObject(gameObject, false);
		objectController.Time = BaseData.SubBuffBaseMap[185][118502].Time;
		PhysicsBody mBody = PhysicsWorld.Instance.createBody();
		mBody.MGameObject = gameObject;
		mBody.EventDispter = objectController;
		mBody.GravitySacel = 0f;
		mBody.IsStatic = false;
		mBody.Pos = owner.getRPosition();
		ShapeInfo shapeInfo = new ShapeInfo();
		shapeInfo.type = ShapeType.Rect;
		shapeInfo.isTrigger = true;
		shapeInfo.width = 1.5f * (float)owner.bodyW;
		// The rectangle is 1.5 times the owner's body size, so the dash hits slightly beyond the
		// sprite.
		shapeInfo.height = 1.5f * (float)owner.bodyH;
		shapeInfo.categoryBit = Constant.BulletBit;
		// FloorBit is in the mask, but the contact handler only damages objects tagged Hero, Tower
		// or Ore.
		shapeInfo.maskBit = Constant.HeroBit + Constant.FloorBit;
		mBody.createShape(shapeInfo);
		objectController.MBody = mBody;
		objectController.updateFunc = delegate
		{
			mBody.Pos = owner.getRPosition();
		};
		GameObject effectSkill1;
		effectSkill1 = SingtonMgr.effectFactory.createEffect($"effectSkill1_ThirdDragonPrince{owner.SkinId}");
		// Parenting the effect to rotateNode makes it tilt with the dash angle set above. endFunc
		// returns it to the pool.
		effectSkill1.transform.parent = owner.rotateNode;
		Vector3 localPosition = effectSkill1.transform.localPosition;
		localPosition.x = 0f;
		localPosition.y = 0f;
		effectSkill1.transform.localPosition = localPosition;
		effectSkill1.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		// Restores gravity, speed and rotation when the sensor expires. The counter is reset to 0
		// only if no ripple was touched during this dash; otherwise the ripple handler's
		// increments are kept.
		objectController.endFunc = delegate
		{
			owner.Stop = false;
			owner.setGravitySacel(1f);
			owner.resetXYSpeed();
			if (!owner.bThirdDragonPrinceCatchNormalAtkOnrush)
			{
				owner.NThirdDragonPrinceGetDragonYuan = 0;
			}
			owner.bThirdDragonPrinceUnderOnrush = false;
			owner.rotateNode.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			PoolManager.Instance.RecoveryObj(effectSkill1);
		};
		objectController.contactBeginFunc = delegate(ConcactInfo info)
		{
			// The contact lists the two bodies in either order, so this picks the one that is not
			// the dash sensor.
			PhysicsBody body = ((info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1);
			if (!(body.MGameObject == null))
			{
				// Each contact gets a fresh AttackController that carries the owner and a damage
				// multiplier of entry 118501's Effect/100 (250 gives 2.5×). It is destroyed after
				// the hit check, and same-team objects are skipped.
				GameObject hurtObject = new GameObject();
				AttackController attackController = hurtObject.AddComponent<AttackController>();
				attackController.isSkill = true;
				attackController.DamageMult = (float)BaseData.SubBuffBaseMap[185][118501].Effect / 100f;
				attackController.setOwner(owner);
				if (body.MGameObject.CompareTag("Hero"))
				{
					HeroBase hitHero = body.MGameObject.GetComponent<HeroBase>();
					if (hitHero != null && hitHero.TeamId != owner.TeamId)
					{
						hitHero.getHurt(attackController);
					}
				}
				else if (body.MGameObject.CompareTag("Tower"))
				{
					Tower hitTower = body.MGameObject.GetComponent<Tower>();
					if (hitTower != null && hitTower.TeamId != owner.TeamId)
					{
						hitTower.getHurt(attackController);
					}
				}
				else if (body.MGameObject.CompareTag("Ore"))
				{
					Ore hitOre = body.MGameObject.GetComponent<Ore>();
					if (hitOre != null && hitOre.TeamId != owner.TeamId)
					{
						hitOre.getHurt(attackController);
					}
				}
				Object.Destroy(hurtObject);
			}
		};
	}

	/// <summary>
	/// Needs a live owner and a stored target. The strike hits the target directly, damages other
	/// enemies near the owner through a circle sensor, moves the owner next to the target, and
	/// freezes the owner for 0.35 s. It then either resets the skill cooldown for another strike or
	/// clears the skill data.
	/// </summary>
	public static void createThirdDragonPrinceDragonGunAtk(HeroController owner)
	{
		if (!owner || !owner.Alive || !(owner.targetOfDragonGunThirdDragonPrince != null))
		{
			return;
		}
		// The count is incremented before it is captured. The first strike therefore has shootCnt
		// 1 and plays rifleshoot2_2.
		owner.nThirdDragonPrinceDragonGunAtkCnt++;
		owner.updateThirdDragonPrinceDragonYuanWhenGunAtk();
		int shootCnt = owner.nThirdDragonPrinceDragonGunAtkCnt;
		Vector2 mPos = default(Vector2);
		// mPos takes the position of whichever hero, tower or ore component is alive. If none is
		// alive, the method returns at the check below, after the count and dragon-yuan update
		// have already run.
		HeroBase badHero = owner.targetOfDragonGunThirdDragonPrince.GetComponent<HeroBase>();
		if (badHero != null && badHero.Alive)
		{
			mPos = badHero.getRPosition();
		}
		Tower badTower = owner.targetOfDragonGunThirdDragonPrince.GetComponent<Tower>();
		if (badTower != null && badTower.Alive)
		{
			mPos = badTower.getRPosition();
		}
		Ore badOre = owner.targetOfDragonGunThirdDragonPrince.GetComponent<Ore>();
		if (badOre != null && badOre.Alive)
		{
			mPos = badOre.getRPosition();
		}
		if ((badHero == null || !badHero.Alive) && (badTower == null || !badTower.Alive) && (badOre == null || !badOre.Alive))
		{
			return;
		}
		// 0.35 s is used for the freeze buff, the restore callback and, except on the third
		// strike, the sensor lifetime.
		float delayTime = 350f / 1000f;
		GameObject hurtObj = new GameObject();
		// The direct hit and the sensor share this attack object. The delayed restore callback
		// destroys it.
		AttackController actCtrl = hurtObj.AddComponent<AttackController>();
		actCtrl.setOwner(owner);
		actCtrl.isSkill = true;
		actCtrl.DamageMult = (float)BaseData.SubBuffBaseMap[185][118504].Effect / 100f;
		if (badHero != null && badHero.Alive)
		{
			badHero.getHurt(actCtrl);
		}
		else if (badTower != null && badTower.Alive)
		{
			badTower.getHurt(actCtrl);
		}
		else if (badOre != null && badOre.Alive)
		{
			badOre.getHurt(actCtrl);
		}
		// The third strike passes 0.5 and 6 where other strikes pass 0.35 and 4.
		ObjectController skillAtkObjCtrl = GameUtil.createObjectCtrlAttachBody(owner, string.Empty, (shootCnt == 3) ? 0.5f : delayTime, 0f, false, owner.getRPosition(), ShapeType.Circle, true, (shootCnt == 3) ? 6 : 4, 0f, Constant.BulletBit, Constant.HeroBit);
		skillAtkObjCtrl.updateFunc = delegate
		{
			skillAtkObjCtrl.MBody.Pos = owner.getRPosition();
		};
		skillAtkObjCtrl.contactBeginFunc = delegate(ConcactInfo info)
		{
			PhysicsBody body = ((info.Body1.Id == skillAtkObjCtrl.MBody.Id) ? info.Body2 : info.Body1);
			if (!(body.MGameObject == null))
			{
				if (body.MGameObject.CompareTag("Hero"))
				{
					HeroBase hitHero = body.MGameObject.GetComponent<HeroBase>();
					// The main target was already hit directly, so it is excluded: heroes by Uid,
					// towers and ores by Id.
					if (hitHero != null && hitHero.TeamId != owner.TeamId && (badHero == null || (badHero != null && badHero.Uid != hitHero.Uid)))
					{
						hitHero.getHurt(actCtrl);
					}
				}
				else if (body.MGameObject.CompareTag("Tower"))
				{
					Tower hitTower = body.MGameObject.GetComponent<Tower>();
					if (hitTower != null && hitTower.TeamId != owner.TeamId && (badTower == null || (badTower != null && badTower.Id != hitTower.Id)))
					{
						hitTower.getHurt(actCtrl);
					}
				}
				else if (body.MGameObject.CompareTag("Ore"))
				{
					Ore hitOre = body.MGameObject.GetComponent<Ore>();
					if (hitOre != null && hitOre.TeamId != owner.TeamId && (badOre == null || (badOre != null && badOre.Id != hitOre.Id)))
					{
						hitOre.getHurt(actCtrl);
					}
				}
			}
		};
		if (shootCnt != 3)
		{
			Vector2 jumpPos = mPos;
			// Seeding with the current frame gives the same offsets whenever the frame number is
			// the same.
			Random.seed = AppDelegate.curFrame;
			float offsetX = 0f;
			// Random.Range(0, 2) returns 0 or 1, which puts the owner 0.5–1 units to the right or
			// left of the target and 0–1.5 units above it. For example, 0.7 and 1.0 give (x+0.7,
			// y+1.0).
			offsetX = ((Random.Range(0, 2) != 0) ? Random.Range(-1f, -0.5f) : Random.Range(0.5f, 1f));
			float offsetY = Random.Range(0f, 1.5f);
			jumpPos = new Vector2(mPos.x + offsetX, mPos.y + offsetY);
			// Rotates the owner along the line from the target to the jump point. On the left side
			// the owner aims 0.5 higher and its Y scale is flipped.
			if (offsetX > 0f)
			{
				owner.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, GameUtil.calTwoVectorAngle(mPos, jumpPos)));
				owner.skeletonAnimation.gameObject.transform.localScale = new Vector3(1.55f * owner.FaceDir, 1.55f, 1f);
			}
			else
			{
				owner.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, GameUtil.calTwoVectorAngle(mPos, new Vector2(jumpPos.x, jumpPos.y + 0.5f))));
				owner.skeletonAnimation.gameObject.transform.localScale = new Vector3(1.55f * owner.FaceDir, -1.55f, 1f);
			}
			owner.MBody.Pos = jumpPos;
		}
		owner.Stop = true;
		owner.resetXYSpeed();
		owner.setMoving(false);
		owner.setGravitySacel(0f);
		owner.buffManager.addBuff(CommonSkillFactory.createCommonVoidControlAndDamageBuff(new BuffParam(118598, 1f, delayTime), owner, owner));
		// After the freeze, restores movement, gravity, rotation, animation speed and normal
		// scale, and destroys the shared attack object.
		SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(delayTime, delegate
		{
			owner.Stop = false;
			owner.setGravitySacel(1f);
			owner.resetXYSpeed();
			owner.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			owner.skeletonAnimation.timeScale = 1f;
			owner.skeletonAnimation.gameObject.transform.localScale = new Vector3(1.55f, 1.55f, 1f);
			Object.Destroy(hurtObj);
		});
		if (shootCnt == 3)
		{
			// The third strike skips the random jump. Instead the owner is placed FaceDir units
			// sideways and 2 units above the target.
			owner.MBody.Pos = new Vector2(mPos.x + (float)owner.FaceDir, mPos.y + 2f);
		}
		owner.SetAnimation($"rifleshoot2_{shootCnt + 1}", false);
		owner.skeletonAnimation.timeScale = 0.8f;
		// With Effect 3, strikes 1 and 2 reset the cooldown so another strike can follow, and
		// strike 3 clears the skill data.
		if (owner.nThirdDragonPrinceDragonGunAtkCnt < (float)BaseData.SubBuffBaseMap[185][118505].Effect)
		{
			owner.resetThirdDragonPrinceSkillCD();
		}
		else
		{
			owner.resetThirdDragonPrinceData();
		}
	}

	/// <summary>
	/// Places a rectangular sensor at pos for entry 118508's Time. Only the owner itself, and only
	/// while dashing, triggers it; other heroes are ignored.
	/// </summary>
	public static void createThirdDragonPrinceRipple(HeroController owner, Vector2 pos)
	{
		string text = "effectRipple_ThirdDragonPrince{0}";
		// When the owner is not the local player, the enemy-view variant of the effect is chosen.
		if ((string)owner.Uid != AppDelegate.UID)
		{
			text = "effectRippleEnemyBack_ThirdDragonPrince{0}";
		}
		ObjectController rippleObjCtrl = GameUtil.createObjectCtrlAttachBody(owner, string.Format(text, owner.SkinId), BaseData.SubBuffBaseMap[185][118508].Time, 0f, false, pos, ShapeType.Rect, true, 2f, 2.5f, Constant.SensorBit, Constant.HeroBit);
		if (rippleObjCtrl != null)
		{
			rippleObjCtrl.contactBeginFunc = delegate(ConcactInfo info)
			{
				PhysicsBody body = ((info.Body1.Id == rippleObjCtrl.MBody.Id) ? info.Body2 : info.Body1);
				if (!(body.MGameObject == null) && body.MGameObject.CompareTag("Hero"))
				{
					HeroBase component = body.MGameObject.GetComponent<HeroBase>();
					if (component.Uid == owner.Uid && (bool)owner.bThirdDragonPrinceUnderOnrush)
					{
						// Marks the current dash as caught, adds 1 to the counter, resets the
						// skill cooldown and grants a crit-rate buff from table 186.
						owner.bThirdDragonPrinceCatchNormalAtkOnrush = true;
						owner.NThirdDragonPrinceGetDragonYuan = (int)owner.NThirdDragonPrinceGetDragonYuan + 1;
						owner.resetThirdDragonPrinceSkillCD();
						owner.buffManager.addBuff(CommonSkillFactory.createCommonAddCritRateBuff(new BuffParam(118602, (float)BaseData.SubBuffBaseMap[186][118602].Effect / 100f, BaseData.SubBuffBaseMap[186][118602].Time), owner, owner));
						// Setting Time to 0 makes the ripple expire once it has been picked up.
						rippleObjCtrl.Time = 0f;
					}
				}
			};
		}
	}

	/// <summary>
	/// Passive buff. startFunc prepares a hidden target marker and three hidden orbs. effectFunc
	/// runs only while the gun-attack flag is set; it keeps a live in-range target or searches for
	/// a new one, then parents the marker to that target or hides it.
	/// </summary>
	public static BuffBase createThirdDragonPrinceSkillBeBuff(BuffParam buffParam, HeroBase toHero, HeroBase fromHero, float val = 0f)
	{
		BuffBase be = new BuffBase();
		be.Type = 118699;
		be.Effect = 1f;
		be.EffectTime = 0.1f;
		HeroController tmpHero = toHero as HeroController;
		be.startFunc = delegate
		{
			if ((bool)tmpHero)
			{
				tmpHero.effectOfTargetThirdDragonPrince = SingtonMgr.effectFactory.createEffect($"effectSign_ThirdDragonPrince{toHero.SkinId}");
				if ((bool)tmpHero.effectOfTargetThirdDragonPrince)
				{
					tmpHero.effectOfTargetThirdDragonPrince.SetActive(false);
				}
				tmpHero.effectDragonYuanThirdDragonPrinceArr = new System.Collections.Generic.List<GameObject>();
				// Three orbs are placed left, middle and right at x −0.3, 0 and 0.3, 0.95 units
				// up, at 0.8 scale. They go into the list in that order and all start inactive.
				for (int n = 0; n < 3; n++)
				{
					GameObject gameObject = SingtonMgr.effectFactory.createEffect("effect_qiu_ThirdDragonPrince232");
					gameObject.transform.parent = toHero.rotateNode;
					switch (n)
					{
					case 0:
						gameObject.transform.localPosition = new Vector3(-0.3f, 0.95f, 0f);
						break;
					case 1:
						gameObject.transform.localPosition = new Vector3(0f, 0.95f, 0f);
						break;
					case 2:
						gameObject.transform.localPosition = new Vector3(0.3f, 0.95f, 0f);
						break;
					}
					Vector3 localScale = gameObject.transform.localScale;
					localScale.x = 0.8f;
					localScale.y = 0.8f;
					gameObject.transform.localScale = localScale;
					gameObject.SetActive(false);
					tmpHero.effectDragonYuanThirdDragonPrinceArr.Add(gameObject);
				}
				tmpHero.buffManager.addBeBuff(CommonSkillFactory.createCommonEndSingSkillByAtkBuff(new BuffParam(118698, 1f, -1f), toHero, toHero));
			}
			return true;
		};
		be.effectFunc = delegate
		{
			if ((bool)tmpHero)
			{
				// The marker is recreated if it is gone, for example after being destroyed along
				// with a target it was parented to.
				if (tmpHero.effectOfTargetThirdDragonPrince == null)
				{
					tmpHero.effectOfTargetThirdDragonPrince = SingtonMgr.effectFactory.createEffect($"effectSign_ThirdDragonPrince{toHero.SkinId}");
					if ((bool)tmpHero.effectOfTargetThirdDragonPrince)
					{
						tmpHero.effectOfTargetThirdDragonPrince.SetActive(false);
					}
				}
				if ((bool)tmpHero.bThirdDragonPrinceUnderDragonGunAtk)
				{
					// The range is entry 118506's Effect/100, so 800 gives 8 units. The target
					// stays only if its live component is within that distance.
					bool targetInRange = false;
					if ((bool)tmpHero.targetOfDragonGunThirdDragonPrince)
					{
						HeroBase targetHero = tmpHero.targetOfDragonGunThirdDragonPrince.GetComponent<HeroBase>();
						if ((bool)targetHero && targetHero.Alive && GameUtil.calTwoVectorDis(tmpHero.getRPosition(), targetHero.getRPosition()) <= (float)BaseData.SubBuffBaseMap[185][118506].Effect / 100f)
						{
							targetInRange = true;
						}
						Tower targetTower = tmpHero.targetOfDragonGunThirdDragonPrince.GetComponent<Tower>();
						if ((bool)targetTower && targetTower.Alive && GameUtil.calTwoVectorDis(tmpHero.getRPosition(), targetTower.getRPosition()) <= (float)BaseData.SubBuffBaseMap[185][118506].Effect / 100f)
						{
							targetInRange = true;
						}
						Ore targetOre = tmpHero.targetOfDragonGunThirdDragonPrince.GetComponent<Ore>();
						if ((bool)targetOre && targetOre.Alive && GameUtil.calTwoVectorDis(tmpHero.getRPosition(), targetOre.getRPosition()) <= (float)BaseData.SubBuffBaseMap[185][118506].Effect / 100f)
						{
							targetInRange = true;
						}
					}
					if (!targetInRange)
					{
						// Picks a new target by priority: the nearest enemy hero in range, then a
						// tower, then an ore. If none is found, the target stays null.
						tmpHero.targetOfDragonGunThirdDragonPrince = null;
						HeroBase badHeroNearestInnerDis = SingtonMgr.gameManager.getBadHeroNearestInnerDis(tmpHero, tmpHero, (float)BaseData.SubBuffBaseMap[185][118506].Effect / 100f);
						if ((bool)badHeroNearestInnerDis)
						{
							tmpHero.targetOfDragonGunThirdDragonPrince = badHeroNearestInnerDis.MBody.MGameObject;
						}
						if (!tmpHero.targetOfDragonGunThirdDragonPrince)
						{
							Tower badTowerNearestInnerDis = SingtonMgr.gameManager.getBadTowerNearestInnerDis(tmpHero, tmpHero, (float)BaseData.SubBuffBaseMap[185][118506].Effect / 100f);
							if ((bool)badTowerNearestInnerDis)
							{
								tmpHero.targetOfDragonGunThirdDragonPrince = badTowerNearestInnerDis.MBody.MGameObject;
							}
						}
						if (!tmpHero.targetOfDragonGunThirdDragonPrince)
						{
							Ore badOreNearestInnerDis = SingtonMgr.gameManager.getBadOreNearestInnerDis(tmpHero, tmpHero, (float)BaseData.SubBuffBaseMap[185][118506].Effect / 100f);
							if ((bool)badOreNearestInnerDis)
							{
								tmpHero.targetOfDragonGunThirdDragonPrince = badOreNearestInnerDis.MBody.MGameObject;
							}
						}
					}
					if (!tmpHero.targetOfDragonGunThirdDragonPrince)
					{
						if ((bool)tmpHero.effectOfTargetThirdDragonPrince && tmpHero.effectOfTargetThirdDragonPrince.activeInHierarchy)
						{
							tmpHero.effectOfTargetThirdDragonPrince.SetActive(false);
						}
					}
					else if ((bool)tmpHero.effectOfTargetThirdDragonPrince)
					{
						// Parenting the marker 2.2 units above the target makes it follow the
						// target without per-frame updates.
						tmpHero.effectOfTargetThirdDragonPrince.transform.parent = tmpHero.targetOfDragonGunThirdDragonPrince.transform;
						tmpHero.effectOfTargetThirdDragonPrince.transform.localPosition = new Vector3(0f, 2.2f, 0f);
						if (!tmpHero.effectOfTargetThirdDragonPrince.activeInHierarchy)
						{
							tmpHero.effectOfTargetThirdDragonPrince.SetActive(true);
						}
					}
				}
				else if ((bool)tmpHero.effectOfTargetThirdDragonPrince && tmpHero.effectOfTargetThirdDragonPrince.activeInHierarchy)
				{
					tmpHero.effectOfTargetThirdDragonPrince.SetActive(false);
				}
			}
			return true;
		};
		return be;
	}
}
