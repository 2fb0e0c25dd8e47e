/*
 * Announcement popup that binds its buttons and label once, then fills the label from the proxy's
 * cached commonGxGet. It refills the label on show and whenever the proxy redraws it. Both buttons
 * only hide the popup. When text exists, the label's collider is resized to the new text height
 * and the scroll view is reset.
 */
using UnityEngine;
using protocol;

public class GxTipView : UIBaseView
{
    public GameObject btnGet;
    public GameObject btnClose;

    public UILabel contentLabel;
    public UIScrollView contentItem;

    private bool isInit;
    private BoxCollider contentBoxCollider;

    private void init()
    {
        // Guard so that repeated calls don't rebind the fields or add more click handlers.
        if (isInit)
        {
            return;
        }
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] {        
        "btnGet", "btnClose", "contentLabel", "contentItem"
        }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[] { "contentLabel" },"contentItem");
        this.contentBoxCollider = this.contentLabel.GetComponent<BoxCollider>();

        UIEventListener.Get(this.btnClose).onClick = this.onClickBack;
        UIEventListener.Get(this.btnGet).onClick = this.onClickBack;
    }
    public GxTipView()
    {
    }
    private void onClickBack(GameObject go)
    {
        Proxy.gxTipProxy.hide();
    }
    void Awake()
    {
        this.init();
    }

    public override void show()
    {
        base.show();
        this.gameObject.SetActive(true);
        redrawInit();
    }

    public void redrawInit()
    {
        if (Proxy.gxTipProxy.commonGxGet == null)
        {
            this.contentLabel.text = "暂时没有公告哦" ;
        }
        else
        {
            this.contentLabel.text = Proxy.gxTipProxy.commonGxGet.text;
            Debug.Log(contentLabel.localSize);
            // x = 352.5 is half of the 705 width and y is minus half the height, so the box runs
            // from the label's top edge down; e.g. a height of 300 gives a centre y of -150.
            this.contentBoxCollider.center = new Vector3(352.5f, -this.contentLabel.localSize.y / 2f, 0);
            this.contentBoxCollider.size = new Vector3(705, this.contentLabel.localSize.y, 1);
            this.contentItem.ResetPosition();

        }
          
    }
}
