/*
 * Turns a medal into display data and shows it: an icon, a type background, a type-and-level
 * frame, a name and a count. BaseMedalItemVo accepts an id, a protocol item or a base-table row,
 * and every path ends in the two-argument init. A missing medal falls back to a locked
 * placeholder. BaseMedalItem binds its widgets once and copies the strings onto them, with the
 * name and count labels optional.
 */
using UnityEngine;

public class BaseMedalItemVo {
    public int id;
    public string level;
    public string bgLevel;
    public string icon;
    public string labName;
    public string labCount;

    public BaseMedalItemVo()
    {

    }

    public BaseMedalItemVo(int id)
    {
        init(id);
    }

    public BaseMedalItemVo(protocol.CommonItem commonItem)
    {
        init(commonItem);
    }

    public BaseMedalItemVo(MedalBaseVo medalBaseVo)
    {
        init(medalBaseVo);
    }

    /// <summary>
    /// An id missing from MedalBaseMap gives a null row, which ends in the locked placeholder.
    /// </summary>
    protected void init(int id)
    {
        MedalBaseVo medalBaseVo = BaseData.MedalBaseMap.ContainsKey(id) ? BaseData.MedalBaseMap[id] : null;
        init(medalBaseVo);
    }

    /// <summary>
    /// For a protocol item, the count comes from its ItemNum and not from the player's owned
    /// medals.
    /// </summary>
    protected void init(protocol.CommonItem commonItem)
    {
        MedalBaseVo medalBaseVo = BaseData.MedalBaseMap.ContainsKey(commonItem.ItemId) ? BaseData.MedalBaseMap[commonItem.ItemId] : null;
        init(medalBaseVo, commonItem.ItemNum);
    }

    protected void init(MedalBaseVo medalBaseVo)
    {
        // For a base-table row, the count is how many of that medal the player owns according to
        // Model.medalVo. A null row gives 0.
        int count = medalBaseVo != null ? Model.medalVo.getMedalCount(medalBaseVo.Id) : 0;
        init(medalBaseVo, count);
    }

    protected void init(MedalBaseVo medalBaseVo, int count)
    {
        if (medalBaseVo == null)
        {
            // The locked state clears every text and sprite field except the icon, and sets id to
            // 0.
            icon = "locked";
            level = string.Empty;
            bgLevel = string.Empty;
            id = 0;
            labName = string.Empty;
            labCount = string.Empty;
        }
        else
        {
            icon = Proxy.userProxy.getItemIcon(protocol.ITEM_TYPE.MEDAL_ID, medalBaseVo.Id);
            // Example: Type 2 and Lv 3 give the sprite names medal_2_3 for the frame and medal_2
            // for the background.
            level = string.Format("medal_{0}_{1}", medalBaseVo.Type, medalBaseVo.Lv);
            bgLevel = string.Format("medal_{0}", medalBaseVo.Type);
            id = medalBaseVo.Id;
            labName = medalBaseVo.Name;
            // A count of zero or less shows no number at all instead of showing 0.
            labCount = count > 0 ? count.ToString() : string.Empty;
        }
    }
}

public class BaseMedalItem : BaseItemRender
{

    public UILabel labCount;
    public UILabel labName;
    public UISprite bgLevel;
    public UISprite level;
    public UISprite icon;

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
        Utils.setUiItemWithSameName(this, new string[] { "labName", "icon", "labCount", "level", "bgLevel" }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        BaseMedalItemVo vo = data as BaseMedalItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // icon, level and bgLevel are written without null checks, so the prefab must contain all
        // three.
        icon.spriteName = vo.icon;
        level.spriteName = vo.level;
        bgLevel.spriteName = vo.bgLevel;
        if (labName != null)
        {
            labName.text = vo.labName;
        }
        if (labCount != null)
        {
            labCount.text = vo.labCount;
        }
    }
}
