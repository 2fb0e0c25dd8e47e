/*
 * Builds one hero's skill objects. The first buff plays a firing animation and then, through
 * chained timed callbacks, launches a flying trigger projectile and a moving area object. The
 * passive buff attaches a companion model, periodically reveals enemies on the minimap and sends a
 * homing copy of that model at a target. Each spawned object pairs an effect GameObject with an
 * ObjectController and a PhysicsBody whose trigger shape routes contacts to the controller's
 * callbacks. Tuning values come from BaseData.SubBuffBaseMap groups 183 and 184, with most Effect
 * values divided by 100 before use. When the projectile ends, it spawns a damaging burst and a
 * spread of return bullets where it stopped.
 */
using UnityEngine;
using Spine.Unity;
using System;
using System.Collections.Generic;

public class HuaMulanSkillFactory
{
		/// <summary>
		/// Returns a buff whose DelayTime is the Time of entry 118313. The windup animations and
		/// the attack lock below take effect as soon as this method is called. startFunc runs the
		/// firing sequence, and endFunc lifts the lock.
		/// </summary>
		public static BuffBase createHuaMulanSkillBuff (BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
		{
			BuffBase buff = new BuffBase ();
			buff.Effect = 1f;
			buff.Type = 118301;
			buff.Time = 0f;
			buff.DelayTime = BaseData.SubBuffBaseMap [183] [118313].Time;
			// These run at creation, not at start, so the hero holds the windup pose and cannot
			// attack throughout the delay.
			toHero.SetAnimation ("rifleshoot2_1", false, (int)AttackAniPriorityEnum.skillAni);
			toHero.AddAnimation ("rifleshoot2_2", true, (int)AttackAniPriorityEnum.skillAni);
			// Stays false until endFunc sets it back to true.
			toHero.BCanAttack = false;
			buff.startFunc = () => {
				toHero.SetAnimation ("rifleshoot2_3", false, (int)AttackAniPriorityEnum.skillAni);
				// Timed chain: 0.1 after start the projectile launches with its sound, 0.5 later
				// the appear effect is placed one unit above the hero, and 0.1 after that the
				// moving circle is created, 0.7 after startFunc in total.
				SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime (0.1f, new GameUtil.CallFunc (() => {
					createHuaMulanFalcon (toHero);
					AudioUtil.PlayAudioByDis (toHero, View.ui.getAudioClip (HeroConfig.SoundResDic [78] [2]));
					SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime (0.5f, new GameUtil.CallFunc (() => {
						GameObject obj = SingtonMgr.effectFactory.createEffect (string.Format ("effect_huaMulanTornadoAppear{0}", toHero.SkinId));
						obj.transform.localPosition = new Vector2 (toHero.getRPositionX (), toHero.getRPositionY () + 1f);
						SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime (0.1f, new GameUtil.CallFunc (() => {
							// createHuaMulanTornado reads the owner's body position at this
							// moment, so the circle starts from wherever the hero is 0.7 after
							// start.
							createHuaMulanTornado (toHero);
						}), 1);
					}), 1);
				}), 1);
				return true;
			};
			buff.endFunc = () => {
				toHero.BCanAttack = true;
				return true;
			};

			return buff;
		}

		/// <summary>
		/// Launches a straight-flying trigger projectile 3 units in front of the owner along
		/// AttackDeg. Its lifetime is the Time of entry 118302 and its speed is that entry's Effect
		/// / 100. It damages enemy heroes, towers and ores on contact. When it ends, it spawns a
		/// burst and return bullets at its last position.
		/// </summary>
		public static void createHuaMulanFalcon (HeroBase owner)
		{
			// Read once here, so the delayed visual swap below reuses the launch angle even if the
			// hero turns meanwhile.
			float skillDegree = owner.AttackDeg;
			int heroFaceDir = owner.FaceDir;
			string sharkStr = string.Format ("effct_huaMulanFalconAppearBack{0}", owner.SkinId);

			GameObject obj = SingtonMgr.effectFactory.createEffect (sharkStr);
			ObjectController objCtrl = SingtonMgr.objectFactory.createObject (obj, true);
			objCtrl.Time = BaseData.SubBuffBaseMap [183] [118302].Time;
			objCtrl.Owner = owner;
			PhysicsBody sharkBody = PhysicsWorld.Instance.createBody ();
			sharkBody.MGameObject = obj;
			sharkBody.EventDispter = objCtrl;
			sharkBody.GravitySacel = 0;
			sharkBody.IsStatic = false;
			ShapeInfo sharkShape = new ShapeInfo ();
			sharkShape.type = ShapeType.Circle;
			// Uses the same entry 118311 Effect as the visual scale below, so the hit circle grows
			// with the sprite; e.g. Effect 2 gives radius 3.
			sharkShape.radius = 1.5f * BaseData.SubBuffBaseMap [183] [118311].Effect;
			sharkShape.isTrigger = true;
			sharkShape.categoryBit = Constant.BulletBit;
			sharkShape.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
			sharkBody.createShape (sharkShape);
			objCtrl.MBody = sharkBody;
			// FaceDir multiplies the 3-unit offset, so with FaceDir -1 the spawn point is 3 units
			// to the left and half a unit up.
			sharkBody.Pos = new Vector2 (owner.getRPositionX () + heroFaceDir * 3, owner.getRPositionY () + 0.5f);
			// 0.017453292 is pi/180, converting degrees to radians. E.g. Effect 1500 at 0 degrees
			// gives velocity (15, 0).
			float angle = 0.017453292f * skillDegree;
			obj.transform.rotation = Quaternion.Euler (0, 0, skillDegree);
			objCtrl.setVelocity ((float)BaseData.SubBuffBaseMap [183] [118302].Effect / 100 * Mathf.Cos (angle)
			, (float)BaseData.SubBuffBaseMap [183] [118302].Effect / 100 * Mathf.Sin (angle));
			Vector3 tmpScale = obj.transform.localScale;
			tmpScale.x = (float)BaseData.SubBuffBaseMap [183] [118311].Effect;
			tmpScale.y = (float)BaseData.SubBuffBaseMap [183] [118311].Effect;
			// When facing left, flipping the y scale mirrors the sprite across its rotated axis,
			// keeping it upright after a near-180-degree rotation.
			if (heroFaceDir == -1) {
				tmpScale.y = -tmpScale.y;
			}
			obj.transform.localScale = tmpScale;

			// After 0.5 a new flying effect object replaces the appear effect on both the
			// controller and the body, using the same rotation and scale rules. The returned id
			// lets endFunc cancel this swap if the projectile ends first.
			int excuteFunId = SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime (0.5f, new GameUtil.CallFunc (() => {
				sharkStr = string.Format ("effect_huaMulanFalconFlyBack{0}", owner.SkinId);
				obj = SingtonMgr.effectFactory.createEffect (sharkStr);
				obj.transform.rotation = Quaternion.Euler (0, 0, skillDegree);
				objCtrl.MGameObject = obj;
				sharkBody.MGameObject = obj;
				tmpScale = obj.transform.localScale;
				tmpScale.x = (float)BaseData.SubBuffBaseMap [183] [118311].Effect;
				tmpScale.y = (float)BaseData.SubBuffBaseMap [183] [118311].Effect;
				if (heroFaceDir == -1) {
					tmpScale.y = -tmpScale.y;
				}
				obj.transform.localScale = tmpScale;
			}), 1);

			// Each contact builds a temporary AttackController carrying the owner and the 118301
			// multiplier. It applies this to an enemy hero, tower or ore picked by tag, then
			// destroys it. Same-team targets are skipped.
			objCtrl.contactBeginFunc = (con) => {
				PhysicsBody otherBody = con.Body1.Id == sharkBody.Id ? con.Body2 : con.Body1;
				if (otherBody.MGameObject == null) {
					return;
				}
				GameObject hurtObj = new GameObject ();
				AttackController hurtCtrl = hurtObj.AddComponent<AttackController> ();
				hurtCtrl.isSkill = true;
				hurtCtrl.setOwner (owner, false);
				hurtCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap [183] [118301].Effect / 100);
				if (otherBody.MGameObject.CompareTag ("Hero")) {
					HeroBase otherHeroCtrl = otherBody.MGameObject.GetComponent<HeroBase> ();
					if (otherHeroCtrl.TeamId != owner.TeamId) {
						otherHeroCtrl.getHurt (hurtCtrl, (int)DamageType.phydamage);
					}
				} else if (otherBody.MGameObject.CompareTag ("Tower")) {
					Tower TowerCtrl = otherBody.MGameObject.GetComponent<Tower> ();
					if ((int)TowerCtrl.TeamId != (int)owner.TeamId) {
						TowerCtrl.getHurt (hurtCtrl);
					}
				} else if (otherBody.MGameObject.CompareTag ("Ore")) {
					Ore otherOreCtrl = otherBody.MGameObject.GetComponent<Ore> ();
					if (otherOreCtrl.TeamId != owner.TeamId) {
						otherOreCtrl.getHurt (hurtCtrl, (int)DamageType.phydamage);
					}
				} else if (otherBody.MGameObject.CompareTag ("HitObj")) {
					// Touching an object owned by an enemy cuts this projectile's Time to 0,
					// stopping it there.
					ObjectController otherObjCtrl = otherBody.MObjectController;
					if (otherObjCtrl != null && otherObjCtrl.Owner != null) {
						if (otherObjCtrl.Owner.TeamId != owner.TeamId) {
							objCtrl.Time = 0;
						}
					}
				}
				GameObject.Destroy (hurtObj);
			};
			// MBody.Pos is the final physics position, so the burst and return bullets start where
			// the projectile stopped.
			objCtrl.endFunc = () => {
				createHuaMulanFalconExplore (owner, objCtrl.MBody.Pos);
				createHuaMulanPlumageFlyBack (owner, objCtrl.MBody.Pos);
				SingtonMgr.executeFunAfterTimeManager.removeExcuteFunAfterTimeById (excuteFunId);
			};
			// Only the local player's own projectile is reported to the small map.
			if (owner.Uid == AppDelegate.UID) {
				Model.eventManager.dispatchEvent (new GameEventArgs (BaseEvent.SmallMapSkill, objCtrl));
			}
		}

		/// <summary>
		/// Creates a motionless trigger circle at pos lasting 0.5. Its radius is entry 118310
		/// Effect / 100 (e.g. 300 gives 3), and its mask covers heroes only. Enemies touching it
		/// are hit with the 118303 multiplier, using the same temporary-controller pattern as the
		/// projectile.
		/// </summary>
		public static void createHuaMulanFalconExplore (HeroBase owner, Vector3 pos)
		{
			string huaMulanPlumage = string.Format ("effect_huaMulanPlumageAppear{0}", owner.SkinId);
			GameObject obj = SingtonMgr.effectFactory.createEffect (huaMulanPlumage);

			ObjectController objCtrl = SingtonMgr.objectFactory.createObject (obj, true);
			objCtrl.Time = 0.5f;
			PhysicsBody exploreBody = PhysicsWorld.Instance.createBody ();
			exploreBody.MGameObject = obj;
			exploreBody.EventDispter = objCtrl;
			exploreBody.GravitySacel = 0;
			exploreBody.IsStatic = false;
			objCtrl.MBody = exploreBody;
			exploreBody.Pos = pos;
			obj.transform.position = pos;

			ShapeInfo exploreShape = new ShapeInfo ();
			exploreShape.type = ShapeType.Circle;
			exploreShape.radius = (float)BaseData.SubBuffBaseMap [183] [118310].Effect / 100;
			exploreShape.isTrigger = true;
			exploreShape.categoryBit = Constant.BulletBit;
			exploreShape.maskBit = Constant.HeroBit;
			exploreBody.createShape (exploreShape);
			objCtrl.contactBeginFunc = (con) => {
				PhysicsBody otherBody = con.Body1.Id == exploreBody.Id ? con.Body2 : con.Body1;
				if (otherBody.MGameObject == null) {
					return;
				}
				GameObject hurtObj = new GameObject ();
				AttackController hurtCtrl = hurtObj.AddComponent<AttackController> ();
				hurtCtrl.isSkill = true;
				hurtCtrl.setOwner (owner, false);
				hurtCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap [183] [118303].Effect / 100);
				if (otherBody.MGameObject.CompareTag ("Hero")) {
					HeroBase otherHeroCtrl = otherBody.MGameObject.GetComponent<HeroBase> ();
					if (otherHeroCtrl.TeamId != owner.TeamId) {
						otherHeroCtrl.getHurt (hurtCtrl, (int)DamageType.phydamage);
					}
				} else if (otherBody.MGameObject.CompareTag ("Tower")) {
					Tower TowerCtrl = otherBody.MGameObject.GetComponent<Tower> ();
					if ((int)TowerCtrl.TeamId != (int)owner.TeamId) {
						TowerCtrl.getHurt (hurtCtrl);
					}
				} else if (otherBody.MGameObject.CompareTag ("Ore")) {
					Ore otherOreCtrl = otherBody.MGameObject.GetComponent<Ore> ();
					if (otherOreCtrl.TeamId != owner.TeamId) {
						otherOreCtrl.getHurt (hurtCtrl, (int)DamageType.phydamage);
					}
				}
				GameObject.Destroy (hurtObj);
			};
		}

		/// <summary>
		/// Launches a moving circle of radius 3 from one unit above the owner along AttackDeg, at
		/// speed entry 118308 Effect / 100. Enemy heroes inside it get a blood-loss buff and a push
		/// buff. Towers and ores get a durative attack controller. contactEndFunc removes these
		/// when the target leaves the circle.
		/// </summary>
		public static void createHuaMulanTornado (HeroBase owner)
		{
			// Passed as the timing value both to the hero blood-loss buff and to the tower and ore
			// durative attacks.
			float subTornadoEffectTime = BaseData.SubBuffBaseMap [183] [118307].Time;
			float posX = owner.MBody.Pos.x;
			float posY = owner.MBody.Pos.y + 1f;

			string huaMulanTornado = string.Format ("effect_huaMulanTornadoCircle{0}", owner.SkinId);
			GameObject obj = SingtonMgr.effectFactory.createEffect (huaMulanTornado);
			obj.name = huaMulanTornado;
			obj.transform.position = new Vector3 (posX, posY, 0);

			//子弹对象
			ObjectController objCtrl = SingtonMgr.objectFactory.createObject (obj, true);
			objCtrl.Time = BaseData.SubBuffBaseMap [183] [118308].Time;
			PhysicsBody body = PhysicsWorld.Instance.createBody ();
			body.MGameObject = obj;
			body.EventDispter = objCtrl;
			body.GravitySacel = 0;
			body.IsStatic = false;
			body.Pos = new Vector2 (posX, posY);
			objCtrl.MBody = body;
			// Same degree-to-radian factor as the projectile; the speed components are kept for
			// the push buff below.
			float angle = 0.017453292f * owner.AttackDeg;
			float tmpSpeedX = (float)BaseData.SubBuffBaseMap [183] [118308].Effect / 100 * Mathf.Cos (angle);
			float tmpSpeedY = (float)BaseData.SubBuffBaseMap [183] [118308].Effect / 100 * Mathf.Sin (angle);
			objCtrl.setVelocity (tmpSpeedX, tmpSpeedY);

			//碰撞盒
			ShapeInfo sInfo2 = new ShapeInfo ();
			sInfo2.type = ShapeType.Circle;
			sInfo2.isTrigger = true;
			sInfo2.radius = 3;
			sInfo2.categoryBit = Constant.PropBit;
			sInfo2.maskBit = Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
			body.createShape (sInfo2);
			objCtrl.contactBeginFunc = (con) => {
				PhysicsBody otherBody = con.Body1.Id == body.Id ? con.Body2 : con.Body1;
				if (otherBody.MGameObject == null) {
					return;
				}
				if (otherBody.MGameObject.CompareTag ("Hero")) {
					HeroBase otherHeroCtrl = otherBody.MGameObject.GetComponent<HeroBase> ();
					if (otherHeroCtrl.TeamId != owner.TeamId) {
						// Each enemy hero entering extends the circle's Time by entry 118309 Time.
						// The extended value is then passed as the duration of both buffs.
						objCtrl.Time += BaseData.SubBuffBaseMap [183] [118309].Time;
						otherHeroCtrl.buffManager.addBuff (CommonSkillFactory
							.createCommonSubBloodBuff (new BuffParam (118307, (float)BaseData.SubBuffBaseMap [183] [118307].Effect / 100,
						objCtrl.Time, subTornadoEffectTime), otherHeroCtrl, owner));
						// The push uses 1.5 times the circle's velocity components, carrying the
						// hero along its path; e.g. circle velocity (4, 0) pushes at (6, 0).
						otherHeroCtrl.buffManager.addBuff (CommonSkillFactory
							.createCommonNormalStrongXYMovementBuff (new BuffParam (118399, tmpSpeedX * 1.5f,  
						objCtrl.Time), otherHeroCtrl, owner, tmpSpeedY * 1.5f));
					}
				} else if (otherBody.MGameObject.CompareTag ("Tower")) {
					Tower TowerCtrl = otherBody.MGameObject.GetComponent<Tower> ();
					if ((int)TowerCtrl.TeamId != (int)owner.TeamId) {
						// getHurtNum counts entries on this tower: only the first installs a
						// durative attack controller, and later entries just increment the count.
						if (TowerCtrl.getHurtNum == 0) {
							GameObject hurtObj = new GameObject ();
							AttackController hurtCtrl = hurtObj.AddComponent<AttackController> ();
							hurtCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap [183] [118307].Effect / 100);
							hurtCtrl.isSkill = true;
							hurtCtrl.setOwner (owner, false);
							TowerCtrl.SetDurativeAttackCtrl (hurtCtrl, subTornadoEffectTime);
						}
						TowerCtrl.getHurtNum += 1;
					}
				} else if (otherBody.MGameObject.CompareTag ("Ore")) {
					Ore otherOreCtrl = otherBody.MGameObject.GetComponent<Ore> ();
					if (otherOreCtrl.TeamId != owner.TeamId) {
						// Same counting rule as for towers: only the first entry installs the
						// durative controller.
						if (otherOreCtrl.getHurtNum == 0) {
							GameObject hurtObj = new GameObject ();
							AttackController hurtCtrl = hurtObj.AddComponent<AttackController> ();
							hurtCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap [183] [118307].Effect / 100);
							hurtCtrl.setOwner (owner, false);
							hurtCtrl.isSkill = true;
							otherOreCtrl.SetDurativeAttackCtrl (hurtCtrl, subTornadoEffectTime);
						}
						otherOreCtrl.getHurtNum += 1;
					}
				} else if (otherBody.MGameObject.CompareTag ("HitObj")) {
					// As with the projectile, touching an enemy-owned object drops the circle's
					// Time to 0.
					ObjectController otherObjCtrl = otherBody.MObjectController;
					if (otherObjCtrl != null && otherObjCtrl.Owner != null) {
						if (otherObjCtrl.Owner.TeamId != owner.TeamId) {
							objCtrl.Time = 0;
						}
					}
				}
			};
			// When a target leaves, enemy heroes have buff types 118307 and 118399 ended by type,
			// and towers and ores drop their durative controller.
			objCtrl.contactEndFunc = (con) => {
				PhysicsBody otherBody = con.Body1.Id == body.Id ? con.Body2 : con.Body1;
				if (otherBody.MGameObject == null) {
					return;
				}
				if (otherBody.MGameObject.CompareTag ("Hero")) {
					HeroBase otherHeroCtrl = otherBody.MGameObject.GetComponent<HeroBase> ();
					if (otherHeroCtrl.TeamId != owner.TeamId) {
						otherHeroCtrl.buffManager.endBuffByType (118307);
						otherHeroCtrl.buffManager.endBuffByType (118399);
					}
				} else if (otherBody.MGameObject.CompareTag ("Tower")) {
					Tower TowerCtrl = otherBody.MGameObject.GetComponent<Tower> ();
					if (TowerCtrl.TeamId != owner.TeamId) {
						TowerCtrl.RemoveDurativeAttackCtrl ();
					}
				} else if (otherBody.MGameObject.CompareTag ("Ore")) {
					Ore otherOreCtrl = otherBody.MGameObject.GetComponent<Ore> ();
					if (otherOreCtrl.TeamId != owner.TeamId) {
						otherOreCtrl.RemoveDurativeAttackCtrl ();
					}
				}
			};
		}

		/// <summary>
		/// Spawns entry 118304 Effect bullets, each at a random offset of up to 3 units on each
		/// axis from pos. Each bullet is aimed back at the owner, with speed 118305 Effect / 100
		/// and damage multiplier 118306 Effect / 100.
		/// </summary>
		public static void createHuaMulanPlumageFlyBack (HeroBase owner, Vector2 pos)
		{
			string result = string.Format ("effect_huaMulanPlumage{0}", owner.SkinId);
			// Seeding with the current frame number makes the offsets reproducible for a given
			// frame.
			UnityEngine.Random.seed = AppDelegate.curFrame;
			Vector2 targetVec = pos;

			for (int i = 0; i < BaseData.SubBuffBaseMap [183] [118304].Effect; i++) {
				// pos is reset from targetVec each loop so the random offsets don't accumulate
				// across bullets.
				pos = targetVec;
				//位置
				pos.y = pos.y + UnityEngine.Random.Range (-3.0f, 3.0f);
				pos.x = pos.x + UnityEngine.Random.Range (-3.0f, 3.0f);
				Vector2 attackVector = owner.getRPosition () - pos;
				// Vector2.Angle is unsigned (0 to 180), so the sign is flipped when the bullet
				// sits above the owner. E.g. bullet (0,2), owner (0,0): the vector is (0,-2) and
				// the angle is 90, negated to -90, pointing down.
				float degree = Vector2.Angle (attackVector, Vector2.right);
				if (pos.y - owner.getRPositionY () > 0.00001f) {
					degree = -degree;
				}
				float posX = pos.x;
				float posY = pos.y;
				//创建子弹
				GameObject obj = SingtonMgr.bulletFactory.createBullet (result);
				obj.name = result;
				obj.transform.position = new Vector3 (posX, posY, 0);
				AttackController attackCtrl = obj.GetComponent<AttackController> ();
				// The bullet prefab's AttackController is used as a JianController for speed and
				// angle setup.
				JianController jian = attackCtrl as JianController;
				jian.setOwner (owner, false);
				jian.isSkill = true;
				jian.DamageMult = ((float)BaseData.SubBuffBaseMap [183] [118306].Effect / 100);
				jian.StartPos = new Vector2 (posX, posY);
				// Fixed lifetime of 10, independent of the table.
				jian.Time = 10;
				jian.vel = (float)BaseData.SubBuffBaseMap [183] [118305].Effect / 100;
				jian.curAngel = degree;
				jian.updateDeg (degree);
				//设置子弹大小
				Vector3 tmpScale = obj.transform.localScale;
				// Bullets right of the owner fly leftward, so their y scale is flipped to keep the
				// rotated sprite upright.
				if (pos.x - owner.getRPositionX () > 0.00001f) {
					tmpScale.y = -1;
				} else {
					tmpScale.y = 1;
				}
				// Both axes are scaled by entry 118312 Effect, keeping the y sign chosen above.
				tmpScale = new Vector2 (BaseData.SubBuffBaseMap [183] [118312].Effect, tmpScale.y * BaseData.SubBuffBaseMap [183] [118312].Effect);
				obj.transform.localScale = tmpScale;
				obj.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, degree));
			}
		}

		/// <summary>
		/// Works only for HeroController owners. It hides the attached model and spawns an active
		/// copy that steers toward beAttacker each update, at speed 184/118405 Effect / 100, for at
		/// most 3. When it touches any enemy hero, it stops and shows a strike effect. After 0.3 it
		/// damages that hero with multiplier 184/118404 and adds a restriction buff for that
		/// entry's Time.
		/// </summary>
		public static void createHuaMulanFalconAttack (HeroBase owner, HeroBase beAttacker)
		{
			// Captured by the update closure and rewritten on every update while homing.
			Vector2 vecPos, vecTarget;
			HeroController tmpHero = owner as HeroController;
			if (tmpHero == null) {
				return;
			}
			//隐藏模型
			tmpHero.HuaMulanFalconAttacking = true;
			tmpHero.HuaMulanFalcon.gameObject.SetActive (false);
			GameObject huaMulanAtkObj = UnityEngine.Object.Instantiate (tmpHero.HuaMulanFalcon.gameObject);
			huaMulanAtkObj.SetActive (true);
			SkeletonAnimation huaMulanSkele = huaMulanAtkObj.GetComponent<SkeletonAnimation> ();
			huaMulanSkele.state.SetAnimation (0, "run", true);
			ObjectController huaMulanCtrl = SingtonMgr.objectFactory.createObject (huaMulanAtkObj, false);
			huaMulanCtrl.Time = 3;
			PhysicsBody huaMulanBody = PhysicsWorld.Instance.createBody ();
			huaMulanBody.MGameObject = huaMulanAtkObj;
			huaMulanBody.EventDispter = huaMulanCtrl;

			huaMulanBody.IsStatic = false;
			huaMulanBody.GravitySacel = 0;
			huaMulanBody.Pos = owner.MBody.Pos;
			ShapeInfo huaMulanShape = new ShapeInfo ();
			huaMulanShape.type = ShapeType.Circle;
			huaMulanShape.isTrigger = true;
			huaMulanShape.radius = 0.5f;
			huaMulanShape.categoryBit = Constant.BulletBit;
			huaMulanShape.maskBit = Constant.HeroBit;
			huaMulanBody.createShape (huaMulanShape);
			huaMulanCtrl.MBody = huaMulanBody;
			huaMulanCtrl.contactBeginFunc = (con) => {
				PhysicsBody otherBody = con.Body1.Id == huaMulanBody.Id ? con.Body2 : con.Body1;
				if (otherBody.MGameObject && otherBody.MGameObject.CompareTag ("Hero")) {
					HeroBase hc = otherBody.MGameObject.GetComponent<HeroBase> ();
					if (hc != null && owner.TeamId != hc.TeamId) {
						// flag 1 stops the homing in updateFunc, so the copy stays put, hidden,
						// while the delayed hit runs.
						huaMulanCtrl.flag = 1; 
						huaMulanCtrl.setVelocity (new Vector2 (0, 0));
						huaMulanAtkObj.gameObject.SetActive (false);
						GameObject effect = SingtonMgr.effectFactory.createEffect (string.Format ("effect_huaMulanFalconAttack{0}", owner.SkinId));
						effect.transform.position = hc.getRPosition ();
						Vector3 tmpScale = effect.transform.localScale;
						tmpScale.x = Mathf.Abs (tmpScale.x);
						// The effect is mirrored when the copy arrives from the right of the hero.
						if (huaMulanAtkObj.transform.position.x > hc.transform.position.x) {
							tmpScale.x = -tmpScale.x;
						}
						effect.transform.localScale = tmpScale;
						SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime (0.3f, new GameUtil.CallFunc (() => {
							//创建攻击效果
							GameObject hurtObj = new GameObject ();
							AttackController hurtCtrl = hurtObj.AddComponent<AttackController> ();
							hurtCtrl.setOwner (owner, false);
							hurtCtrl.isSkill = true;
							hurtCtrl.DamageMult = ((float)BaseData.SubBuffBaseMap [184] [118404].Effect / 100);
							hc.getHurt (hurtCtrl, (int)DamageType.phydamage);
							hc.buffManager.addBuff (CommonSkillFactory.createCommonRestrictionBuff (new BuffParam (118404, 1, BaseData.SubBuffBaseMap [184] [118404].Time), hc, owner));
							GameObject.Destroy (hurtObj);
							// Dropping Time to 0 ends the copy once the hit and buff are applied.
							huaMulanCtrl.Time = 0;
						}), 1);
					}
				}
			};
			huaMulanCtrl.updateFunc = (time) => {
				if (huaMulanCtrl.flag == 0) {
					//瞄准目标
					if (beAttacker && beAttacker.Alive && beAttacker.Hide == false) {
						vecTarget = new Vector2 (beAttacker.getRPositionX (), beAttacker.getRPositionY () + 0.5f);
						vecPos = huaMulanBody.Pos;
						Vector3 tmpScale = huaMulanAtkObj.transform.localScale;
						tmpScale.y = Mathf.Abs (huaMulanAtkObj.transform.localScale.y);
						// The y scale flips when heading left so the rotated sprite stays upright.
						if (vecPos.x > vecTarget.x) {
							tmpScale.y = -tmpScale.y;
						}
						huaMulanAtkObj.transform.localScale = tmpScale;
						Vector2 attackVector = vecTarget - vecPos;
						float degree = Vector2.Angle (attackVector, Vector2.right);
						// Same sign rule as the return bullets: a target below gives a negative
						// angle.
						if (vecTarget.y < huaMulanBody.Pos.y) {
							degree = -degree; 
						}
						float curAngel = degree;
						float angle2 = 0.017453292f * curAngel;
						huaMulanAtkObj.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, curAngel));
						huaMulanCtrl.setVelocity ((float)BaseData.SubBuffBaseMap [184] [118405].Effect / 100 * Mathf.Cos (angle2), (float)BaseData.SubBuffBaseMap [184] [118405].Effect / 100 * Mathf.Sin (angle2));
					} else {
						huaMulanCtrl.Time = 0;
					}
				}
			};
			// Clears the attack state, and the cleared CanAttack flag keeps effectFunc from
			// relaunching until it is true again. The attached model is shown again 0.5 after the
			// copy ends.
			huaMulanCtrl.endFunc = () => {
				tmpHero.HuaMulanFalconAttacking = false;
				tmpHero.HuaMulanFalconCanAttack = false;
				tmpHero.HuaMulanFalconTarget = null;
				SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime (0.5f, new GameUtil.CallFunc (() => {
					tmpHero.HuaMulanFalcon.gameObject.SetActive (true);
				}), 1);
			};
		}

		/// <summary>
		/// Passive buff. On start it attaches a companion skeleton under the hero's rotateNode.
		/// Each effectFunc call advances a timer that periodically reveals enemies on the minimap.
		/// Each call also launches createHuaMulanFalconAttack when the hero's model is ready and
		/// not already attacking.
		/// </summary>
		public static BuffBase createHuaMulanBeSkillBuff (BuffParam param, HeroBase toHero, HeroBase fromHero, float val = 0)
		{
			BuffBase huaMulanBeSkillBuff = new BuffBase ();

			huaMulanBeSkillBuff.Type = 118499;
			huaMulanBeSkillBuff.Effect = 1f;
			huaMulanBeSkillBuff.EffectTime = 0.1f;
			huaMulanBeSkillBuff.CurVal = 0f;
			huaMulanBeSkillBuff.startFunc = () => {
				HeroController hcLocal = toHero as HeroController;
				if (hcLocal) {
					// Skin 230 uses skeleton 6002, and every other skin uses 6001.
					int tmpSkinId = 6001;
					if (toHero.SkinId == 230) {
						tmpSkinId = 6002;
					}
					GameObject huaMulanFalconObj = GameObject.Instantiate (
                       View.ui.getSpineAsset(string.Format("skeleton{0}", tmpSkinId), tmpSkinId), 
						new Vector3 (0, 0, 0),
						Quaternion.Euler (new Vector3 (0, 0, 0))) as GameObject;
					huaMulanFalconObj.transform.parent = toHero.rotateNode;
					// A fixed offset relative to rotateNode, so the model follows the hero's
					// rotation.
					huaMulanFalconObj.transform.localPosition = new Vector3 (-1.18f, 2.41f, 0);
					hcLocal.HuaMulanFalcon = huaMulanFalconObj.GetComponent<SkeletonAnimation> ();
					hcLocal.HuaMulanFalcon.state.SetAnimation (0, "generalidle", true);
				}
				return true;
			};
			huaMulanBeSkillBuff.effectFunc = () => {
				huaMulanBeSkillBuff.CurVal += (float)huaMulanBeSkillBuff.EffectTime;
				// 200 / 100 is integer division giving 2, so with EffectTime 0.1 the reveal fires
				// about every 20 calls. Each enemy gets a 2.1 minimap buff, slightly overlapping
				// the next one.
				if ((float)huaMulanBeSkillBuff.CurVal >= 200 / 100) {
					huaMulanBeSkillBuff.CurVal = 0f;
					List<HeroBase> heroArr = SingtonMgr.gameManager.getAllBadHeroArr (toHero);
					for (int i = 0; i < heroArr.Count; i++) {
						heroArr [i].buffManager.addBuff (CommonSkillFactory.createCommonShowViewMinimapBuff (new BuffParam (118498, 1, 2.1f), heroArr [i], toHero, 1f));
					}
				}
				HeroController hcLocal = toHero as HeroController;
				if (hcLocal && hcLocal.HuaMulanFalconCanAttack && !hcLocal.HuaMulanFalconAttacking) {
					HeroBase target = hcLocal.HuaMulanFalconTarget;
					// A missing or dead stored target falls back to the nearest enemy within the
					// hero's ShootDis. If none is found, no attack starts.
					if (target == null || !target.Alive) {
						target = SingtonMgr.gameManager.getBadHeroNearestInnerDis (hcLocal, hcLocal, hcLocal.getAttrManager ().ShootDis);
					}
					if (target != null && target.Alive) {
						createHuaMulanFalconAttack (hcLocal, target);
					}
				}
				return true;
			}; 
			return huaMulanBeSkillBuff;
		}
}
