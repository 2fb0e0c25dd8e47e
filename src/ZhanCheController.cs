/*
 * Spawns a Spine vehicle at the owner's body position facing dir, then runs a timeline driven by
 * the elapsed time passed to mUpdate. After a 1s intro it switches to the looping fire animation
 * and fires a bullet every 0.1s, cycling three heights, until its 5s lifetime ends. 0.2s later
 * realDead destroys the prefab and removes this controller from the owner's zhanCheCtrls.
 */
using UnityEngine;
using Spine.Unity;

/// <summary>
/// 新手指导技能 战车 机甲
/// </summary>

public class ZhanCheController
{
	//骨骼动画
	public GameObject skeletonPrefab;
	public SkeletonAnimation skeletonAnimation;
	public HeroBase owner;
	public float posX;
	public float posY;
	public Vector2 pos;
	public float curFireTime;
	public float preDeadTime;//预死亡时间
	public int fireStep = 1;
	public float preFireTime = 1f;
	public float aliveTime = 5f;
	public bool alive = true;
	public int dir = 1;//方向 1向右 2向左

	public ZhanCheController (HeroBase owner_, int dir_) {
		owner = owner_;
		dir = dir_;
		initSpine ();
	}

	//初始化骨骼动画
	public void initSpine()
	{
		string spinePrefabId = "skeleton" + owner.SkinId;
		GameObject heroSpinePrefab = View.ui.getSpineAsset (spinePrefabId, owner.SkinId);

        skeletonPrefab = UnityEngine.Object.Instantiate(heroSpinePrefab,
        new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0f, 0f, dir == 1 ? -25 : 25))) as GameObject;
		skeletonPrefab.transform.localPosition = new Vector3(owner.MBody.Pos.x, owner.MBody.Pos.y - 0.6f, 0);
		skeletonAnimation = skeletonPrefab.GetComponent<SkeletonAnimation> ();

		posX = owner.MBody.Pos.x;
		posY = owner.MBody.Pos.y - 0.5f;
		// Muzzle point is 0.6 above the owner's body position (-0.5, then +1.1).
		pos = new Vector2(posX, posY + 1.1f); //位置
		skeletonAnimation.state.SetAnimation (0, "zhanche1", false);

		Vector3 tmpVet = skeletonPrefab.transform.localScale;
		tmpVet.x = dir == 1 ? 2.5f : -2.5f;
		tmpVet.y = 2.5f;
		skeletonPrefab.transform.localScale = tmpVet;
	}

	public void mUpdate(float deltTime)
	{
		if (alive) {
			
			// Intro countdown; when it expires, the looping fire animation starts.
			if (preFireTime > 0f) {
				preFireTime -= deltTime;
				if (preFireTime <= 0f) {
					skeletonAnimation.state.SetAnimation (0, "zhanche2", true);
				}
			}

			if (preFireTime <= 0f) {
				// curFireTime starts at 0, so the first shot fires on the frame the intro ends,
				// with at most one shot per frame.
				curFireTime -= deltTime;
				if (curFireTime <= 0f) {
					fire ();
					curFireTime = 0.1f;
				}
			}

			// aliveTime counts from creation and overlaps the 1s intro, so firing lasts about 4s,
			// roughly 40 shots.
			if (aliveTime > 0f) {
				aliveTime -= deltTime;
				if (aliveTime <= 0f) {
					dead ();
				}
			}
		} else {
			if (preDeadTime > 0f) {
				preDeadTime -= deltTime;
				if (preDeadTime <= 0f) {
					realDead ();
				}
			}
		}
	}

	public void fire()
	{
		float firePosY = 0f;
		// Heights cycle through centre, +0.2 and -0.2, then wrap back to centre.
		if (fireStep == 1) {
			firePosY = pos.y;
		} else if (fireStep == 2) {
			firePosY = pos.y + 0.2f;
		} else if (fireStep == 3) {
			firePosY = pos.y - 0.2f;
		}
		fireStep += 1;
		if (fireStep == 4) {
			fireStep = 1;
		}

		// 0 degrees fires right and 180 fires left; the same angle sets both velocity and
		// rotation.
		float tagRotation = dir == 1 ? 0 : 180;//子弹方向
		string bulletRes = "bullet_zgl_che_106";
		if (owner.SkinId == 109) {
			bulletRes = "bullet_zgl_che_109";
		} else if (owner.SkinId == 189) {
			bulletRes = "bullet_zgl_che_189";
		}

        GameObject go;

        go = SingtonMgr.bulletFactory.createBullet(bulletRes);
        go.name = bulletRes;

        go.transform.position = new Vector3(pos.x, firePosY, 0);
        go.transform.rotation = Quaternion.Euler(new Vector3(0, 0, tagRotation));

        AttackController atk = go.GetComponent<AttackController>();

        BulletController bt = atk as BulletController;
        // bSkill true gives the bullet the skill collision mask; the fields set below replace what
        // setOwner assigned, such as Time.
        bt.setOwner(owner, true);

        float rad = Mathf.Deg2Rad * tagRotation;

        // Speed 24 along the firing angle.
        bt.setVelocity((float)(24 * Mathf.Cos(rad)), (float)(24 * Mathf.Sin(rad)));
        bt.updateDeg(rad);

        bt.StartPos = new Vector2(pos.x, firePosY);
        bt.Time = 0.5f;
        bt.isSkill = true;
        bt.DamageMult = 2.25f;

        atk.CritVal = BattleCal.calCritVal(owner.getAttrManager()); //暴击判定
        BuffParam flyParam = new BuffParam(10046, -1, -1, 0, null);
        atk.addBuff(flyParam);
	}

	public void dead()
	{
		alive = false;
		// realDead runs once this 0.2s delay has counted down in mUpdate.
		preDeadTime = 0.2f;
	}

	public void realDead()
	{
		UnityEngine.Object.Destroy (skeletonPrefab);
		owner.zhanCheCtrls.Remove (this);
	}
}
