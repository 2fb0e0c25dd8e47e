/*
 * Positions and sizes the description tip from the values that DescTipProxy stored before calling
 * show.
 */
using UnityEngine;

public class DescTipView : UIBaseView
{
    public UISprite bg;
    public UILabel labDesc;
    GameObject bgJiantou;

    public DescTipView()
    {
    }


    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[]{
            "labDesc",
            "bg"}, string.Empty);
        bgJiantou = Utils.FindChildByType<GameObject>(transform, "bgJiantou");
    }


    public override void show()
    {
        base.show();
        redraw();
    }

    // flush data
    public void redraw()
    {
        // The world position is set first; the offset is then added in local space relative to it.
        transform.position = Proxy.descTipProxy.showPosition;
        transform.localPosition += Proxy.descTipProxy.showOffset;
        labDesc.text = Proxy.descTipProxy.showDesc;
        // The background grows with the text, for example a 40-pixel label gives a 62-pixel
        // background.
        bg.height = labDesc.height + 22;
        bgJiantou.SetActive(Proxy.descTipProxy.showJianTou);
    }

}
