/*
 * Prepares and shows a hero card: a quality frame, a skin icon, a name, an optional skin-bonus
 * badge and a row of five stars. BaseHeroShowItemVo resolves all of these from a skin id through
 * BaseData.SkinIdBaseMap and heroProxy, and it builds the star list only when a star level is
 * given. BaseHeroShowItem binds its widgets once, copies the values across, and shows the star bar
 * only at or above a star-level threshold.
 */
using UnityEngine;
using System.Collections.Generic;

public class BaseHeroShowItemVo {
    public string quality;
    public string icon;
    public string labHeroName;
    public int skinId;
    public int starLevel;
    public List<HeroStarItemVo> heroStarItemVos = new List<HeroStarItemVo>();
    public bool showSkinAdd = false;
    public string strSkinAdd;

    public BaseHeroShowItemVo(){}

    /// <summary>
    /// Without a star level, starLevel stays 0 and the star list stays empty, so the default
    /// threshold of 10 in the renderer hides the star bar.
    /// </summary>
    public BaseHeroShowItemVo(int skinId)
    {
        init(skinId);
    }

    public BaseHeroShowItemVo(int skinId, int starlevel)
    {
        init(skinId, starlevel);
    }

    protected void init(int skinId, int starlevel)
    {
        init(skinId);
        initHeroStar(starlevel);
    }
    protected void init(int skinId)
    {
        this.skinId = skinId;
        // A skin missing from the base table gives an empty name and quality 0, but the icon and
        // the skin-bonus values are still asked of heroProxy.
        SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap.ContainsKey(skinId) ? BaseData.SkinIdBaseMap[skinId] : null;
        icon = Proxy.heroProxy.getSkinShowIcon(skinId);
        labHeroName = skinIdBaseVo != null ? skinIdBaseVo.Name : string.Empty;
        // The nested ternary reads as: missing base entry gives 0, skin 141 gives 10, any other
        // skin gives its table Quality. That number is appended to the sprite prefix.
        quality = string.Format("heroQuality_{0}", skinIdBaseVo != null ? skinId == 141 ? 10: skinIdBaseVo.Quality : 0);
        showSkinAdd = Proxy.heroProxy.isSkinAdd(skinId);
        strSkinAdd = Proxy.heroProxy.getStrSkinAdd(skinId);
    }

    private void initHeroStar(int starlevel)
    {
        this.starLevel = starlevel;
        // Each 10 star levels make one yellow star, and white stars fill the rest up to five.
        // Example: 35 gives 3 yellow and 2 white. A count above 5 makes the second loop run zero
        // times, so the list then holds more than five stars.
        int starCount = starlevel / 10;
        //填充黄色星星
        for (var i = 0; i < starCount; i++)
        {
            heroStarItemVos.Add(new HeroStarItemVo(1));
        }
        //剩余填充白色星星
        for (var i = 0; i < 5 - starCount; i++)
        {
            heroStarItemVos.Add(new HeroStarItemVo(2));
        }
    }
}

public class BaseHeroShowItem : BaseItemRender
{
    public BaseHeroShowItemVo baseHeroShowItemVo;

    public UISprite quality;
    public UISprite icon;
    public UILabel labHeroName;
    public GameObject skinAdd;
    public UILabel labSkinAdd;
    public HeroStarBar heroStarBar;
    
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
        // The star bar gets a component attached, and the other widgets are found by name.
        // labSkinAdd is looked up with skinAdd passed as the extra argument.
        Utils.addUIItemComponent(this, new string[] { "heroStarBar" });
        Utils.setUiItemWithSameName(this, new string[] { "labHeroName", "quality", "icon", "skinAdd" });
        Utils.setUiItemWithSameName(this, new string[] {"labSkinAdd"},"skinAdd");

    }
    
    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        baseHeroShowItemVo = data as BaseHeroShowItemVo;
        if (baseHeroShowItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Name, quality and skin badge are optional in the prefab, so each is null-checked. The
        // icon is always written.
        if (labHeroName != null)
        {
            labHeroName.text = baseHeroShowItemVo.labHeroName;
        }
        icon.spriteName = baseHeroShowItemVo.icon;
        if (quality != null)
        {
            quality.spriteName = baseHeroShowItemVo.quality;
        }
        if (skinAdd != null)
        {
            skinAdd.SetActive(baseHeroShowItemVo.showSkinAdd);
            // labSkinAdd is written whenever skinAdd exists, even while the badge is hidden.
            labSkinAdd.text = baseHeroShowItemVo.strSkinAdd;
        }
        // The threshold of 10 matches the yellow-star step, so the bar appears only once at least
        // one star level has been reached.
        showTheHeroStarBar(10);
    }

    /// <summary>
    /// 设置等级星级的显示状态（是否显示）
    /// </summary>
    /// <param name="showConditionLevel">等级配置小于多少的时候，不显示。外面可传（or 默认）</param>
    public void showTheHeroStarBar(int showConditionLevel)
    {
        if (heroStarBar != null)
        {
            // Reads baseHeroShowItemVo without a null check, so callers from outside must call
            // this only after updateData has set valid data.
            if (baseHeroShowItemVo.starLevel >= showConditionLevel)
            {
                heroStarBar.show();
                heroStarBar.redraw(baseHeroShowItemVo.heroStarItemVos);
            }
            else
            {
                heroStarBar.hide();
            }
        }
    }
}
