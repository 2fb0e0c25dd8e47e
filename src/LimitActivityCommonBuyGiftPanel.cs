/*
 * Shows a list of purchasable gift rows for a limited activity. The proxy holds the activity key,
 * the ordered gift task ids, per-task progress and two title strings. The panel reads these each
 * time it is shown. Callers must fill the proxy, especially `TaskList`, before `show`, because
 * each row's buy state is computed when the row is created.
 */
using UnityEngine;
using System.Collections.Generic;

using protocol;

public class LimitActivityCommonBuyGiftProxy : UIProxy<LimitActivityCommonBuyGiftPanel>
{
    FEATURE_TIME_KEY curActivty;

    //礼包TaskList
    List<int> buyGiftTaskIdArr = new List<int>();
    /// <summary>
    /// Progress keyed by task id. Row construction uses it to decide whether a gift can still be
    /// bought.
    /// </summary>
    Dictionary<int, CommonEventTask> taskList = new Dictionary<int, CommonEventTask>();

    string titleStr1;
    string titleStr2;

    public FEATURE_TIME_KEY CurActivty
    {
        get
        {
            return curActivty;
        }
        set
        {
            curActivty = value;
        }
    }

    public List<int> BuyGfitTaskIdArr
    {
        get
        {
            return buyGiftTaskIdArr;
        }
        set
        {
            buyGiftTaskIdArr = value;
        }
    }

    public Dictionary<int, CommonEventTask> TaskList
    {
        get
        {
            return taskList;
        }
        set
        {
            taskList = value;
        }
    }

    public string TitleStr1
    {
        get
        {
            return titleStr1;
        }
        set
        {
            titleStr1 = value;
        }
    }

    public string TitleStr2
    {
        get
        {
            return titleStr2;
        }
        set
        {
            titleStr2 = value;
        }
    }
}

public class LimitActivityCommonBuyGiftPanel : UIBaseView
{
    DataGroup giftGrid;
    bool isInit = false;

    UILabel Txt_title1;
    UILabel Txt_title2;

    /// <summary>
    /// The grid is initialised with this same list instance, so clearing and refilling it followed
    /// by `flushData` redraws the rows.
    /// </summary>
    public List<LimitActivityCommonBuyGiftItemVo> giftList = new List<LimitActivityCommonBuyGiftItemVo>();
  
	/// <summary>
	/// Binds widgets once. Closing only deactivates the panel, so a later `show` reuses it.
	/// </summary>
	private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        GameObject btnClose = Utils.FindChildByType<GameObject>(transform, "btnClose");

        Txt_title1 = Utils.FindChildByType<UILabel>(transform, "Txt_title1");
        Txt_title2 = Utils.FindChildByType<UILabel>(transform, "Txt_title2");

        giftGrid = Utils.FindChildByType<DataGroup>(transform, "giftGrid");
        giftGrid.init(giftList, typeof(LimitActivityCommonBuyGiftItem));

        UIEventListener.Get(btnClose).onClick = delegate(GameObject go)
        {
            gameObject.SetActive(false);
        };
    }

    /// <summary>
    /// Rebuilds every row from the proxy's task ids on each show, so buy states reflect the proxy's
    /// progress at this moment.
    /// </summary>
    public override void show()
    {
        init();


        Txt_title1.text = Proxy.limitActivityCommonBuyGiftProxy.TitleStr1;
        Txt_title2.text = Proxy.limitActivityCommonBuyGiftProxy.TitleStr2;

        gameObject.SetActive(true);

        //刷新数据

        giftList.Clear();

        //填充并且刷新giftList
        for (int i = 0; i < Proxy.limitActivityCommonBuyGiftProxy.BuyGfitTaskIdArr.Count; i++)
        {
            giftList.Add(new LimitActivityCommonBuyGiftItemVo(Proxy.limitActivityCommonBuyGiftProxy.BuyGfitTaskIdArr[i]));
        }

        giftGrid.flushData();
    }
}
