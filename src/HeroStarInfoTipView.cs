/*
 * Shows a tip that lists every reward entry in DefAwardBaseMap, one row each, using
 * HeroStarInfoItem renderers. init is guarded so binding and grid setup run once. show rebuilds
 * the list from the map each time it opens.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroStarInfoTipView: UIBaseView
{
    public GameObject btnClose;
    public DataGroup itemGroup;
    private bool isInit = false;
    public List<HeroStarInfoItemVo> list = new List<HeroStarInfoItemVo>();

    private void init()
    {
        if(isInit)
        {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "itemGroup" }, "");

        itemGroup.init(list, typeof(HeroStarInfoItem));

        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickClose(GameObject go)
    {
        hide();
    }

    void Awake()
    {
        init();
    }

    override public void show()
    {
        base.show();

        // The list is cleared first so reopening the tip does not add the rows a second time.
        list.Clear();
        var dictEnum = BaseData.DefAwardBaseMap.Values;
        var itEnum = dictEnum.GetEnumerator();
        while (itEnum.MoveNext())
        {
            DefAwardBaseVo vo = itEnum.Current;
            list.Add(new HeroStarInfoItemVo(vo.HeroSui, vo.ActNum, vo.Silver));
        }
        itemGroup.flushData();
    }
}
