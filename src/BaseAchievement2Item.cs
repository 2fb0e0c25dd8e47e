/*
 * Supplies the cup picture and title shared by achievement items: the Vo reads one achievement's
 * base data, and the item turns it into sprite names and label text.
 */
using UnityEngine;

public class BaseAchievement2ItemVo
{
    public int icon;
    public int bg;
    public int achievementId;
    public string cupTitle = string.Empty;

    public BaseAchievement2ItemVo(int id)
    {
        achievementId = id;
        // Arguments land as icon = Type and bg = Icon; the title is the Name's first four
        // characters, so Name must have at least four. E.g. Type 5, Icon 2 gives sprites cup2,
        // cuptip2 and 5.
        this.baseInit(BaseData.AchievementBaseMap[achievementId].Type, BaseData.AchievementBaseMap[achievementId].Icon, BaseData.AchievementBaseMap[achievementId].Name.Substring(0, 4));
    }

    public void baseInit(int icon, int bg, string cupTitle)
    {
        this.icon = icon;
        this.bg = bg;
        this.cupTitle = cupTitle;
    }
}

public class BaseAchievement2Item : BaseItemRender
{
    public UISprite cupBg = null;
    public UISprite cupIcon = null;
    public UISprite cupIconTip = null;
    public UILabel cupTitle = null;
    private BaseAchievement2ItemVo vo = null;
    private bool isInit = false;

    /// <summary>
    /// Runs initItem once, whichever of Awake or updateData comes first.
    /// </summary>
    protected void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;
        this.initItem();
    }

    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "cupBg", "cupIcon", "cupIconTip", "cupTitle" }, string.Empty);
    }

    private void Awake()
    {
        this.init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        vo = data as BaseAchievement2ItemVo;
        // Null data, or data that is not this Vo type, hides the item instead of drawing it.
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        else
        {
            this.gameObject.SetActive(true);
        }
        this.cupTitle.text = vo.cupTitle;
        this.cupBg.spriteName = string.Format("cup{0}", vo.bg);
        this.cupIconTip.spriteName = string.Format("cuptip{0}", vo.bg);
        this.cupIcon.spriteName = string.Format("{0}", vo.icon);
    }
}
