/*
 * Holds one ranking row's display data and renders it as a list item. RankInfoItemVo copies up to
 * seven text columns, a uid and VIP fields, cuts the third column to four characters, and marks
 * the row selected when its first column equals Proxy.rankProxy.userRankId. RankInfoItem receives
 * such a value through updateData and fills its labels and background sprite. Depending on
 * Proxy.rankProxy.selectedTab and rankType, it also shows an icon, a colored label and a coin
 * marker. Clicking a row that has a uid opens that user through Proxy.userProxy.
 */
using UnityEngine;

public class RankInfoItemVo
{
    /// <summary>
    /// selected chooses the highlight background; myUser decides whether the labels, background and
    /// VIP widget are shown at all.
    /// </summary>
    public bool selected;
    public bool myUser;
    public string one;
    public string two;
    public string three;
    public string four;
    public string five;
    public string six;
    public string seven;
    public string uid;
    public int vipLevel;
    public protocol.BLUE_VIP_TYPE blueVipType;
    public int blueVipLevel;
    public bool isBlueYearVip;
    /// <summary>
    /// Five-column form in which myUser is always true. three must not be null because its Length
    /// is read; for example "123456" is stored as "1234" and "12" stays "12".
    /// </summary>
    public RankInfoItemVo(string one, string two, string three, string four, string five,
        string uid, int vipLevel, protocol.BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
        this.one = one;
        this.two = two;
        if (three.Length >= 4)
        {
            this.three = three.Substring(0, 4);
        }
        else
        {
            this.three = three;
        }
        this.four = four;
        this.five = five;
        // The row counts as selected when its first column equals the current user's rank id as
        // text, for example one "3" with userRankId 3.
        selected = (one == Proxy.rankProxy.userRankId.ToString());
        myUser = true;
        this.uid = uid;
        initVip(vipLevel, blueVipType, blueVipLevel, isBlueYearVip);
    }
    /// <summary>
    /// Five-column form whose myUser follows the computed selected flag, so every row other than
    /// the user's own has its widgets hidden by updateData.
    /// </summary>
    public RankInfoItemVo(string one, string two, string three, string four, string five, bool selected
        , string uid, int vipLevel, protocol.BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
        this.one = one;
        this.two = two;
        if (three.Length >= 4)
        {
            this.three = three.Substring(0, 4);
        }
        else
        {
            this.three = three;
        }
        this.four = four;
        this.five = five;
        this.selected = (one == Proxy.rankProxy.userRankId.ToString());
        myUser = selected;
        this.uid = uid;
        initVip(vipLevel, blueVipType, blueVipLevel, isBlueYearVip);
    }
    /// <summary>
    /// Seven-column form in which myUser is always true; six and seven feed the icon sprite and the
    /// extra label on the Army tab.
    /// </summary>
    public RankInfoItemVo(string one, string two, string three, string four, string five, string six, string seven, 
        string uid, int vipLevel, protocol.BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
        this.one = one;
        this.two = two;
        if (three.Length >= 4)
        {
            this.three = three.Substring(0, 4);
        }
        else
        {
            this.three = three;
        }
        this.four = four;
        this.five = five;
        selected = (one == Proxy.rankProxy.userRankId.ToString());
        this.six = six;
        this.seven = seven;
        myUser = true;
        this.uid = uid;
        initVip(vipLevel, blueVipType, blueVipLevel, isBlueYearVip);
    }
    /// <summary>
    /// Seven-column form without VIP arguments, so vipLevel, blueVipLevel and isBlueYearVip keep 0,
    /// 0 and false and blueVipType keeps its enum default; myUser follows selected.
    /// </summary>
    public RankInfoItemVo(string one, string two, string three, string four, string five, string six, string seven, 
        bool selected, string uid)
    {
        this.one = one;
        this.two = two;
        if (three.Length >= 4)
        {
            this.three = three.Substring(0, 4);
        }
        else
        {
            this.three = three;
        }
        this.four = four;
        this.five = five;
        this.selected = (one == Proxy.rankProxy.userRankId.ToString());
        this.six = six;
        this.seven = seven;
        myUser = selected;
        this.uid = uid;
    }

    #region vip
    private void initVip(int vipLevel, protocol.BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
        this.vipLevel = vipLevel;
        this.blueVipType = blueVipType;
        this.blueVipLevel = blueVipLevel;
        this.isBlueYearVip = isBlueYearVip;
    }
    #endregion
}
public class RankInfoItem : BaseItemRender
{
    public RankInfoItemVo vo;
    /// <summary>
    /// Guards init so the Utils setup and the click hook run once, even though both Awake and
    /// updateData call it.
    /// </summary>
    private bool isInit = false;

    public UILabel one;
    public UILabel two;
    public UILabel three;
    public UILabel four;
    public UILabel five;
    public UILabel seven;
    public UISprite bg;
    public UISprite six;
    public UISprite coinAdd;
    public BaseVip vip;
    protected virtual void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "one", "two", "three", "four", "five", "bg", "six", "seven", "coinAdd" });
        Utils.addUIItemComponent(this, new string[] { "vip" });
        UIEventListener.Get(gameObject).onClick = OnClickItem;
    }
    private void OnClickItem(GameObject go)
    {
        // Rows without a uid ignore clicks.
        if (string.IsNullOrEmpty(vo.uid))
        {
            return;
        }
        Proxy.rankProxy.isUser = true;
        Proxy.userProxy.show(vo.uid);
    }
    private void Awake()
    {
        init();
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        // init is repeated here so the widgets are set up whichever of Awake or updateData comes
        // first; the isInit guard makes the second call a no-op.
        init();
        vo = data as RankInfoItemVo;
        // Null data, or data of another type, hides the row.
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        one.text = vo.one;
        two.text = vo.two;
        three.text = vo.three;
        four.text = vo.four;
        five.text = vo.five;

        bg.spriteName = vo.selected ? "myselfShow" : "otherShow";

        // When myUser is false the texts are still assigned, but the labels, background and VIP
        // widget are hidden.
        one.gameObject.SetActive(vo.myUser);
        two.gameObject.SetActive(vo.myUser);
        three.gameObject.SetActive(vo.myUser);
        four.gameObject.SetActive(vo.myUser);
        five.gameObject.SetActive(vo.myUser);
        bg.gameObject.SetActive(vo.myUser);

        // six and seven start hidden and are shown again only on the Army tab, so a reused row
        // does not keep them from another tab.
        six.gameObject.SetActive(false);
        seven.gameObject.SetActive(false);

        if (Proxy.rankProxy.selectedTab == RankTabEnum.Army)
        {
            six.gameObject.SetActive(true);
            seven.gameObject.SetActive(true);

            six.spriteName = string.Format("army_icon{0}", vo.six);
            // one must parse as an int or int.Parse throws. Ranks up to 5, such as "3", get the
            // first color; "6" and higher get the second.
            if (int.Parse(vo.one) <= 5)
            {
                seven.color = Utils.hexToColor("c04d00");
            }
            else
            {
                seven.color = Utils.hexToColor("ffde8d");
            }
            // With no seventh column the label falls back to the first character of two, so two
            // must be non-empty; for example two "Alpha" shows "A".
            if (string.IsNullOrEmpty(vo.seven))
            {
                seven.text = vo.two[0].ToString();
            }
            else
            {
                seven.text = vo.seven;
            }
            // A six of "0" overrides the steps above: the label is cleared and the icon hidden.
            // six must not be null on this tab.
            if (vo.six.Equals("0"))
            {
                seven.text = string.Empty;
                six.gameObject.SetActive(false);
            }
        }

        // The coin marker shows only for the ARMY rank type and ranks up to 10. For example "10"
        // shows it and "11" hides it.
        if (Proxy.rankProxy.rankType == protocol.RANK_TYPE.ARMY)
        {
            if (int.Parse(vo.one) > 10)
            {
                coinAdd.gameObject.SetActive(false);
            }
            else
            {
                coinAdd.gameObject.SetActive(true);
            }
        }
        else
        {
            coinAdd.gameObject.SetActive(false);
        }
        // The VIP widget gets the third label on the Army tab and the second label on other tabs.
        if (Proxy.rankProxy.selectedTab == RankTabEnum.Army)
        {
            vip.updateData(new BaseVipVo(vo.vipLevel, vo.blueVipType, vo.blueVipLevel, vo.isBlueYearVip, three));
        }
        else
        {
            vip.updateData(new BaseVipVo(vo.vipLevel, vo.blueVipType, vo.blueVipLevel, vo.isBlueYearVip, two));
        }
        vip.gameObject.SetActive(vo.myUser);
    }
}
