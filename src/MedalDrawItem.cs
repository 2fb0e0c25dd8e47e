/*
 * A row of the draw grid: the data object turns a list of draw table ids into one
 * MedalDrawDetailItemVo each, and the renderer hands that list to a nested grid of
 * MedalDrawDetailItem cells.
 */
using UnityEngine;
using System.Collections.Generic;
///勋章抽奖grid内的两行
public class MedalDrawItemVo
{
    public List<MedalDrawDetailItemVo> drawDetailList = new List<MedalDrawDetailItemVo>();

    public MedalDrawItemVo(List<int> idList)
    {
        drawDetailList.Clear();
        for (int i = 0; i < idList.Count; i++)
        {
            drawDetailList.Add(new MedalDrawDetailItemVo(idList[i]));
        }
    }
}
public class MedalDrawItem : BaseItemRender
{
    public DataGroup drawDetailGrid;
    private bool isInit = false;

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "drawDetailGrid" }, string.Empty);
        // Bound with no list; each updateData passes the row's own list to flushData.
        drawDetailGrid.init(null, typeof(MedalDrawDetailItem));
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        MedalDrawItemVo vo = data as MedalDrawItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        drawDetailGrid.flushData(vo.drawDetailList);
    }
}
