/*
 * Builds and draws one prize cell for the turntable. TurnTableTwoItemVo turns a CommonItem into
 * ready-made display values: the sprite key for the trial/hero/skin tag, an item name with
 * fragments split into hero and skin fragments, medal level sprites, and a badge flag for item 43.
 * TurnTableTwoItem binds its child widgets by name once. On each updateData it resets every
 * optional part, picks one of three layouts (hero art, medal or plain item) from the item type,
 * then adds the crystal/chip overlay.
 */
using UnityEngine;
using protocol;

public class TurnTableTwoItemVo
{
    public CommonItem commonItem;

    public string bgLevel;
    public string level;

    public int count;

    public string experience;
    public string desc;
    public string bg;
    public bool isBadge = false;

    public TurnTableTwoItemVo(CommonItem commonItem, int count)
    {
        this.commonItem = commonItem;
        this.count = count;
        // The trial types HERO_TEST, HERO_TEST_DAY and SKIN_TEST share the "experience" sprite.
        // Any type not listed gets an empty sprite name.
        experience = commonItem.ItemType == ITEM_TYPE.HERO_TEST ? "experience" :
            commonItem.ItemType == ITEM_TYPE.HERO_TEST_DAY ? "experience" : 
            commonItem.ItemType == ITEM_TYPE.HERO ? "hero" :
            commonItem.ItemType == ITEM_TYPE.SKIN ? "skin" :
            commonItem.ItemType == ITEM_TYPE.SKIN_TEST ? "experience" : string.Empty;

        desc = Proxy.userProxy.getItemName(commonItem);
        // The generic fragment name is split by id: id 3 is labelled a hero fragment, and id 5 or
        // above a skin fragment.
        if (desc.Equals("碎片"))
        {
            if (commonItem.ItemId <= 4)
            {
                desc = "英雄碎片";
            }
            else
            {
                desc = "皮肤碎片";
            }
        }
        init(commonItem);
        
        isBadge = commonItem.ItemType == ITEM_TYPE.ITEM && commonItem.ItemId == 43;
        bg = isBadge ? "bgBadge" : "bg";
    }

    protected void init(CommonItem commonItem)
    {
        // The medal entry is used only when the type is MEDAL_ID and the id is in MedalBaseMap;
        // any other item leaves both level strings empty.
        MedalBaseVo medalBaseVo = BaseData.MedalBaseMap.ContainsKey(commonItem.ItemId) && commonItem.ItemType == ITEM_TYPE.MEDAL_ID ? BaseData.MedalBaseMap[commonItem.ItemId] : null;
        init(medalBaseVo, commonItem.ItemNum);
    }

    protected void init(MedalBaseVo medalBaseVo, int count)
    {
        if (medalBaseVo == null)
        {
            level = string.Empty;
            bgLevel = string.Empty;
        }
        else
        {
            // For example, a medal with Type 2 and Lv 3 gives "medal_2_3" for the level sprite and
            // "medal_2" for its background.
            level = string.Format("medal_{0}_{1}", medalBaseVo.Type, medalBaseVo.Lv);//等级
            bgLevel = string.Format("medal_{0}", medalBaseVo.Type); //等级bg
        }
    }
}


public class TurnTableTwoItem : BaseItemRender
{
    bool isInit = false;

    public UISprite bgLevel;
    public UISprite level;

    public UISprite bg;
    public UISprite experience;

    private TurnTableTwoItemVo vo;

    private UISprite crystalBg;

    public GameObject item;//物品
    public GameObject hero;//英雄

    public UISprite itemBg;
    public UISprite herpBg;

    public UILabel itemLabel;
    public UILabel itemName;
    public UILabel buyLuckyNum;

    protected void init()
    {
        if (isInit)
            return;

        isInit = true;
        Utils.setUiItemWithSameName(this, new[] { "item", "hero", "experience", "itemName", "buyLuckyNum", "bg" });
        Utils.setUiItemWithSameName(this, new[] { "itemBg", "itemLabel", "level", "bgLevel" }, "item");
        Utils.setUiItemWithSameName(this, new[] { "herpBg" }, "hero");

        // crystalBg is found by type rather than bound by name and can be absent, which is why
        // each use below checks it first.
        crystalBg = Utils.FindChildByType<UISprite>(transform, "crystalBg");
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);

        init();

        vo = data as TurnTableTwoItemVo;

        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        // Both layouts and the overlay are hidden first, so nothing from earlier data stays
        // visible; only the parts for this item are turned back on.
        item.SetActive(false);
        hero.SetActive(false);
        
        if (crystalBg)
        {
            crystalBg.gameObject.SetActive(false);
        }

        experience.spriteName = vo.experience;

        if (bg != null)
        {
            bg.spriteName = vo.bg;
        }

        if (itemName != null)
        {
            // Hero and skin prizes show just the name; other prizes append the count, so name "X"
            // with count 5 gives "X *5".
            itemName.text = ifHero(vo.commonItem) ?  vo.desc : vo.desc + " *" + vo.count;
        }

        if (buyLuckyNum != null)
        {
            buyLuckyNum.text = ifHero(vo.commonItem) ? string.Empty : vo.count.ToString(); 
        }

        // SKIN is not in this test, so skins use the plain item layout even though ifHero counts
        // them for the name text.
        if (vo.commonItem.ItemType == ITEM_TYPE.HERO ||
            vo.commonItem.ItemType == ITEM_TYPE.HERO_TEST ||
            vo.commonItem.ItemType == ITEM_TYPE.HERO_TEST_DAY ||
            ((vo.commonItem.ItemType == ITEM_TYPE.HERO_CRYSTAL && vo.commonItem.ItemId != 0) /*hero crystal*/ ||  (vo.commonItem.ItemType == ITEM_TYPE.HERO_CHIP && vo.commonItem.ItemId != 0) /*awake chip*/))  
        {
            hero.gameObject.SetActive(true);
            herpBg.spriteName = Proxy.userProxy.getItemIcon(vo.commonItem);
        }
        else if (vo.commonItem.ItemType == ITEM_TYPE.MEDAL_ID)
        {
            item.SetActive(true);
            bgLevel.gameObject.SetActive(true);
            level.gameObject.SetActive(true);

            itemBg.spriteName = Proxy.userProxy.getItemIcon(vo.commonItem);
            itemLabel.text = string.Empty;
            level.spriteName = vo.level;
            bgLevel.spriteName = vo.bgLevel;
        }
        else
        {
            item.SetActive(true);
            bgLevel.gameObject.SetActive(false);
            level.gameObject.SetActive(false);

            itemBg.spriteName = Proxy.userProxy.getItemIcon(vo.commonItem);
            itemLabel.text = string.Empty;
            level.spriteName = vo.level;
            bgLevel.spriteName = vo.bgLevel;
        }

        if (((vo.commonItem.ItemType == ITEM_TYPE.HERO_CRYSTAL && vo.commonItem.ItemId != 0) || (vo.commonItem.ItemType == ITEM_TYPE.HERO_CHIP && vo.commonItem.ItemId != 0)) && crystalBg)
        {
            crystalBg.gameObject.SetActive(true);
            switch (vo.commonItem.ItemType)
            {
                case ITEM_TYPE.HERO_CRYSTAL:
                    crystalBg.spriteName = "Crystal";
                    break;
                case ITEM_TYPE.HERO_CHIP:
                    crystalBg.spriteName = "Img_awakeChip";
                    break;
            }
        }

        // A badge ends with the item layout hidden, leaving the "bgBadge" background and the
        // labels.
        if (vo.isBadge)
        {
            item.SetActive(false);
        }
    }

    /// <summary>
    /// Returns true for HERO, HERO_TEST, HERO_TEST_DAY and SKIN; here it decides the name and count
    /// labels.
    /// </summary>
    public bool ifHero(CommonItem item1)
    {
        return item1.ItemType == ITEM_TYPE.HERO ||
            item1.ItemType == ITEM_TYPE.HERO_TEST ||
            item1.ItemType == ITEM_TYPE.HERO_TEST_DAY ||
            item1.ItemType == ITEM_TYPE.SKIN;
    }
}
