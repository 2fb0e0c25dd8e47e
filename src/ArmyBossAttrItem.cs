/*
 * Extends the shared attribute row with a flag that decides whether its value label and arrow are
 * visible. The item applies the base rendering first, then reads the flag from ArmyBossAttrItemVo;
 * data of any other type hides the whole row.
 */
using UnityEngine;

public class ArmyBossAttrItemVo : BaseAttrItemVo
{
    public bool showValue;

    public ArmyBossAttrItemVo(string labName, string labValue, string strNameColor, string strValueColor, bool showValue) : base(labName, labValue, strNameColor, strValueColor) {
        this.showValue = showValue;
    }
}

public class ArmyBossAttrItem : BaseAttrItem {

    public GameObject arrow;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] {
            "arrow"
        }, string.Empty);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        var vo = data as ArmyBossAttrItemVo;

        if (vo == null) {
            this.gameObject.SetActive(false);
            return;
        } else {
            this.gameObject.SetActive(true);
        }
        // The name label stays visible either way; only the arrow and the value label follow
        // showValue.
        arrow.SetActive(vo.showValue);
        labValue.gameObject.SetActive(vo.showValue);
    }
}
