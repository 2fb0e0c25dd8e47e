/*
 * Confirmation popup for buying a locked icon portrait: show stores the portrait id and fills the
 * prompt from that id's IconBaseMap entry. Confirming sends a HeadImageBuyRqst for the stored id
 * and then hides the popup, while closing only hides it.
 */
using UnityEngine;
using protocol;

public class UserHeadBuyPanel : MonoBehaviour {
    public UILabel labTip;
    public GameObject btnSure;
    public GameObject btnClose;
    
    private bool isInit = false;
    private long headImage;

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.setUiItemWithSameName(this, new string[] { "btnClose", "btnSure", "labTip" });

        UIEventListener.Get(btnClose).onClick = onClickClose;
        UIEventListener.Get(btnSure).onClick = onClickSure;
    }

    private void onClickClose(GameObject go) {
        hide();
    }

    private void onClickSure(GameObject go) {
        // Sends the id stored by the last show call, and the popup hides at once without waiting
        // for a reply.
        new HeadImageBuyRqst(headImage).send();
        hide();
    }
    
    void Awake() {
        init();
    }

    public void show(long headImage) {
        init();
        gameObject.SetActive(true);
        this.headImage = headImage;
        redraw();
    }

    public void hide() {
        gameObject.SetActive(false);
    }

    public void redraw() {
        IconBaseVo iconBaseVo = BaseData.IconBaseMap[(int)headImage];
        labTip.text = string.Format("是否{0}【{1}】头像", iconBaseVo.Des, iconBaseVo.Name);
    }
}
