/*
 * Builds and shows one reward slot from an item type, an item id and a count. BaseRewardItemVo
 * asks the user proxy and model for the icon, name, experience flag and background style.
 * BaseRewardItem finds its widgets, picks the atlas that holds the icon, toggles the backgrounds,
 * and shows a description tip when the pointer hovers over the icon. The tip uses the VO's custom
 * description when one is set, otherwise the item's type and id.
 */
using UnityEngine;
using System;

public class BaseRewardItemVo
{
    public string icon;
    public string labName;
    public string labCount;
    public protocol.ITEM_TYPE itemType;
    public bool exp;
    public bool crystalBg;
    public bool showBgHero;
    public int itemId;
    public string descStr;

    public BaseRewardItemVo() { }

    /// <summary>
    /// This overload passes itemId 0, which also keeps crystalBg false below.
    /// </summary>
    public BaseRewardItemVo(protocol.ITEM_TYPE itemType, int itemNum)
    {
        init(itemType, 0, itemNum);
    }

    public BaseRewardItemVo(protocol.ITEM_TYPE itemType, int itemId, int itemNum)
    {
        init(itemType, itemId, itemNum);
    }

    public BaseRewardItemVo(protocol.CommonItem commonItem)
    {
        init(commonItem);
    }
    protected void init(protocol.CommonItem commonItem)
    {
        init(commonItem.ItemType, commonItem.ItemId, commonItem.ItemNum);
    }

    protected void init(protocol.ITEM_TYPE itemType, int itemId, int itemNum)
    {
        this.itemId = itemId;
        this.itemType = itemType;
        icon = Proxy.userProxy.getItemIcon(itemType, itemId);
        labName = Proxy.userProxy.getItemName(itemType, itemId);
        labCount = itemNum.ToString();
        exp = Model.userVo.isExperience(itemType, itemId);
        //只有以前掉落的武魂碎片当英雄来显示，现在不是了
        crystalBg = (itemType == protocol.ITEM_TYPE.HERO_CRYSTAL && itemId != 0) || (itemType == protocol.ITEM_TYPE.HERO_CHIP && itemId != 0);
        // The hero background also covers every type the user model treats as a hero or a skin.
        // The renderer shows exactly one of bg and bgHero based on this flag.
        showBgHero = crystalBg || Model.userVo.isHeroOrSkinType(itemType);
        descStr = string.Empty;
    }
    
    /// <summary>
    /// Set after construction to override the type-and-id tooltip with fixed text.
    /// </summary>
    public void setDescStr(string str) {
        descStr = str;
    }
}

public class BaseRewardItem : BaseItemRender
{
    public UISprite icon;
    public UISprite experience;
    public UISprite crystalBg;
    public UILabel labCount;
    public UILabel labName;
    public GameObject bg;
    public GameObject bgHero;

    private bool isInit;
    /// <summary>
    /// The collider on the icon receives the hover events, and its height is used to offset the
    /// tooltip.
    /// </summary>
    private BoxCollider boxCollider;

    /// <summary>
    /// Kept so that the hover handler can read the data of the most recent update.
    /// </summary>
    BaseRewardItemVo _baseRewardItemVo;

    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }

    /// <summary>
    /// No Awake calls init here, so binding first happens on the first updateData.
    /// </summary>
    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this,new string[]{"experience", "bg", "bgHero"});
        // These four widgets are searched by type and name under the transform, while the others
        // use name matching.
        icon = Utils.FindChildByType<UISprite>(transform, "icon");
        crystalBg = Utils.FindChildByType<UISprite>(transform, "crystalBg");
        labCount = Utils.FindChildByType<UILabel>(transform, "labCount");
        labName = Utils.FindChildByType<UILabel>(transform, "labName");
        if (icon != null)
        {
            boxCollider = icon.gameObject.GetComponent<BoxCollider>();
            if (boxCollider == null)
            {
                // A collider is added only when the icon has none, and ResizeCollider fits it to
                // the sprite so hovering covers the icon.
                boxCollider = icon.gameObject.AddComponent<BoxCollider>();
                icon.ResizeCollider();
            }
            UIEventListener.Get(icon.gameObject).onHover = handlerShowPropDesc;


        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        _baseRewardItemVo = data as BaseRewardItemVo;
        
        if (_baseRewardItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        if (labCount != null)
        {
            // A count of "0" is cleared in the VO object itself, so the change stays on that data
            // after this update.
            if (_baseRewardItemVo.labCount.Equals("0"))
            {
                _baseRewardItemVo.labCount = string.Empty;
            }
            labCount.text = _baseRewardItemVo.labCount;
            labCount.gameObject.SetActive(true);
        }
   
        if (icon != null)
        {
            // Icons whose name contains a headBg/ path come from the headBg atlas, and all others
            // from the icon atlas. The atlas is set before the sprite name so that the name
            // resolves in the right atlas.
            if (_baseRewardItemVo.icon.Contains("headBg/"))
            {
                icon.atlas = View.ui.getUIresAsset("headBg", 3).GetComponent<UIAtlas>();
            }
            else
            {
                icon.atlas = View.ui.getUIresAsset("icon", 4).GetComponent<UIAtlas>();
            }
            icon.spriteName = _baseRewardItemVo.icon;
        } 

        if (labName != null)
        {
            labName.text = _baseRewardItemVo.labName;
        }
        if (experience != null)
        {
            experience.gameObject.SetActive(_baseRewardItemVo.exp);
        }
        if (crystalBg != null)
        {
            crystalBg.gameObject.SetActive(_baseRewardItemVo.crystalBg);
            // Only the two crystal-capable types change the sprite. For other types the background
            // stays hidden, since crystalBg is false for them.
            switch (_baseRewardItemVo.itemType)
            {
                case protocol.ITEM_TYPE.HERO_CRYSTAL:
                    crystalBg.spriteName = "Crystal";
                    break;
                case protocol.ITEM_TYPE.HERO_CHIP:
                    crystalBg.spriteName = "Img_awakeChip";
                    break;
            }
        }
        if (bg != null)
        {
            bg.SetActive(!_baseRewardItemVo.showBgHero);
        }
        if (bgHero != null)
        {
            bgHero.SetActive(_baseRewardItemVo.showBgHero);
        }
    }

    void handlerShowPropDesc(GameObject go, bool state)
    {
        if (state)
        {
            // The custom text takes precedence, and the type-and-id lookup is used only when
            // descStr is empty.
            if (!string.IsNullOrEmpty(_baseRewardItemVo.descStr))
            {
                Proxy.descTipProxy.show(_baseRewardItemVo.descStr, go.transform.position, new Vector3(0, boxCollider.size.y, 0), false);
            }
            else
            {
                Proxy.descTipProxy.show((int)_baseRewardItemVo.itemType, _baseRewardItemVo.itemId, go.transform.position, new Vector3(0, boxCollider.size.y, 0), false);
            }
            
        }
        else
        {
            Proxy.descTipProxy.hide();
        }
    }
}
