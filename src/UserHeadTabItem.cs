/*
 * Tab button that hides itself for data of another type. When clicked, it passes its tab to the
 * head panel's selectTab, which ignores the tab already selected.
 */
using UnityEngine;

public class UserHeadTabItem : BaseTabItem {
    private UserHeadTabItemVo userHeadTabItemVo;
    
    protected override void onClickItem(GameObject go) {
        View.userView.userDataPanel.userHeadPanel.selectTab(userHeadTabItemVo.userHeadTabEnum);
    }

    public override void updateData(object data) {
        base.updateData(data);

        userHeadTabItemVo = data as UserHeadTabItemVo;
        if (userHeadTabItemVo == null) {
            gameObject.SetActive(false);
            return;
        }

        gameObject.SetActive(true);
    }
}
