/*
 * BaseVipVo turns a player's VIP level into display flags plus an anchor point taken from a name
 * label. BaseVip is a list item renderer that applies such a vo to its child badges. The vo must
 * be built first, because it reads the label's local position and width. BaseVip.updateData then
 * moves itself to vo.pos, toggles the vip and blue badges, and offsets them from that point. A
 * null or non-BaseVipVo argument hides the renderer.
 */
using UnityEngine;
using protocol;

public class BaseVipVo
{
    public string strVip;
    public string strBlueVip;
    public bool showVip;
    public bool showBlueVip;
    public bool showBlueVipYear;
    public Vector3 pos;
    /// <summary>
    /// isRight and isLeft choose the anchor used by getTheGameObjectPosition. When neither is set,
    /// the badge sits half the label width left of the label's x.
    /// </summary>
    bool isRight = false;
    bool isLeft = false;
    public BaseVipVo(int vipLevel, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip, UILabel namelabel)
    {
        init(vipLevel, blueVipType, blueVipLevel, isBlueYearVip, namelabel);
    }
    /// <summary>
    /// Passing i == 2 sets isLeft, which anchors the badge a full label width to the left. Any
    /// other i behaves like the five-argument constructor.
    /// </summary>
    public BaseVipVo(int vipLevel, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip, UILabel namelabel, int i)
    {
        if (i == 2)
        {
            isLeft = true;
        }
        init(vipLevel, blueVipType, blueVipLevel, isBlueYearVip, namelabel);
    }
    /// <summary>
    /// With isRight true, the flags are computed early so the name label can be moved to a fixed x
    /// before init reads its position. The x is -153.8 when a VIP level shows, -139.8 for a blue
    /// year VIP, -160.8 for a plain blue VIP, and -184.8 otherwise. The label's y is kept.
    /// </summary>
    public BaseVipVo(int vipLevel, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip, UILabel namelabel, bool isRight)
    {
        if (isRight)
        {
           this.isRight = isRight;
           initVip(vipLevel);
           initBlueVip(blueVipType, blueVipLevel, isBlueYearVip);

           if (showVip)
           {
               namelabel.transform.localPosition = new Vector3(-153.8f, namelabel.transform.localPosition.y);
           }
           else if (isBlueYearVip)
           {
               namelabel.transform.localPosition = new Vector3(-139.8f, namelabel.transform.localPosition.y);
           }
           else if (showBlueVip)
           {
               namelabel.transform.localPosition = new Vector3(-160.8f, namelabel.transform.localPosition.y);
           }
           else
           {
               namelabel.transform.localPosition = new Vector3(-184.8f, namelabel.transform.localPosition.y);
           }
        }
        // init recomputes the flags and then reads the label, so pos reflects any x the isRight
        // branch just set.
        init(vipLevel, blueVipType, blueVipLevel, isBlueYearVip, namelabel);
    }



    protected void init(int vipLevel, BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip, UILabel namelabel)
    {
        initVip(vipLevel);
        initBlueVip(blueVipType, blueVipLevel, isBlueYearVip);

        // Example: a label at x = 100 with width 80 gives pos.x 60 by default, 20 when isLeft, and
        // 100 when isRight.
        pos = getTheGameObjectPosition(namelabel.gameObject.transform.localPosition, namelabel.width);
    }
    private Vector3 getTheGameObjectPosition(Vector3 pos, float with)
    {
        if (isLeft)
        {
            return new Vector3(pos.x - with, pos.y, pos.z);
        }
        if (isRight)
        {
            return new Vector3(pos.x, pos.y, pos.z);
        }
        return new Vector3(pos.x - with / 2.0f, pos.y, pos.z);
    }


    void initVip(int vipLevel)
    {
        strVip = vipLevel.ToString();
        // A level of 0 or less hides the vip badge, but the text is still set to the number.
        showVip = vipLevel > 0;
    }
    void initBlueVip(BLUE_VIP_TYPE blueVipType, int blueVipLevel, bool isBlueYearVip)
    {
    }
}

public class BaseVip : BaseItemRender
{
    public UISprite blueVip;
    public UISprite vipBg;
    public UISprite blueVipYear;
    public UILabel labVip;
    public GameObject vip;
    public GameObject blueQQ;
    /// <summary>
    /// isInit makes widget binding run once, whether Awake or updateData comes first.
    /// </summary>
    bool isInit = false;
    BaseVipVo vipVo;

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
        // Virtual so a subclass can bind its widgets differently. The three calls pass the field
        // names with "", "vip" and "blueQQ" as the last argument.
        Utils.setUiItemWithSameName(this, new string[] { "blueQQ", "vip" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "labVip", "vipBg" }, "vip");
        Utils.setUiItemWithSameName(this, new string[] { "blueVip", "blueVipYear" }, "blueQQ");
    }
    void Awake()
    {
        init();
    }
    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vipVo = data as BaseVipVo;
        if (vipVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // The renderer itself moves to the point derived from the name label, and the badges below
        // are positioned relative to it.
        gameObject.transform.localPosition = vipVo.pos;
        // vip and blueVip may be left unassigned, so each badge group is updated only when its
        // field is present.
        if (vip != null)
        {
            vip.SetActive(vipVo.showVip);
            labVip.text = vipVo.strVip;
            if (vipVo.showVip)
            {
                resetTheVipPosition(vip);
            }
        }
        if (blueVip != null)
        {
            blueVip.gameObject.SetActive(vipVo.showBlueVip);
            blueVip.spriteName = vipVo.strBlueVip;
            blueVipYear.gameObject.SetActive(vipVo.showBlueVipYear);
            if (vipVo.showBlueVip)
            {
                resetBlueQQPosition(blueVip, blueVipYear);
            }
        }
    }
    /// <summary>
    /// With a year badge, the year badge sits just left of the anchor and the blue badge left of
    /// that. For example, year width 20 and blue width 30 put the year centre at -10 and the blue
    /// centre at -35. Without a year badge, the blue badge alone is centred at minus half its
    /// width.
    /// </summary>
    void resetBlueQQPosition(UISprite blueVip, UISprite blueVipYear)
    {
        if (vipVo.showBlueVipYear)
        {
            blueVipYear.transform.localPosition = new Vector3(-blueVipYear.width / 2.0f, blueVipYear.transform.localPosition.y);
            blueVip.transform.localPosition = new Vector3(-blueVipYear.width - blueVip.width / 2.0f, blueVip.transform.localPosition.y);
        }
        else
        {
            blueVip.transform.localPosition = new Vector3(-blueVip.width / 2.0f, blueVip.transform.localPosition.y);
        }
    }
    void resetTheVipPosition(GameObject vip)
    {
        // Shifts the vip group left by half the background width, so a 40-wide vipBg puts the
        // group at x = -20.
        vip.transform.localPosition = new Vector3(-vipBg.width / 2.0f, vip.transform.localPosition.y);
    }
}
