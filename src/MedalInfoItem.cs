/*
 * Renders one medal row in the medal list and lets a click set that medal into the selected slot
 * of the selected page. updateData hides the row for data that is not a MedalInfoItemVo. Otherwise
 * it colors the name and count, fills the attribute sub-grid and toggles the selected background.
 */
using UnityEngine;
using protocol;

public class MedalInfoItem : BaseMedalItem
{
    public GameObject bgSelected;

    public DataGroup attrGrid;

    private MedalInfoItemVo medalInfoItemVo;

    protected override void initItem()
    {
        base.initItem();

        // attrGrid must be assigned here because attrGrid.init on the next line uses it.
        Utils.setUiItemWithSameName(this, new string[]{ "attrGrid", "bgSelected" }, string.Empty);

        attrGrid.init(null, typeof(MedalAttrItem));

        //添加点击监听事件
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        // Each guard below returns silently: when no page is selected, when the selected slot ID
        // is absent from MedalAdornBaseMap, or when the slot already holds this medal
        // (getAdornMedalID gives 0 for an empty slot).
        MedalPageVo medalPageVo = Model.medalVo.selectedPage;
        if (medalPageVo == null)
        {
            return;
        }

        int selectedAdornID = Model.medalVo.selectedAdornID;
        if (!BaseData.MedalAdornBaseMap.ContainsKey(selectedAdornID))
        {
            return;
        }

        //已镶嵌
        if (medalInfoItemVo.id == medalPageVo.getAdornMedalID(selectedAdornID))
        {
            return;
        }

        // The request is sent and the model is updated locally at once; MedalProxy.onMedalUp later
        // only merges the reply into the model and redraws nothing.
        new MedalUpRqst(selectedAdornID, medalPageVo.index, medalInfoItemVo.id).send();

        //更新镶嵌勋章
        Model.medalVo.updateAdornMedal(medalInfoItemVo.id);

        //播放镶嵌特效
        View.medalView.medalAdornPanel.showEffectAdorn(transform.position);
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        medalInfoItemVo = data as MedalInfoItemVo;
        if (medalInfoItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);

        labName.color = medalInfoItemVo.infoColor;
        labCount.color = medalInfoItemVo.infoColor;

        attrGrid.flushData(medalInfoItemVo.attrList);

        bgSelected.SetActive(medalInfoItemVo.selected);
    }
}
