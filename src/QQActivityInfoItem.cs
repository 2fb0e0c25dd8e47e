/*
 * Renders one tab button in a tab list. updateData binds a QQActivityInfoItemVo and hides the item
 * when the data is not that type. Otherwise it shows the tab name and a red dot, and uses a
 * highlight colour and sprite when the tab's Type matches Proxy.qqBlueProxy.selectedId. A click
 * stores that Type as the selected id and asks the proxy to redraw the view.
 */
using UnityEngine;

public class QQActivityInfoItem : BaseItemRender
{
    public UISprite bg;
    public UISprite icon;
    public UISprite redTip;

    public UILabel Label;

    public QQActivityInfoItemVo vo;

    private bool isInit;

    protected virtual void init()
    {
        if (this.isInit == true)
            return;
        this.isInit = true;
        // Runs once per instance, called lazily from updateData, to bind the children named bg,
        // icon, Label and redTip and to hook this object's click.
        Utils.setUiItemWithSameName(this, new string[4] {"bg", "icon", "Label", "redTip"}, string.Empty);
        UIEventListener.Get(this.gameObject).onClick = this.onClick;
    }

    private void onClick(GameObject go)
    {
        Proxy.qqBlueProxy.selectedId = (int) this.vo.commonQqAwardTab.Type;
        Proxy.qqBlueProxy.redrawTheQQActivityView();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.vo = data as QQActivityInfoItemVo;
        if (this.vo == null)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
            this.Label.text = this.vo.commonQqAwardTab.Name;
            // The selected tab gets gold text and the btnLight sprite, and the others get blue
            // text and btnDark.
            this.Label.color = (int) this.vo.commonQqAwardTab.Type == Proxy.qqBlueProxy.selectedId
                ? Utils.hexToColor("ab6900")
                : Utils.hexToColor("0053b1");
            this.icon.spriteName = string.Format("activity_{0}", 0);
            this.bg.spriteName = (int) this.vo.commonQqAwardTab.Type == Proxy.qqBlueProxy.selectedId
                ? "btnLight"
                : "btnDark";
            this.redTip.gameObject.SetActive(this.vo.commonQqAwardTab.redPoint);
        }
    }
}
