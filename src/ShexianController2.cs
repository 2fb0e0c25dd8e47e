/*
 * Keeps a beam sprite aimed at one hero, tower or ore, and every attackTime hits it with a
 * temporary AttackController owned by the GuangController's owner. setOwner must run before
 * setTarget, because it clears the three targets and setTarget(HeroBase) reads guangCtrl.type. The
 * beam deactivates itself once a set target dies, and dead destroys it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ShexianController2 : MonoBehaviour 
{
    private ObscuredFloat width;

    public HeroBase owner;
    public GuangController guangCtrl;
    public HeroBase targetHero;
    public Tower targetTower;
    public Ore targetOre;
    public GameObject targetObj;
    public float dmgPer;
    public string explosionRes = "baozha";

	public ObscuredFloat attackTime = 0.5f;//伤害间隔
	public ObscuredFloat curAttackTime = 0f;

    public float dmgMult = 1.85f;

    private void Awake()
    {
        explosionRes = "baozha_hlb";
        width = GetComponent<SpriteRenderer>().bounds.size.x;
    }

     public void mUpdate(float deltTime)
     {
		curAttackTime += deltTime;
		if(curAttackTime >= attackTime) {
            hurtTarget();
			curAttackTime = 0;
		}

        // Unity's object test is false for unset or destroyed targets, so only a set target whose
        // Alive is false hides the beam.
        if((targetHero && targetHero.Alive == false) || (targetTower && targetTower.Alive == false) || (targetOre && targetOre.Alive == false))  //如果引导的目标死亡就销毁引导
		{
			gameObject.SetActive(false);
		}

        updateDeg();
     }

     public void hurtTarget() {
        GameObject attackObject = new GameObject();
        AttackController attackController = attackObject.AddComponent<AttackController>();
        attackController.setOwner(owner);
        attackController.DamageMult = dmgMult;
        // A dmgPer of 0 leaves PerDamage unchanged.
        if(dmgPer != 0) {
            attackController.PerDamage = dmgPer;
        }
        attackController.isSkill = true;
        // Only the first living target in the order hero, tower, ore is hit; the explosion still
        // plays on targetObj even when none is alive.
        if (targetHero && targetHero.Alive)
        {
            targetHero.getHurt(attackController);
        }
        else if (targetTower && targetTower.Alive)
        {
            targetTower.getHurt(attackController);
        }
        else if (targetOre && targetOre.Alive)
        {
            targetOre.getHurt(attackController);
        }
        Destroy(attackObject);
        OnExplode();
     }

    /// <summary>
    /// 更新角度
    /// </summary>
    public void updateDeg()
    {
        Vector3 v = targetObj.transform.position - this.transform.position;
        float angle = Vector3.Angle(v, Vector3.right);
        if (this.transform.position.y - targetObj.transform.position.y > 0.00001f)
            angle = -angle;
        this.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));

        Vector2 v1 = this.transform.position;
        Vector2 v2 = targetObj.transform.position;

        Vector3 scale = transform.localScale;

        float hh = Mathf.Sqrt(Mathf.Pow(v1.x - v2.x, 2) + Mathf.Pow(v1.y - v2.y, 2));

        // Distance 2 over a measured width of 1 gives x scale 4.
        scale.x = hh / width * 2;

        transform.localScale = scale;
    }

    void OnExplode()
    {
        Quaternion rot = Quaternion.Euler(0, 0, 0);
        GameObject obj = SingtonMgr.effectFactory.createEffect(explosionRes);
        obj.name = explosionRes;
        obj.transform.parent = targetObj.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = rot;
    }

    public void setTarget(HeroBase hc) {
        targetHero = hc;
        targetObj = hc.gameObject;
        // Guide type 2 adds a type 10008 buff with effect 50, and type 3 adds a type 10007 buff
        // with effect 1, both lasting 1; other types add nothing.
        if (guangCtrl.type == 2)
        {
            targetHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10008, 50, 1, 0, null), targetHero, owner));
        }
        else if (guangCtrl.type == 3)
        {
            targetHero.buffManager.addBuff(SkillFactory.createBuff(new BuffParam(10007, 1, 1, 0, null), targetHero, owner));
        }
    }

    public void setTarget(Tower hc) {
        targetTower = hc;
        targetObj = hc.gameObject;
    }

    public void setTarget(Ore hc)
    {
        targetOre = hc;
        targetObj = hc.gameObject;
    }

    /// <summary>
    /// 2016/12/2
    /// </summary>
    /// <param name="gCtrl"></param>
    public void setOwner(GuangController gCtrl)
    {
        // targetObj is not cleared, so updateDeg keeps using the old object until setTarget runs.
        guangCtrl = gCtrl;
        owner = gCtrl.owner;
        explosionRes = "baozha_hlb";
        targetHero = null;
        targetTower = null;
        targetOre = null;
    }

    public void dead() {
        GameObject.Destroy(gameObject);
    }
}
