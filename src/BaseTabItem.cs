/*
 * Shows one tab button whose label and background switch between a normal pair and a selected pair
 * according to BaseTabItemVo.selected. A click reports the tab's index through ClickItemCallFunc,
 * so the owner can update the selection and push new data.
 */
using UnityEngine;

public class BaseTabItemVo {
    public string labName;
    public bool selected;

    /// <summary>
    /// The index is what the click callback reports, and it defaults to 0 when not given.
    /// </summary>
    public int index;
    public BaseTabItemVo() { }

    public BaseTabItemVo(string labName, bool selected, int index = 0)
    {
        init(labName, selected, index);
    }

    protected void init(string labName, bool selected, int index = 0)
    {
        this.labName = labName;
        this.selected = selected;
        this.index = index;
    }
}

public class BaseTabItem : BaseItemRender
{
    public delegate void ClickItemCallBackFunc(int curSelectIndex);

    public GameObject bgSelected;
    public GameObject bg;
    public UILabel labName;
    public UILabel labSelectedName;
    /// <summary>
    /// Assigned by the owner of the tabs. A null value makes clicks do nothing.
    /// </summary>
    public ClickItemCallBackFunc ClickItemCallFunc;
    BaseTabItemVo vo;

    private bool isInit;

    /// <summary>
    /// Nothing calls init from Awake here, so widgets are bound and the click handler attached on
    /// the first updateData.
    /// </summary>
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
        Utils.setUiItemWithSameName(this, new string[] { "labName", "labSelectedName", "bgSelected" , "bg"});
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    protected virtual void onClickItem(GameObject go)
    {

        // The vo check keeps clicks ignored until data has been assigned, or after null data has
        // hidden the tab.
        if (ClickItemCallFunc != null && vo != null)
        {
            ClickItemCallFunc(vo.index);
        }
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as BaseTabItemVo;
        if (vo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Both labels receive the same text, and the selected flag decides which label and which
        // background are visible.
        labName.text = vo.labName;
        labSelectedName.text = vo.labName;
        labName.gameObject.SetActive(!vo.selected);
        bg.SetActive(!vo.selected);
        labSelectedName.gameObject.SetActive(vo.selected);
        bgSelected.SetActive(vo.selected);
    }
}
