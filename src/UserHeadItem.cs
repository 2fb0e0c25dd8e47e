/*
 * Grid cell for one portrait. updateData applies the item's state and selection mark, and hovering
 * shows a tooltip whose text depends on the id's range. Clicking a locked hero, skin or icon
 * portrait opens its unlock route; any other click asks the head panel to select the portrait.
 */
using UnityEngine;
using protocol;

public class UserHeadItem : BaseUserItem {
    public GameObject selected;

    private UIState uiState;
    private UserHeadItemVo userHeadItemVo;

    protected override void initItem() {
        base.initItem();

        uiState = GetComponent<UIState>();
        Utils.setUiItemWithSameName(this, new string[] { "selected" });

        UIEventListener.Get(gameObject).onClick = onClickItem;
        UIEventListener.Get(gameObject).onHover = onHoverItem;
    }

    private void onHoverItem(GameObject go, bool isHover) {
        if (isHover) {
            string strDesc = string.Empty;
            long headImage = userHeadItemVo.headImage;

            // Ids below 1000 come from SkinIdBaseMap, ids from 1000 to 9999 come from IconBaseMap,
            // and any higher id is the free account portrait. The tooltip is placed 80 units above
            // the item.
            if (headImage < 1000) {
                SkinIdBaseVo skinIdBaseVo = BaseData.SkinIdBaseMap[(int)headImage];
                strDesc = string.Format("[ff8143]{0}[-][ffd943]头像[-]\n[1aff5b]获得{1}{2}解锁[-]", skinIdBaseVo.Name, skinIdBaseVo.Quality == -1 ? "英雄" : "皮肤", skinIdBaseVo.Name);
            } else if (headImage < 10000) {
                IconBaseVo iconBaseVo = BaseData.IconBaseMap[(int)headImage];
                strDesc = string.Format("[ff8143]{0}[-][ffd943]头像[-]\n[1aff5b]{1}[-]", iconBaseVo.Name, iconBaseVo.Des);
            } else {
                strDesc = string.Format("[ff8143]账号[-][ffd943]头像[-]\n[1aff5b]免费[-]");
            }
            View.userView.userDataPanel.userHeadDescPanel.show(strDesc, transform.position, new Vector3(0, 80, 0));
        } else {
            View.userView.userDataPanel.userHeadDescPanel.hide();
        }
    }

    private void onClickItem(GameObject go) {
        long headImage = userHeadItemVo.headImage;

        if (headImage < 1000) {
            // A locked hero or skin portrait sets showHead and opens the hero info view for that
            // id instead of being selected.
            if (userHeadItemVo.currentState == UserHeadItemState.locked) {
                Proxy.userProxy.showHead = true;
                Proxy.heroInfoProxy.show((int)headImage);
                return;
            }
        } else if (headImage < 10000) {
            if (userHeadItemVo.currentState == UserHeadItemState.locked) {
                View.userView.userDataPanel.userHeadPanel.userHeadBuyPanel.show(headImage);
                return;
            }
        }
        
        // Unlocked or adorned portraits, and every account portrait of 10000 or more, fall through
        // to selection.
        View.userView.userDataPanel.userHeadPanel.selectHead(userHeadItemVo.headImage);
    }

    public override void updateData(object data) {
        base.updateData(data);
        init();
        userHeadItemVo = data as UserHeadItemVo;

        if (userHeadItemVo == null) {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);

        // The UIState name is the name of the enum value, such as locked or adorned.
        uiState.ChangeToState(userHeadItemVo.currentState.ToString());
        selected.SetActive(userHeadItemVo.selected);
    }
}
