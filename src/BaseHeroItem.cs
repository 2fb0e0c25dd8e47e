/*
 * Pairs a minimal hero renderer with its data object. The data holds a skin id and the skin's icon
 * name, which the renderer copies onto its single icon sprite. As in the other item renderers,
 * widget binding happens once through init, and data of the wrong type hides the item.
 */
using UnityEngine;

public class BaseHeroItemVo {
    public int skinId;
    public string icon;

    /// <summary>
    /// The parameterless constructor leaves both fields unset, so a subclass can call init itself.
    /// </summary>
    public BaseHeroItemVo()
    {
    }

    public BaseHeroItemVo(int skinId)
    {
        init(skinId);
    }

    protected void init(int skinId)
    {
        this.skinId = skinId;
        // The icon is looked up as a SKIN item through the user proxy, so the id must be a skin id
        // and not a hero id.
        icon = Proxy.userProxy.getItemIcon(protocol.ITEM_TYPE.SKIN, skinId);
    }
}

public class BaseHeroItem : BaseItemRender {
    public UISprite icon;
    public BaseHeroItemVo vo;

    private bool isInit;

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
    }
    
    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        // Unlike some sibling renderers, this one keeps the cast result in a public field, so
        // other code can read the current data after the update.
        vo = data as BaseHeroItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        icon.spriteName = vo.icon;
    }
}
