/*
 * Pairs a data class holding an attribute's name, value text and name color with the row renderer
 * that copies them onto two labels. The numeric constructors look up the name through the medal
 * proxy and prefix the value with a plus sign, while the string constructor takes both texts as
 * given.
 */
using UnityEngine;

///勋章属性item
public class MedalAttrItemVo
{
    public string labValue;
    public string labName;
    public Color nameColor;

    public MedalAttrItemVo(string labName, string labCount)
    {
        this.labName = labName;
        this.labValue = labCount;
        nameColor = Color.white;
    }

    public MedalAttrItemVo(int attr, float value)
    {
        labName = Proxy.medalProxy.getMedalAttrName(attr);
        labValue = string.Format("+{0}", value);
        nameColor = Color.white;
    }

    public MedalAttrItemVo(int attr, float value, Color nameColor)
    {
        labName = Proxy.medalProxy.getMedalAttrName(attr);
        labValue = string.Format("+{0}", value);
        this.nameColor = nameColor;
    }
}
public class MedalAttrItem : BaseItemRender
{
    public UILabel labValue;
    public UILabel labName;
    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "labName", "labValue" }, string.Empty);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        MedalAttrItemVo vo = data as MedalAttrItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labName.text = vo.labName;
        // The color is set on every update, so a reused row does not keep a color from earlier
        // data.
        labName.color = vo.nameColor;
        labValue.text = vo.labValue;
    }
    
}
