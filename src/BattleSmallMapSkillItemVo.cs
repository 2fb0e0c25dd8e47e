/*
 * Builds the look of a skill marker on the minimap and keeps that marker on its source. A
 * BattleSmallMapSkillItemVo wraps either an AttackController or an ObjectController and fixes
 * colour, sprite and scale once, at construction. BattleSmallMapSkillItem applies those values in
 * updateData(). It then copies the source's position, rotation and scale every frame until the
 * source reports HasRecovery, and at that point it deactivates itself.
 */
using UnityEngine;
using System;

public class BattleSmallMapSkillItemVo
{  
    /// <summary>
    /// Holds the first colour for own-team sources and the second for sources whose team differs
    /// from MyTeamId.
    /// </summary>
    public Color bgColor;
    public Vector3 bgScale = new Vector3(1, 1, 1);
    public AttackController attackController;
    public ObjectController objectController;
    /// <summary>
    /// Null keeps the renderer's default sprite; see BattleSmallMapSkillItem.updateData.
    /// </summary>
    public String bgPath;

    public BattleSmallMapSkillItemVo(AttackController attackController)
    {
        this.attackController = attackController;
        this.bgColor = Utils.hexToColor("FFFFFFFF");
        if(attackController.getTeamId()!=SingtonMgr.gameManager.MyTeamId)
            this.bgColor = Utils.hexToColor("D06666FF");
        // Other heroes leave bgPath null, so the item shows its prefab's own sprite.
        if(attackController.Owner!=null && attackController.Owner.HeroId==18)
        {
            this.bgPath = "bullet_ezs_1";
            this.bgScale = new Vector3(0.25f, 0.25f, 1);
        }
    }

    /// <summary>
    /// Team and sprite come from Owner; with no Owner, the marker keeps the default colour, sprite
    /// and scale.
    /// </summary>
    public BattleSmallMapSkillItemVo(ObjectController objectController)
    {
        this.objectController = objectController;
        this.bgColor = Utils.hexToColor("FFFFFFFF");  
        if (objectController.Owner != null)
        {
            if(objectController.Owner.TeamId!=SingtonMgr.gameManager.MyTeamId)
                this.bgColor = Utils.hexToColor("D06666FF");
            if(objectController.Owner.HeroId ==54)//神火叠盾
            {
                bgPath = "skillBullet_shds1";
                bgScale = new Vector3(0.5f, 0.5f, 1);
            }
            else if(objectController.Owner.HeroId == 75)//关羽鼓舞
            {
                bgPath = "Img_smallMapIcon_guanyu215";
                bgScale = new Vector3(0.3f, 0.6f, 1);
            }
            else if(objectController.Owner.HeroId == 78)//花木兰
            {
                bgPath = "skillBullet_huaMulan1";
            }
        }
    }
}

public class BattleSmallMapSkillItem : BaseItemRender
{
    public UISprite bg;
    bool isInit;
    /// <summary>
    /// Prefab sprite read in init(). It is restored whenever a vo has no bgPath, so a reused item
    /// does not keep the previous skill's sprite.
    /// </summary>
    string bgDefault;
    BattleSmallMapSkillItemVo battleSmallMapSkillItemVo;

    void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "bg" }, string.Empty);
        bgDefault = bg.spriteName;
    }

    void Awake()
    {
        init();
    }

    /// <summary>
    /// The marker follows only while its source is not recovered; once HasRecovery is true, or
    /// neither controller is set, the item hides. World positions are multiplied by Utils.scale to
    /// get minimap units.
    /// </summary>
    void Update()
    {
        AttackController attackController = battleSmallMapSkillItemVo.attackController;
        ObjectController objectController = battleSmallMapSkillItemVo.objectController;
        if ((attackController != null && !attackController.HasRecovery) || (objectController != null && !objectController.HasRecovery))
        {
            if (attackController != null)
            {
                transform.localPosition = new Vector3(attackController.transform.position.x * Utils.scale, attackController.transform.position.y * Utils.scale, 0);
                transform.localRotation = attackController.transform.localRotation;
                transform.localScale = attackController.transform.localScale;
            }
            if (objectController != null)
            {
                transform.localPosition = new Vector3(objectController.MGameObject.transform.position.x * Utils.scale, objectController.MGameObject.transform.position.y * Utils.scale, 0);
                transform.localRotation = objectController.MGameObject.transform.localRotation;
                transform.localScale = objectController.MGameObject.transform.localScale;
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        battleSmallMapSkillItemVo = data as BattleSmallMapSkillItemVo;
        if (battleSmallMapSkillItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        bg.color = battleSmallMapSkillItemVo.bgColor;
        bg.spriteName = battleSmallMapSkillItemVo.bgPath ?? bgDefault;
        bg.transform.localScale = battleSmallMapSkillItemVo.bgScale;
        // Calling Update() here places the marker at once instead of on the next frame.
        Update();
    }
}
