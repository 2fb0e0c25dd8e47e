/*
 * Drives a reusable trigger projectile that flies out, reverses at half its lifetime and heads
 * back to its owner. Awake builds a circular trigger body in PhysicsWorld. setOwner resets the
 * per-shot state before each launch, and lifeUpdate advances the clock every tick. Physics contact
 * callbacks spawn explosion effects on walls, enemies, towers and ores. When the returning
 * projectile meets its owner, it either resets the skill or grants cooldown, heal and buff
 * rewards, and then the body is deactivated.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HlbController : AttackController, IPhysicsEvent
{
		public CircleCollider2D bodyCollider2;

		/// <summary>
		/// False on the way out and true after onComeBack; touching the owner only counts while
		/// this is true.
		/// </summary>
		public bool comeback = false;

		/// <summary>
		/// Reused every tick to hold the current position, so lifeUpdate creates no new vector.
		/// </summary>
		public Vector2 vecPos;

		// Use this for initialization
		void Awake ()
		{
				bodyCollider2 = this.gameObject.GetComponent<CircleCollider2D> ();

				mBody = PhysicsWorld.Instance.createBody ();
				mBody.MGameObject = this.gameObject;
				mBody.EventDispter = this;
				mBody.GravitySacel = 0;
				mBody.IsStatic = false;
				mBody.Pos = new Vector2 (this.transform.position.x + bodyCollider2.offset.x, this.transform.position.y + bodyCollider2.offset.y);

				ShapeInfo info = new ShapeInfo ();
				info.type = ShapeType.Circle;
				info.isTrigger = true;
				// The radius is scaled by localScale.x, so a collider radius of 0.5 on an object
				// scaled by 2 gives a body radius of 1.
				info.radius = bodyCollider2.radius * transform.localScale.x;
				info.categoryBit = Constant.BulletBit;
				info.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
				mBody.createShape (info);

				vecPos = new Vector2 ();

		}

		public void updateDeg (float rad)
		{
				velAngle = (ObscuredFloat)rad;
		}

		private void OnExplode (Vector3 pos)
		{
				Quaternion q = Quaternion.Euler (0, 0, 0);
				GameObject goj = SingtonMgr.effectFactory.createEffect (explosionRes);
				goj.name = explosionRes;
				goj.transform.position = pos;
				goj.transform.localRotation = q;
		}

		private void OnExplode (Transform tran)
		{
				Quaternion q = Quaternion.Euler (0, 0, 0);
				GameObject goj = SingtonMgr.effectFactory.createEffect (explosionRes);
				goj.name = explosionRes;
				goj.transform.parent = tran;
				goj.transform.localRotation = q;
				goj.transform.localPosition = Vector3.zero;
		}

		public override void lifeUpdate (float deltTime)
		{ 
				// A Time of -1 freezes the projectile, so neither steering nor the lifetime clock
				// advances.
				if (Time == -1) {
						return;
				}
			// On the return leg of a wall-crossing shot, the velocity is re-aimed at the owner
			// every tick at speed 15. Vector2.Angle is unsigned (0 to 180), so it is negated when
			// the owner is below. For an owner straight below, 90 becomes -90 and the velocity
			// becomes (0, -15).
			if (comeback && canCrossWall) {
				Vector2 skillpos = owner.getRPosition ();
				vecPos.x = this.transform.position.x;
				vecPos.y = this.transform.position.y;
				var desV = skillpos - vecPos;
				float angle =   Vector2.Angle (desV, Vector2.right);
				if (skillpos.y < this.transform.position.y) {
						angle = -angle;
				}
				float rad = Mathf.PI / 180 * angle;
				float x = 15 * Mathf.Cos (rad);
				float y = 15 * Mathf.Sin (rad);
				setVelocity (x, y);
			}
				lifeTime = lifeTime + deltTime;
				// Time is BulletTime * 2, so a BulletTime of 0.5 turns the projectile round at 0.5
				// s and ends it at 1 s. The else branch only matters after comeback is set.
				if (!comeback && lifeTime >= Time / 2){
					onComeBack();
				}else if (lifeTime >= Time) {
					// A wall-crossing shot whose owner is alive is not recycled here; it keeps
					// homing until it touches the owner.
					if (!canCrossWall || !owner.Alive) {
						if (canCrossWall) {
								owner.getSkillManager ().attackCtrl = null;
								owner.getSkillManager ().resetSkillTime (true, 1);
						}
						recovery ();
					}
				}

		}

		public void onComeBack(){
			comeback = true;
			setVelocity (- mBody.Velocity.x, - mBody.Velocity.y);
			this.mBody.ReCheck = true;
		}
		public void onContactBegin (ConcactInfo info)
		{
			// Each contact names both bodies, so the one whose Id differs from this body's Id is
			// the other party.
			PhysicsBody body = (info.Body1.Id == mBody.Id) ? info.Body2 : info.Body1;
			if (null == body.MGameObject) {
				return;	
			}
			if (body.MGameObject.CompareTag ("Ground")) {
				    // Offsets the effect from the centre by the unscaled collider radius along
				    // velAngle, near the front of the circle.
				    Vector3 bpos = this.transform.position;
					bpos.x += bodyCollider2.radius * Mathf.Cos (this.velAngle);
					bpos.y += bodyCollider2.radius * Mathf.Sin (this.velAngle);

					if (!canCrossWall) {
						OnExplode (bpos);
						mBody.Active = false;

						if (hitDestory) {
								recovery ();
						}
					}
			}else if (body.MGameObject.CompareTag ("Hero")) {
					HeroBase hb = body.MGameObject.GetComponent<HeroBase> ();
					// Enemy heroes only get an explosion effect on their rotateNode. A same-team
					// hero with a different Uid matches neither branch.
					if ((hb.Uid != owner.Uid)&& (hb.TeamId != owner.TeamId)) {
						OnExplode (hb.rotateNode);
					}else if (hb.Uid == owner.Uid && hb.TeamId == owner.TeamId){
						if(comeback){
							if (canCrossWall) {
								owner.getSkillManager ().attackCtrl = null;
								owner.getSkillManager ().resetSkillTime (true, 1);
							}else{
								// Effect values are treated as percentages, so an Effect of 20
								// becomes 0.2.
								owner.getSkillManager ().subSkillMaxCD (1, BaseData.SubBuffBaseMap [51] [105102].Effect / 100f);
								owner.getAttrManager ().addHpPer (BaseData.SubBuffBaseMap [51] [105101].Effect);
								owner.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10013,BaseData.SubBuffBaseMap[51][105103].Effect/100f,BaseData.SubBuffBaseMap[51][105103].Time),owner));
							}
							mBody.Active = false;
							if (hitDestory) {
									recovery ();
							}
						}
					}
			} else if (body.MGameObject.CompareTag ("Tower")) {
												Tower tower = body.MGameObject.GetComponent<Tower> ();
												if (tower.TeamId != owner.TeamId) {
														OnExplode (tower.transform);
												}
			} else if (body.MGameObject.CompareTag ("Ore")) {
					if (SingtonMgr.gameManager.BattleType == protocol.BATTLE_TYPE.ESCAPE && owner.TeamId == 2) {
							return;
					}
					Ore ore = body.MGameObject.GetComponent<Ore> ();
					if (ore.TeamId != owner.TeamId) {
							OnExplode (ore.transform);
					}
			
			}
		}

		public void onContactPre (ConcactInfo info)
		{
		}

		public void onContactPost (ConcactInfo info)
		{
		}

		public void onContactEnd (ConcactInfo info)
		{
		}

		public override void OnHitExplode ()
		{
				Vector3 pos = this.transform.position;
				Quaternion q = Quaternion.Euler (0, 0, 0);
				GameObject goj = SingtonMgr.effectFactory.createEffect (explosionRes);
				if (goj != null) {
						goj.name = explosionRes;
						goj.transform.position = pos;
						goj.transform.localRotation = q;
				}
				if (hitDestory || HitTgDestory) {
						mBody.Active = false;
						recovery ();
				}
		}
		public override void setOwner (HeroBase hc, bool isSkill = false)
		{
				Owner = hc;
				// Every per-shot field is reset here because recovered projectiles are launched
				// again.
				Time = Owner.getAttrManager ().BulletTime * 2;
				comeback = false;
				hasRecovery = false;
				canCrossWall = false;
				DamageMult = 1;
				if (HeroConfig.EffectResDic.ContainsKey (Owner.SkinId)) {
						explosionRes = HeroConfig.EffectResDic [Owner.SkinId];
				}

				if (null != mBody) {
						if (null != bodyCollider2)
								mBody.Pos = new Vector2 (this.transform.position.x + bodyCollider2.offset.x, this.transform.position.y + bodyCollider2.offset.y);
						else
								mBody.Pos = new Vector2 (this.transform.position.x, this.transform.position.y);
						mBody.Active = true;
						if (isSkill) {
								// Shapes[0] is the circle created in Awake; skill shots swap
								// HitNormalObjBit for HitSkillObjBit in its mask.
								mBody.Shapes [0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
						}
				}
		}


		void OnDrawGizmos ()
		{
				if (mBody != null) {
						for (int i = 0; i < mBody.Shapes.Count; i++) {
								BaseShape b = mBody.Shapes [i];
								if (b.MShapeType == ShapeType.Circle) {
										CircleShape r = (CircleShape)b;
										
										Gizmos.color = Color.red;
										Vector3 v = new Vector3 (mBody.Pos.x, mBody.Pos.y, 0);
										Gizmos.DrawSphere (v, r.Radius * transform.localScale.x);
								}
						}
				}
		}
}
