/*
 * Shows a scrollable rules popup whose title and lines come from Proxy.introduceTipProxy. Awake
 * binds child widgets by name and wires the close button, and every show() redraws from the proxy.
 * redrawTip joins the lines with newlines, formats the first line with an unlock level and
 * optionally a rank name, then resizes the label's collider to the text height and resets the
 * scroll.
 */
using System.Text;
using UnityEngine;

public class IntroduceTipView : UIBaseView
{
    public UILabel labTip;
    public UILabel labTitle;
    public GameObject btnClose;
    public UIScrollView labScrollView;

    private BoxCollider contentBoxCollider;

    void Awake()
    {
        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "labScrollView" }, string.Empty);
        Utils.setUiItemWithSameName(this, new string[] { "labTitle" }, "title");
        Utils.setUiItemWithSameName(this, new string[] { "labTip" }, "labScrollView");
        contentBoxCollider = labTip.GetComponent<BoxCollider>();
        UIEventListener.Get(btnClose).onClick = this.onClickClose;
    }

    void onClickClose(GameObject go)
    {
        this.hide();
    }

    public override void show()
    {
        base.show();
        this.redraw();
    }

    public override void hide()
    {
        base.hide();
    }

    public void redraw()
    {
        this.redrawTitle();
        this.redrawTip();
    }

    /** 标题 */
    private void redrawTitle()
    {
        labTitle.text = Proxy.introduceTipProxy.getName();
    }

    /** 规则 */
    private void redrawTip()
    {
        string[] tips = Proxy.introduceTipProxy.getTips();
        // Returns before the collider resize, so it keeps its previous size.
        if (tips == null)
        {
            labTip.text = string.Empty;
            return;
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < tips.Length; i++)
        {
            string tip = tips[i];
            if (i == 0)
            {
                // 罗列军衔等级
                int index = Proxy.introduceTipProxy.index;
                OpenBaseVo vo = BaseData.OpenBaseMap.ContainsKey(index) ? BaseData.OpenBaseMap[index] : null;
                if (vo != null)
                {
                    // "{1}" selects the two-argument format with rank name; otherwise only Lv
                    // fills "{0}", e.g. "Opens at {0}" with Lv 10 gives "Opens at 10". A RankId
                    // missing from RankBaseMap throws.
                    if (tip.Contains("{1}"))
                    {
                        RankBaseVo rankVo = BaseData.RankBaseMap[vo.RankId];
                        tip = string.Format(tip, vo.Lv, rankVo.Name);
                    }
                    else
                    {
                        tip = string.Format(tip, vo.Lv);
                    }
                }
            }
            // Every line, including the last, ends with "\n".
            sb.Append(tip).Append("\n");
        }
        labTip.text = sb.ToString();
        // x 323 is half of the 646 width; y is minus half the label height, so a 400-high label
        // gives center y -200 and size 400.
        contentBoxCollider.center = new Vector3(323, -(labTip.localSize.y / 2), 0);
        contentBoxCollider.size = new Vector3(646, labTip.localSize.y, 1);
        labScrollView.ResetPosition();
    }
}
