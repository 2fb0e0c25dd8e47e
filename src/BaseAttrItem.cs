/*
 * Carries one name/value pair with its colors in BaseAttrItemVo and renders it into two UILabels
 * in BaseAttrItem. The labels are bound once, by whichever of Awake or updateData runs first.
 * updateData then copies the text and colors from the value object, and hides the row when it is
 * handed anything else.
 */
using UnityEngine;

public class BaseAttrItemVo {
    public string labValue;
    public string labName;

    public Color nameColor;
    public Color valueColor;

    /// <summary>
    /// The int is stored as its decimal text, and both colors default to white.
    /// </summary>
    public BaseAttrItemVo(string labName, int value) {
        this.labName = labName;
        this.labValue = value.ToString();

        nameColor = Color.white;
        valueColor = Color.white;
    }

    public BaseAttrItemVo(string labName, int value, string strNameColor, string strValueColor) {
        this.labName = labName;
        this.labValue = value.ToString();

        nameColor = Utils.hexToColor(strNameColor);
        valueColor = Utils.hexToColor(strValueColor);
    }

    public BaseAttrItemVo(string labName, string labValue, string strNameColor, string strValueColor)
    {
        this.labName = labName;
        this.labValue = labValue;

        nameColor = Utils.hexToColor(strNameColor);
        valueColor = Utils.hexToColor(strValueColor);
    }
}
public class BaseAttrItem : BaseItemRender {

    public UILabel labValue;
    public UILabel labName;
    private bool isInit = false;

    protected void init() {
        // The guard lets Awake and every later updateData call init while initItem runs only once;
        // subclasses override initItem to bind extra children.
        if (isInit) return; else isInit = true;

        initItem();
    }

    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "labName" , "labValue" }, string.Empty);
    }

    private void Awake()
    {
        init();
    }
	public override void updateData (object data)
	{
		base.updateData(data);
        init();

        BaseAttrItemVo vo = data as BaseAttrItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        } else {
            gameObject.SetActive(true);
        }


        labName.text = vo.labName;
        labName.color = vo.nameColor;

        labValue.text = vo.labValue;
        labValue.color = vo.valueColor;
	}

   
}
