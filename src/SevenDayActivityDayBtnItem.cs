/*
 * Provides the data object and list renderer for a seven-day activity day button. `updateData`
 * sets the selection highlight, picks the normal or special label and shows the red dot from the
 * object's `bRed`. A click forwards the day's `Id` to the activity view's `selectDay`.
 */
using UnityEngine;

public class SevenDayActivityDayBtnItemVo
{
    public int Id;
    /// <summary>
    /// Controls whether `redTip` is shown for this day.
    /// </summary>
    public bool bRed;
    public SevenDayActivityDayBtnItemVo(int Id, bool bRed)
    {
        this.Id = Id;
        this.bRed = bRed;
    }
}

public class SevenDayActivityDayBtnItem : BaseItemRender
{
    public GameObject Img_selectBg;
    public GameObject Txt_select;
    public GameObject Txt_normal;
    public GameObject redTip;
    public GameObject Txt_special;
    
    private SevenDayActivityDayBtnItemVo vo;
    private bool isInit = false;

    /// <summary>
    /// Called from both `Awake` and `updateData`, because `updateData` can run before `Awake` on an
    /// object that has never been active.
    /// </summary>
    protected void init()
    {
        if (this.isInit)
        {
            return;
        }
        this.isInit = true;

        initItem();
	}

    /// <summary>
    /// Virtual so subclasses can bind extra children or replace the click handler; `init` still
    /// runs it only once.
    /// </summary>
    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "Img_selectBg", "Txt_select", "Txt_normal", "redTip", "Txt_special" }, string.Empty);
        UIEventListener.Get(this.gameObject).onClick = onClickItem;
    }

    protected virtual void onClickItem(GameObject go)
    {
        Proxy.sevenDayActivityProxy.view.selectDay(this.vo.Id);
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        this.vo = data as SevenDayActivityDayBtnItemVo;
        // Data that is not a `SevenDayActivityDayBtnItemVo`, including null, hides the button
        // instead of throwing.
        if (this.vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        this.Img_selectBg.SetActive(Proxy.sevenDayActivityProxy.selectDay == this.vo.Id);
        this.Txt_select.SetActive(Proxy.sevenDayActivityProxy.selectDay == this.vo.Id);
        // An unselected day shows `Txt_special` if it equals `EventNoviceActiveDay` and
        // `Txt_normal` otherwise; a selected day hides both and shows `Txt_select`.
        this.Txt_normal.SetActive(Proxy.sevenDayActivityProxy.selectDay != this.vo.Id && (Proxy.sevenDayActivityProxy.EventNoviceActiveDay != this.vo.Id));
        this.Txt_special.SetActive(Proxy.sevenDayActivityProxy.selectDay != this.vo.Id && (Proxy.sevenDayActivityProxy.EventNoviceActiveDay == this.vo.Id));
        this.redTip.SetActive(this.vo.bRed);
    }
}
