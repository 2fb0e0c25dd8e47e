/*
 * Renders one list entry showing a level label and a nested grid of MedalAttrItem rows, filled
 * from a MedalAllItemVo; any other data hides the entry.
 */
using UnityEngine;
///精华勋章item
public class MedalAllItem : BaseItemRender
{
    public UILabel labLevel;
    public DataGroup attrGrid;
    private bool isInit = false;

    private void init()
    {
        // The flag makes the binding run once, whichever of Awake or updateData calls init first.
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "attrGrid", "labLevel" }, string.Empty);
        attrGrid.init(null, typeof(MedalAttrItem));
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();
        MedalAllItemVo vo = data as MedalAllItemVo;
        if (vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        labLevel.text = vo.labLevel;
        attrGrid.flushData(vo.attrList);
    }
}
