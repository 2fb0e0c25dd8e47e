/*
 * Listens for MSG.FCMSet responses and stores response.cm in Model.cm. It then clears isSend so
 * that ProjectTipView may submit again. When Model.isShowTheCmPanel returns false, it shows a
 * success tip, hides the view and redraws the index scene.
 */
using protocol;
using UnityEngine;

public class ProjectTipProxy : UIProxy<ProjectTipView>
{
    public bool isSend = false;

    protected override void init()
    {
        base.init();
        MsgManager.Instance.addEventListener(MSG.FCMSet, new VelvitroEvent(onFCMSet));
    }

    public void onFCMSet(GameEventArgs e)
    {
        FCMSetResponse response = (e.data as Message).response.fCMSetResponse;
        Model.cm = response.cm;

        isSend = false;
        if (Model.isShowTheCmPanel() == false)
        {
            Proxy.textTipProxy.addText("登记防沉迷信息成功！");

            this.hide();
            View.indexSceneView.redraw();
        }
    }
}
