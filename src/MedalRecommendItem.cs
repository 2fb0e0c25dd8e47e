/*
 * Builds and renders a recommended medal card. The view model reads the medal's base record,
 * formats the recommended count into a label and collects the medal's positive attributes. The
 * item binds these to its labels and an attribute sub-grid. A click opens the medal shop tip for
 * that medal id.
 */
using System.Collections.Generic;
using UnityEngine;

public class MedalRecommendItemVo : BaseMedalItemVo
{
	public string labRecommend;
    public List<MedalAttrItemVo> attrList = new List<MedalAttrItemVo>();

	public MedalRecommendItemVo(int id, int recommendNum) : base(id)
    {
        MedalBaseVo medalBaseVo = BaseData.MedalBaseMap[id];
        this.labRecommend = string.Format("推荐佩戴：{0}", recommendNum);
        this.attrList.Clear();
        // Attribute indices 1 through 11 are probed in order, and values of zero or below are
        // skipped. The list therefore holds only positive attributes, in index order.
        for (int i = 1; i <= 11; i++)
        {
            float value = Proxy.medalProxy.getMedalAttrValue(medalBaseVo, i);
            if (value <= 0)
            {
                continue;
            }
            this.attrList.Add(new MedalAttrItemVo(i, value));
        }
    }
}
public class MedalRecommendItem : BaseMedalItem
{
    public UILabel labRecommend;
    public DataGroup attrGrid;

    private MedalRecommendItemVo vo;

    public MedalRecommendItem()
    {
    }

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "attrGrid", "labRecommend" }, string.Empty);
        // The sub-grid starts with no list; updateData supplies one each time through flushData.
        this.attrGrid.init(null, typeof(MedalAttrItem));
		UIEventListener.Get(base.gameObject).onClick = this.onClickItem;
    }
	protected virtual void onClickItem(GameObject go)
	{
		Proxy.medalShopTipProxy.show(vo.id);
	}
	public override void updateData(object data)
	{
		base.updateData(data);
        this.init();
		vo = data as MedalRecommendItemVo;
		if (this.vo == null)
		{
			base.gameObject.SetActive(false);
			return;
		}
        base.gameObject.SetActive(true);
        this.labName.text = vo.labName;
        this.labRecommend.text = vo.labRecommend;
        this.attrGrid.flushData(vo.attrList);
	}
}
