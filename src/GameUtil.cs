using UnityEngine;

/// <summary>
/// Helpers of the battle and the screens: callbacks, angles and distances, team colours, and the
/// contact bodies and one-off hits that skills build.
/// </summary>
public static class GameUtil
{
    public delegate void CallFunc();

    /// <summary>
    /// Runs func after delayTime seconds of battle time (ExecuteFunAfterTimeManager, stepped by the
    /// battle's frames) and returns the entry's id.
    /// </summary>
    public static int callFuncAfterDelayTimeInnerBattle(float delayTime, CallFunc func)
    {
        return SingtonMgr.executeFunAfterTimeManager.addExcuteFunAfterTime(delayTime, func);
    }

    /// <summary>
    /// Splits an awake level (0..50: five grades of ten levels) into grade 1..5 and level 1..10;
    /// level 23 is grade 3 level 3, level 30 grade 3 level 10, and 0 gives grade 0 level 0.
    /// </summary>
    public static void CalAwakeGradeAndLv(int awakeLevel, out int grade, out int lv)
    {
        if (awakeLevel <= 0)
        {
            grade = 0;
            lv = 0;
            return;
        }
        grade = (awakeLevel - 1) / 10 + 1;
        lv = (awakeLevel - 1) % 10 + 1;
    }

    /// <summary>
    /// Angle in degrees of the direction from 'from' to 'to', counterclockwise from +x (-180..180).
    /// </summary>
    public static float calTwoVectorAngle(Vector2 from, Vector2 to)
    {
        return Mathf.Atan2(to.y - from.y, to.x - from.x) * Mathf.Rad2Deg;
    }

    public static float calTwoVectorDis(Vector2 a, Vector2 b)
    {
        return Vector2.Distance(a, b);
    }

    /// <summary>
    /// Tints the sprites of an effect for the team that owns it: the local player's team keeps its
    /// own colours, the other side is shown red.
    /// </summary>
    public static void resetColorForTeam(GameObject obj, int teamId)
    {
        Color color = teamId == (int)SingtonMgr.gameManager.MyTeamId ? Color.white : new Color(1.0f, 0.5f, 0.5f);
        foreach (SpriteRenderer sprite in obj.GetComponentsInChildren<SpriteRenderer>(true))
        {
            color.a = sprite.color.a;
            sprite.color = color;
        }
    }

    /// <summary>
    /// Sets the alpha of every sprite under obj, keeping their colours.
    /// </summary>
    public static void setSpriteAlpha(GameObject obj, float alpha)
    {
        foreach (SpriteRenderer sprite in obj.GetComponentsInChildren<SpriteRenderer>(true))
        {
            Color color = sprite.color;
            color.a = alpha;
            sprite.color = color;
        }
    }

    /// <summary>
    /// An object controller living 'time' seconds whose body carries one shape at pos: a circle of
    /// radius widthOrRadius or a rectangle widthOrRadius x height, with the given trigger flag and
    /// bits. resName names the pooled effect shown at pos; an empty name gives a bare object with
    /// no visual.
    /// </summary>
    public static ObjectController createObjectCtrlAttachBody(HeroBase owner, string resName, float time, float gravitySacel, bool isStatic,
        Vector2 pos, ShapeType shapeType, bool isTrigger, float widthOrRadius, float height, int categoryBit, int maskBit)
    {
        GameObject obj;
        bool recycle = !string.IsNullOrEmpty(resName);
        if (recycle)
        {
            obj = SingtonMgr.effectFactory.createEffect(resName);
            obj.name = resName;
        }
        else
        {
            obj = new GameObject();
        }
        obj.transform.position = new Vector3(pos.x, pos.y, obj.transform.position.z);

        ObjectController objCtrl = SingtonMgr.objectFactory.createObject(obj, recycle);
        objCtrl.Time = time;
        objCtrl.Owner = owner;

        PhysicsBody body = PhysicsWorld.Instance.createBody();
        body.MGameObject = obj;
        body.EventDispter = objCtrl;
        body.MObjectController = objCtrl;
        body.GravitySacel = gravitySacel;
        body.IsStatic = isStatic;
        body.Pos = pos;

        ShapeInfo shape = new ShapeInfo();
        shape.type = shapeType;
        shape.isTrigger = isTrigger;
        shape.radius = widthOrRadius;
        shape.width = widthOrRadius;
        shape.height = height;
        shape.categoryBit = categoryBit;
        shape.maskBit = maskBit;
        body.createShape(shape);

        objCtrl.MBody = body;
        return objCtrl;
    }

    /// <summary>
    /// A skill hit by fromHero on the enemy hero, tower or ore that obj is (anything else, or a
    /// friend, is left alone): a throwaway AttackController carries the multipliers, and the crit
    /// of fromHero when canCrit is set, into getHurt.
    /// </summary>
    public static void takeDamageWithBadGameObject(HeroBase fromHero, GameObject obj, bool isSkill, float damageMult, float perDamage, bool canCrit = false)
    {
        if (null == obj)
        {
            return;
        }
        HeroBase hero = null;
        Tower tower = null;
        Ore ore = null;
        if (obj.CompareTag("Hero"))
        {
            hero = obj.GetComponent<HeroBase>();
            if (null == hero || hero.TeamId == fromHero.TeamId)
            {
                return;
            }
        }
        else if (obj.CompareTag("Tower"))
        {
            tower = obj.GetComponent<Tower>();
            if (null == tower || tower.TeamId == fromHero.TeamId)
            {
                return;
            }
        }
        else if (obj.CompareTag("Ore"))
        {
            ore = obj.GetComponent<Ore>();
            if (null == ore || ore.TeamId == fromHero.TeamId)
            {
                return;
            }
        }
        else
        {
            return;
        }

        GameObject atkObj = new GameObject();
        AttackController atkCtrl = atkObj.AddComponent<AttackController>();
        atkCtrl.isSkill = isSkill;
        atkCtrl.DamageMult = damageMult;
        atkCtrl.PerDamage = perDamage;
        atkCtrl.setOwner(fromHero, false);
        if (canCrit)
        {
            atkCtrl.CritVal = BattleCal.calCritVal(fromHero.getAttrManager());
        }
        if (null != hero)
        {
            hero.getHurt(atkCtrl, 1);
        }
        else if (null != tower)
        {
            tower.getHurt(atkCtrl);
        }
        else
        {
            ore.getHurt(atkCtrl, 1);
        }
        Object.Destroy(atkObj);
    }
}
