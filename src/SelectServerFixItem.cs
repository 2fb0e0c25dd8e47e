/*
 * Extends the server list row with a tip text. The view-model carries the tip string next to the
 * inherited server fields. The item render reuses the base row's binding and drawing, then binds
 * and fills the extra tip label.
 */
using UnityEngine;
using protocol;

public class SelectServerFixItemVo : SelectServerItemVo
{
    public string labTip;
    public SelectServerFixItemVo(ServerCell serverCell, string labTip):base(serverCell)
    {
        this.labTip = labTip ;
    }
}

public class SelectServerFixItem : SelectServerItem
{
    public UILabel labTip;

    protected override void initItem()
    {
        base.initItem();
        Utils.setUiItemWithSameName(this, new string[] { "labTip" }, "");
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        // The base updateData has already run init, so the flag makes this call a no-op.
        init();

        SelectServerFixItemVo selectServerFixItemVo = data as SelectServerFixItemVo;
        if (selectServerFixItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labTip.text = selectServerFixItemVo.labTip;
    }
}
