/*
 * Keeps a beam sprite aimed at targetMonster and stretched to reach it on every update. On
 * separate timers it damages the target through getTowerHurt and attaches an explosion effect to
 * it. setOwnerTower marks the beam as tower-owned.
 */
using UnityEngine;
using Spine.Unity;
using CodeStage.AntiCheat.ObscuredTypes;

public class ShexianController : AttackController 
{
    private ObscuredFloat width;
    public ObscuredFloat Width {
        get { return width; }
        set { width = value; }
    }

    public HeroController targetMonster;

	public ObscuredFloat attackTime = 0.5f;//伤害间隔
	public ObscuredFloat curAttackTime = 0f;
	public ObscuredFloat explosionTime = 0f;

    private void Awake()
    {
        explosionRes = "baozha_hlb";
        width = GetComponent<SpriteRenderer>().bounds.size.x;
    }

     public override void mUpdate(float deltTime)
     {
		// Damage ticks every attackTime only while the target is alive, but the 0.2 explosion
		// timer runs regardless.
		curAttackTime += deltTime;
		if(curAttackTime >= attackTime) {
			if(targetMonster.Alive)
            	targetMonster.getTowerHurt(this);
			curAttackTime = 0;
		}
		explosionTime += deltTime;
		if(explosionTime >= 0.2) {
			OnExplode();
			explosionTime = 0;
		}
        updateDeg();
     }

    /// <summary>
    /// 更新角度
    /// </summary>
    public void updateDeg()
    {
        // Vector3.Angle is unsigned (0 to 180), so the angle is made negative when this object
        // sits above the target, making the beam point down.
        Vector3 v = targetMonster.transform.position - this.transform.position;
        float angle = Vector3.Angle(v, Vector3.right);
        if (this.transform.position.y - targetMonster.transform.position.y > 0.00001f)
            angle = -angle;
        this.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));

        Vector2 v1 = this.transform.position;
        Vector2 v2 = targetMonster.transform.position;

        Vector3 scale = transform.localScale;

        float hh = Mathf.Sqrt(Mathf.Pow(v1.x - v2.x, 2) + Mathf.Pow(v1.y - v2.y, 2));

        // width is the sprite's world width measured in Awake, so distance 3 with width 1.5 gives
        // x scale 4.
        scale.x = hh / width * 2;

        transform.localScale = scale;
    }

    void OnExplode()
    {
        Quaternion rot = Quaternion.Euler(0, 0, 0);
        GameObject obj = SingtonMgr.effectFactory.createEffect(explosionRes);
        obj.name = explosionRes;
        obj.transform.parent = targetMonster.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = rot;
    }

    /// <summary>
    /// 2016/11/8 黑伶爆 —— 闪现
    /// </summary>
    /// <param name="hc"></param>
    public override void setOwnerTower(Tower hc)
    {
        ownerTower = hc;
        hasRecovery = false;
        DamageMult = 1;
        isTower = true;
        explosionRes = "baozha_hlb";
    }

    void OnDrawGizmos()
    {
    }
}
