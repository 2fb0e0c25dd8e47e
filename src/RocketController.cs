/*
 * Drives a projectile in the custom physics world that hits the ground or an enemy hero, tower or
 * ore and then explodes for area damage. setOwner readies a pooled rocket for a new shot. Each
 * step, mUpdate steers toward a target tower when one is set, spins the rocket when rotateAngular
 * is on, and counts its life time. A hit or a timeout calls OnExplode, which spawns the effect and
 * turns the body off; mUpdate then counts explosionTime down and calls createExplode to deal the
 * damage. The shape is a circle when the GameObject has a CircleCollider2D and a line along the
 * sprite otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using protocol;

public class RocketController : AttackController, IPhysicsEvent
{
	/// <summary>
	/// The delay between the hit and the damage step; setOwner resets it to 0.01 for each shot.
	/// </summary>
	public ObscuredFloat explosionTime = 0.02f;

	public SpriteRenderer sprite;

	public ObscuredFloat gravityScale = 0f;

	/// <summary>
	/// Stays true from the hit until createExplode runs, and while it is true mUpdate counts
	/// explosionTime down.
	/// </summary>
	public bool explosioning;

	public bool rotateAngular;

	/// <summary>
	/// The radius of the area hit by createExplode for every hero except HeroId 22.
	/// </summary>
	public ObscuredFloat explodeRadiu = 1.8f;

	public CircleCollider2D bodyCollider2;

	/// <summary>
	/// A nonzero value makes the rocket home on the enemy tower with this id and ignore all other
	/// contacts.
	/// </summary>
	public int targetTowerId;

	public Vector3 angelVel3;

	/// <summary>
	/// The current heading in degrees, eased toward the target each step.
	/// </summary>
	public ObscuredFloat curAngel;

	private void Awake()
	{
		this.bodyCollider2 = base.gameObject.GetComponent<CircleCollider2D>();
		this.sprite = base.gameObject.GetComponent<SpriteRenderer>();
		this.mBody = PhysicsWorld.Instance.createBody();
		this.mBody.MGameObject = base.gameObject;
		this.mBody.EventDispter = this;
		this.mBody.GravitySacel = (float)this.gravityScale;
		this.mBody.IsStatic = false;
		this.angelVel3 = new Vector3(0f, 0f, 0f);
		ShapeInfo shape = new ShapeInfo();
		if (null != this.bodyCollider2)
		{
			// The collider offset and radius are scaled by localScale.x on both axes. For example,
			// an offset of (0.5, 0) at scale 2 puts the body 1 unit to the right of the transform.
			this.mBody.Pos = new Vector2(base.transform.position.x + this.bodyCollider2.offset.x * base.transform.localScale.x, base.transform.position.y + this.bodyCollider2.offset.y * base.transform.localScale.x);
			this.mBody.offsetX = this.bodyCollider2.offset.x * base.transform.localScale.x;
			this.mBody.offsetY = this.bodyCollider2.offset.y * base.transform.localScale.x;
			shape.type = ShapeType.Circle;
			shape.isTrigger = true;
			shape.radius = this.bodyCollider2.radius * base.transform.localScale.x;
		} else {
			this.mBody.Pos = new Vector2(base.transform.position.x, base.transform.position.y);

			shape.type = ShapeType.Line;
            shape.isTrigger = true;
			// With pivot x at 0, the line starts at the origin and runs half the sprite width. Any
			// other pivot puts both end points at a quarter width until updateDeg recomputes them.
			if (this.sprite.sprite.pivot.x == 0f) {
                shape.offsetXp1 = 0f;
                shape.offsetYp1 = 0f;
                shape.offsetXp2 = this.sprite.bounds.size.x / 2f;
                shape.offsetYp2 = 0f;

			} else {
                shape.offsetXp1 = this.sprite.bounds.size.x / 4f;
                shape.offsetYp1 = 0f;
                shape.offsetXp2 = this.sprite.bounds.size.x / 4f;
                shape.offsetYp2 = 0f;
			}
		}
		shape.categoryBit = Constant.BulletBit;
		// setOwner later swaps the last mask bit between the normal and the skill hit-object bit.
		shape.maskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
		this.mBody.createShape(shape);
	}

	/// <summary>
	/// Sets the flight angle in radians on both velAngle and the body and, for the line shape,
	/// rebuilds its end points along that angle. The length is the sprite rect width times
	/// localScale divided by 100. With width 200, scale 1 and rad 0, a pivot-0 sprite gets points
	/// (0,0) and (2,0), and any other pivot gets (-1,0) and (1,0).
	/// </summary>
	public void updateDeg(float rad)
	{
		this.velAngle = rad;
		this.mBody.RotateRad = rad;
		if (mBody != null && null == this.bodyCollider2 && this.mBody.Shapes[0].MShapeType == ShapeType.Line) {
			LineShape shape = this.mBody.Shapes[0] as LineShape;
			Vector2 pos1 = shape.Point1;
			Vector2 pos2 = shape.Point2;
			if (this.sprite.sprite.pivot.x == 0f) {
				pos1.x = 0f;
				pos1.y = 0f;
				pos2.x = ((float)this.sprite.sprite.rect.width * base.transform.localScale.x / 100f) * (float)Mathf.Cos(rad);
				pos2.y = ((float)this.sprite.sprite.rect.width * base.transform.localScale.y / 100f) * (float)Mathf.Sin(rad);
			} else {
                pos1.x = -(((float)this.sprite.sprite.rect.width * base.transform.localScale.x / 100f) / 2f) * (float)Mathf.Cos(rad);
                pos1.y = -(((float)this.sprite.sprite.rect.width * base.transform.localScale.x / 100f) / 2f) * (float)Mathf.Sin(rad);
                pos2.x = ((float)this.sprite.sprite.rect.width * base.transform.localScale.x / 100f / 2f) * (float)Mathf.Cos(rad);
                pos2.y = ((float)this.sprite.sprite.rect.width * base.transform.localScale.y / 100f / 2f) * (float)Mathf.Sin(rad);
			}
			shape.Point1 = pos1;
			shape.Point2 = pos2;
		}
	}

	public override void mUpdate(float deltTime)
	{
		if (targetTowerId != 0)
		{
			// The target tower belongs to the other of teams 1 and 2, so a team-1 rocket looks it
			// up in towerDic[2].
			int towerTeamId = (getTeamId() == 1) ? 2 : 1;
			Tower towerD = SingtonMgr.gameManager.GameMap.towerDic[towerTeamId][targetTowerId];
			Vector3 to = towerD.transform.position;
			to.z = 0;
			Vector3 direction = to - base.transform.position;
			// Vector3.Angle is unsigned (0 to 180), so the angle is negated when the tower is
			// below, which gives a signed angle from -180 to 180.
			float angle = Vector3.Angle(direction, Vector3.right);
			if (to.y < base.transform.position.y) {
				angle = -angle;
			}
			// The heading moves 3% of the remaining gap per step, not per second: going from 0
			// toward 90 it becomes 2.7 after one step. Velocity is then a fixed 15 along that
			// heading, and the sprite is rotated to match.
			curAngel = Mathf.Lerp(curAngel, angle, 0.03f);
			float rad = 0.017453292f * (float)curAngel;
			this.setVelocity(15f * Mathf.Cos(rad), 15f * Mathf.Sin(rad));
			angelVel3.z = curAngel;
			base.transform.eulerAngles = angelVel3;
		}
		if (rotateAngular) {
			// Turns 1.2 degrees per step, clockwise when moving right and counter-clockwise
			// otherwise.
			base.transform.RotateAround(base.transform.position, Vector3.forward, mBody.Velocity.x > 0 ? -1.2f : 1.2f);
		}
		if (explosioning)
		{
			explosionTime = (float)explosionTime - deltTime;
			if ((float)explosionTime <= 0 && explosioning) {
				// NoDamage, which setOwner turns on for each shot, is turned off right before
				// createExplode deals damage.
				NoDamage = false;
				createExplode();
				explosioning = false;
			}
		}
		lifeUpdate(deltTime);
	}

	public override void lifeUpdate(float deltTime)
	{
		// Time comes from the owner's BulletTime in setOwner, and -1 skips the timeout.
		if (time == -1f)
		{
			return;
		}
		lifeTime = (float)lifeTime + deltTime;
		if ((float)lifeTime >= (float)time)
		{
			// A timeout explodes at the rocket's own position without attaching to any target.
			this.OnExplode(base.transform.position);
		}
	}

	private void OnExplode(Vector3 pos)
	{
		// The effect is spawned at a world point with no rotation. Some names get extra handling:
		// baozha2 plays its sound, effect_dabaozha_bdzj is scaled to 3.5, and the feiji effects
		// are raised 1 or 1.5 units and play entry 3 of the owner hero's HeroConfig.SoundResDic
		// list.
		Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);
		GameObject gameObject = SingtonMgr.effectFactory.createEffect(this.explosionRes);
		gameObject.name = this.explosionRes;
		gameObject.transform.localRotation = rotation;
		if (explosionRes == "baozha2") {
			AudioUtil.PlayAudioByDis(gameObject.GetComponent<BaozhaController>(), View.ui.getAudioClip("sound_hjt_baozha"));
		} else if (explosionRes == "effect_dabaozha_bdzj") {
			Vector3 scale = gameObject.transform.localScale;
			scale.x = 3.5f;
			scale.y = 3.5f;
			gameObject.transform.localScale = scale;
		} else if (explosionRes == "effect_baozha_feiji") {
			pos.y += 1;
			AudioUtil.PlayAudioByDis(gameObject.GetComponent<BaozhaController>(), View.ui.getAudioClip(HeroConfig.SoundResDic[(int)this.owner.HeroId][3]));
		} else if (explosionRes == "effect_baozha_feiji2" || explosionRes == "effect_baozha_feiji_81" || explosionRes == "effect_baozha_feiji_227") {
			pos.y += 1.5f;
			AudioUtil.PlayAudioByDis(gameObject.GetComponent<BaozhaController>(), View.ui.getAudioClip(HeroConfig.SoundResDic[(int)this.owner.HeroId][3]));
		}
		gameObject.transform.position = pos;
		preExplode();
	}

	/// <summary>
	/// Like the world-point version, but the effect is parented to the hit target at its local
	/// origin so it follows that target. The feiji offsets go into the local position, and no hero
	/// sound is played for them.
	/// </summary>
	private void OnExplode(Transform tran)
	{
		Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);
		GameObject gameObject = SingtonMgr.effectFactory.createEffect(this.explosionRes);
		gameObject.name = this.explosionRes;
		gameObject.transform.parent = tran;
		gameObject.transform.localRotation = rotation;
		gameObject.transform.localPosition = Vector3.zero;
		if (explosionRes == "baozha2") {
			AudioUtil.PlayAudioByDis(gameObject.GetComponent<BaozhaController>(), View.ui.getAudioClip("sound_hjt_baozha"));
		} else if (explosionRes == "effect_dabaozha_bdzj") {
			Vector3 scale = gameObject.transform.localScale;
			scale.x = 3.5f;
			scale.y = 3.5f;
			gameObject.transform.localScale = scale;
		} else if (explosionRes == "effect_baozha_feiji") {
			Vector3 pos = gameObject.transform.localPosition;
			pos.y += 1;
			gameObject.transform.localPosition = pos;
		} else if (explosionRes == "effect_baozha_feiji2" || explosionRes == "effect_baozha_feiji_81" || explosionRes == "effect_baozha_feiji_227") {
			Vector3 pos = gameObject.transform.localPosition;
			pos.y += 1.5f;
			gameObject.transform.localPosition = pos;
        }
		preExplode();
	}

	/// <summary>
	/// The shared last step of both OnExplode overloads turns the body off so no more contacts
	/// arrive, and setting explosioning starts the countdown in mUpdate.
	/// </summary>
	private void preExplode()
	{
		explosioning = true;
		this.mBody.Active = false;
	}

	public void createExplode()
	{
		// HeroId 22 uses a rectangle from BaseData.SubBuffBaseMap[69] instead of a circle. Its
		// width is entry 106902's Effect divided by 100 and its height is entry 106903's divided
		// by 100. Its centre is raised by half the height minus 1, so the bottom edge sits 1 unit
		// below the rocket; for example, an Effect of 400 gives height 4 and spans y-1 to y+3.
		if ((int)owner.HeroId == 22) {
			ObjectController feijiExploreObj = GameUtil.createObjectCtrlAttachBody(owner, string.Empty, 0.2f, 0, false, new Vector2(base.transform.position.x, base.transform.position.y + (float)BaseData.SubBuffBaseMap[69][106903].Effect / 100f / 2f - 1), ShapeType.Rect, true, (float)BaseData.SubBuffBaseMap[69][106902].Effect / 100f, (float)BaseData.SubBuffBaseMap[69][106903].Effect / 100f, Constant.BulletBit, Constant.HeroBit);
			if (feijiExploreObj != null) {
				// Damage comes through this contact callback on the attached object, and it hits
				// enemy heroes, towers and ores with this rocket as the source.
				feijiExploreObj.contactBeginFunc = delegate(ConcactInfo info) 
				{
					PhysicsBody body = info.Body1.Id == feijiExploreObj.MBody.Id ? info.Body2 : info.Body1;
					if (body.MGameObject != null) {
						if (body.MGameObject.CompareTag("Hero")) {
							HeroBase dstHero = body.MGameObject.GetComponent<HeroBase>();
							if (dstHero != null && dstHero.TeamId != owner.TeamId) {
								dstHero.getHurt(this, 1);
							}
						} else if (body.MGameObject.CompareTag("Tower")) {
							Tower tower = body.MGameObject.GetComponent<Tower>();
							if (tower.TeamId != owner.TeamId) {
								tower.getHurt(this);
							}
						} else if (body.MGameObject.CompareTag("Ore")) {
							Ore ore = body.MGameObject.GetComponent<Ore>();
							if (ore.TeamId != owner.TeamId) {
								ore.getHurt(this, 1);
							}
						}
					}
				};
			}
		} else {
			// Every other hero does one circle query of radius explodeRadiu and hits each enemy
			// hero, tower and ore it finds.
			List<PhysicsBody> bodies = PhysicsWorld.Instance.OverlapCircleAll(base.transform.position, explodeRadiu, Constant.BulletBit, Constant.HeroBit);
			if (bodies != null)
			{
				int hitHumanCount = 0;
				for (int i = 0; i < bodies.Count; i++)
				{
					PhysicsBody body = bodies[i];
					if (null != body.MGameObject)
					{
						if (body.MGameObject.CompareTag("Hero"))
						{
							HeroBase dsthero = body.MGameObject.GetComponent<HeroBase>();
							if (dsthero.TeamId != this.owner.TeamId)
							{
								dsthero.getHurt(this, 1);
								hitHumanCount++;
							}
						}
						else if (body.MGameObject.CompareTag("Tower"))
						{
							Tower tower = body.MGameObject.GetComponent<Tower>();
							if (tower.TeamId != this.owner.TeamId)
							{
								tower.getHurt(this);
								hitHumanCount++;
							}
						}
						else if (body.MGameObject.CompareTag("Ore"))
						{
							Ore ore = body.MGameObject.GetComponent<Ore>();
							if (ore.TeamId != this.owner.TeamId)
							{
								ore.getHurt(this, 1);
								hitHumanCount++;
							}
						}
					}
				}
				// hitHumanCount counts all three kinds of target. When the owner has a nonzero
				// buff effect 54, buff 10010 is added with its time equal to the count, so 3
				// targets give 3.
				if (hitHumanCount > 0 && owner.buffManager.getBuffEffect(54) != 0) {
					owner.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10010, 1f, 1f * hitHumanCount, 0f, null), owner, null, 0));
				}
			}
		}
		// hitDestory decides whether the rocket is recycled after the damage step.
		if (this.hitDestory)
		{
			this.recovery();
        }
	}

	public void onContactBegin(ConcactInfo info)
	{
		// Picks whichever contact body is not the rocket.
		PhysicsBody body = (info.Body1.Id != this.mBody.Id) ? info.Body1 : info.Body2;
		if (null == body.MGameObject)
		{
			return;
		}
		// A homing rocket explodes only on its target tower, and only if that tower is neither on
		// team 3 nor on the owner's team. Ground, heroes and ores are passed through.
		if (targetTowerId != 0) {
			if (body.MGameObject.CompareTag("Tower")) {
				Tower tower = body.MGameObject.GetComponent<Tower>();
				if (tower.TeamId != 3 && tower.TeamId != this.owner.TeamId && tower.Id == targetTowerId) {
					this.OnExplode(tower.transform);
				}
			}
		} else if (body.MGameObject.CompareTag("Ground"))
		{
			// Ground hits explode ahead of the centre: by the circle radius along velAngle, or for
			// the line shape by the sprite width along the z rotation. For example, width 2 at 90
			// degrees puts the blast 2 units above.
			if (null != bodyCollider2)
			{
				Vector3 pos = transform.position;
				pos.x = pos.x + bodyCollider2.radius * Mathf.Cos(velAngle);
				pos.y += (bodyCollider2.radius * Mathf.Sin(velAngle));
				OnExplode(pos);
			} else {
				float deg = base.transform.rotation.eulerAngles.z;
				float width = sprite.bounds.size.x;
				float rad = 0.017453292f * deg;
				Vector3 pos = base.transform.position;
                pos.x = pos.x + width * Mathf.Cos(rad);
                pos.y = pos.y + width * Mathf.Sin(rad);
				OnExplode(pos);
			}
		}
		else if (body.MGameObject.CompareTag("Hero"))
		{
			HeroBase hero = body.MGameObject.GetComponent<HeroBase>();
			if (hero.TeamId != owner.TeamId)
			{
				// The effect is attached to the hero's rotateNode rather than to the hero root.
				this.OnExplode(hero.rotateNode);
			}
		}
		else if (body.MGameObject.CompareTag("Tower"))
		{
			Tower tower = body.MGameObject.GetComponent<Tower>();
			if (tower.TeamId != owner.TeamId)
			{
				this.OnExplode(tower.transform);
			}
		} else if (body.MGameObject.CompareTag("Ore")) {
			// In ESCAPE battles, a rocket owned by team 2 passes through ores.
			if (SingtonMgr.gameManager.BattleType == BATTLE_TYPE.ESCAPE && (int)this.owner.TeamId == 2) {
				return;
			}
			Ore ore = body.MGameObject.GetComponent<Ore>();
			if (ore.TeamId != owner.TeamId)
			{
				this.OnExplode(ore.transform);
			}
		}
	}

	public void onContactPre(ConcactInfo info)
	{
	}

	public void onContactPost(ConcactInfo info)
	{
	}

	public void onContactEnd(ConcactInfo info)
	{
	}

	/// <summary>
	/// Readies a pooled rocket for a new shot by resetting the timer, the damage flags and the
	/// explosion state. It picks the explosion effect: fixed for HeroId 43, otherwise from the
	/// owner's skin if that skin is listed, and else the previous value is kept. Finally it
	/// reactivates the body at the transform's position.
	/// </summary>
	public override void setOwner(HeroBase hc, bool isSkill = false)
	{
		Owner = hc;
		Time = Owner.getAttrManager().BulletTime;
		hasRecovery = false;
		NoDamage = true;
		DamageMult = 1f;
		this.explosioning = false;
		this.explosionTime = 0.01f;
		targetTowerId = 0;
		if ((int)owner.HeroId == 43) {
			explosionRes = "baozha2";
		} else if (HeroConfig.EffectResDic.ContainsKey(Owner.SkinId)) {
			explosionRes = HeroConfig.EffectResDic[Owner.SkinId];
		}
		if (this.mBody != null)
		{
			this.mBody.Pos = new Vector2(base.transform.position.x, base.transform.position.y);
			this.mBody.Active = true;
			// Skill shots add the skill hit-object bit to the mask; other shots restore the normal
			// hit-object mask.
			if (isSkill) {
				this.mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitSkillObjBit;
			} else {
				this.mBody.Shapes[0].MaskBit = Constant.FloorBit + Constant.HeroBit + Constant.HitObjBit + Constant.HitNormalObjBit;
			}
		}
	}

	/// <summary>
	/// In the editor only, this draws each shape in red as a line or a sphere, plus the blast
	/// radius while exploding for heroes other than 22.
	/// </summary>
	private void OnDrawGizmos()
	{
		if (this.mBody != null)
		{
			for (int i = 0; i < this.mBody.Shapes.Count; i++)
			{
				BaseShape shape = this.mBody.Shapes[i];
				if (shape.MShapeType == ShapeType.Line)
				{
					LineShape line = shape as LineShape;
					Gizmos.color = Color.red;
					Vector2 point = line.getPoint1();
					Vector2 vector2 = line.getPoint2();
					Vector3 start = new Vector3(point.x, point.y, 0f);
					Vector3 end = new Vector3(vector2.x, vector2.y, 0f);
					Gizmos.DrawLine(start, end);
				}
				else if (shape.MShapeType == ShapeType.Circle)
				{
					CircleShape c = shape as CircleShape;
					Gizmos.color = Color.red;
					Vector3 pos1 = new Vector3(this.mBody.Pos.x, this.mBody.Pos.y, 0f);
					Gizmos.DrawSphere(pos1, c.Radius);
				}
			}
			if (explosioning && null != owner && (int)owner.HeroId != 22)
			{
				Gizmos.DrawSphere(base.transform.position, (float)explodeRadiu);
			}
		}
	}
}
