/*
 * Holds a skill id, its icon and a hover flag, and shows the icon in a renderer. On hover, the
 * renderer shows a skill tooltip when the data allows it. The two id checks are fixed range tests:
 * 1000 to 1010 inclusive for one group, and 0 for the other. Clicking calls a virtual method that
 * does nothing here and is meant for subclasses.
 */
using UnityEngine;

public class BaseSkillItemVo
{
    public int skillId;
    public string icon;
    public bool showHover;

    public BaseSkillItemVo(int skillId, bool showHover = false)
    {
        this.showHover = showHover;
        this.skillId = skillId;
        icon = Proxy.userProxy.getSkillIcon(skillId);
    }

    public bool isArmySkill()
    {
        // Both ends of the range are inclusive, so ids 1000 and 1010 both count.
        return this.skillId >= 1000 && this.skillId <= 1010;
    }

    public bool isCommonSkill()
    {
        return this.skillId == 0;
    }
}

public class BaseSkillItem : BaseItemRender {

    public UISprite icon;

    private bool isInit;
    public BaseSkillItemVo baseSkillItemVo;

    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }
    
    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "icon" });
        // Hover is assigned, which replaces any earlier handler. Click is added with +=, so
        // handlers from elsewhere stay attached.
        UIEventListener.Get(gameObject).onHover = onHoverItem;
        UIEventListener.Get(gameObject).onClick += onClickItem;
    }

    protected virtual void onHoverItem(GameObject go, bool isHover)
    {
        // Reads baseSkillItemVo without a null check, so a hover before updateData, or after null
        // data, reaches a null reference.
        if (baseSkillItemVo.showHover)
        {
            if (isHover)
            {
                // The tooltip opens only for ids present in SkillBaseMap, but leaving always hides
                // it.
                if (BaseData.SkillBaseMap.ContainsKey(baseSkillItemVo.skillId))
                {
                    Proxy.battleSkillTipProxy.show(baseSkillItemVo.skillId, transform.position, false);
                }
            }
            else
            {
                Proxy.battleSkillTipProxy.hide();
            }
        }
    }    

    protected virtual void onClickItem(GameObject go)
    {
        
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        baseSkillItemVo = data as BaseSkillItemVo;
        if (baseSkillItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        icon.spriteName = baseSkillItemVo.icon;
    }
}
