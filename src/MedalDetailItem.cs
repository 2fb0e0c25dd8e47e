/*
 * Catalogue entry for one medal. The data object records how many the player owns, flags medals
 * owned zero times and lists each attribute with a positive value among ids 1 to 11. The renderer
 * shows the unowned background, fills a nested attribute grid and, when clicked, opens the medal
 * shop tip for the medal's id.
 */
using UnityEngine;
using System.Collections.Generic;
///详细勋章item
public class MedalDetailItemVo : BaseMedalItemVo
{
    public bool nothave;
    public List<MedalAttrItemVo> attrList = new List<MedalAttrItemVo>();
    
    public MedalDetailItemVo(MedalBaseVo medalBaseVo)
        :base(medalBaseVo)
    {
        int count = Model.medalVo.getMedalCount(medalBaseVo.Id);
        this.labCount = string.Format("拥有：{0}", count);
        this.nothave = count == 0;
        attrList.Clear();
        // Attribute ids run from 1 to 11 inclusive; zero or negative values are left out, so a
        // medal with only attributes 2 and 5 gets two rows.
        for (int i = 1; i <= 11; i++)
        {
            float value = Proxy.medalProxy.getMedalAttrValue(medalBaseVo, i);
            if (value <= 0)
            {
                continue;
            }
            attrList.Add(new MedalAttrItemVo(i, value));
        }
        
    }
}
public class MedalDetailItem : BaseMedalItem
{
    public GameObject bgNothave;
    public DataGroup attrGrid;
    private MedalDetailItemVo vo;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "attrGrid", "bgNothave" }, string.Empty);
        attrGrid.init(null, typeof(MedalAttrItem));
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    protected virtual void onClickItem(GameObject go)
    {
        Proxy.medalShopTipProxy.show(vo.id);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        vo = data as MedalDetailItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        bgNothave.SetActive(vo.nothave);
        attrGrid.flushData(vo.attrList);
    }
}
