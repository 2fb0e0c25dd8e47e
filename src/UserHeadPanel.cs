/*
 * Portrait picker with three tabs. Each redraw rebuilds the tab list and then the portrait list
 * for the tab in Proxy.userProxy.selectedHeadTab, and pushes both lists to their DataGroups. The
 * selection is kept in Proxy.userProxy.selectedHead, where -1 means none. show and tab changes
 * reset it, items set it through selectHead, and the confirm button sends a HeadImageChangeRqst
 * for it. show hides the buy popup, and hide closes the shared description tooltip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class UserHeadPanel : MonoBehaviour {
    public UserHeadBuyPanel userHeadBuyPanel;
    public GameObject btnSure;
    public GameObject btnClose;
    public DataGroup tabGrid;
    public DataGroup headGrid;
    public List<UserHeadTabItemVo> tabList = new List<UserHeadTabItemVo>();
    public List<UserHeadItemVo> headList = new List<UserHeadItemVo>();
    public UIScrollView headItems;

    private bool isInit = false;
    /// <summary>
    /// Set after the first HEAD_IMAGE item count request, so later openings of the panel do not
    /// send it again.
    /// </summary>
    private bool hasRqstItem = false;

    /// <summary>
    /// Tab rows are built from this dictionary's entries, one row per tab.
    /// </summary>
    Dictionary<UserHeadTabEnum, string> tabNames = new Dictionary<UserHeadTabEnum, string> {
        {UserHeadTabEnum.normal, "普通"}, {UserHeadTabEnum.hero, "英雄"}, {UserHeadTabEnum.skin, "皮肤"}
    };

    private void init() {
        if (isInit) {
            return;
        }
        isInit = true;

        Utils.addUIItemComponent(this, new string[] { "userHeadBuyPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "headGrid" }, "headItems");
        Utils.setUiItemWithSameName(this, new string[] { "tabGrid", "btnSure", "btnClose", "headItems" });
        
        tabGrid.init(tabList, typeof(UserHeadTabItem));
        headGrid.init(headList, typeof(UserHeadItem));

        UIEventListener.Get(btnSure).onClick = onClickSure;
        UIEventListener.Get(btnClose).onClick = onClickClose;
    }

    private void onClickSure(GameObject go) {
        long headImage = Proxy.userProxy.selectedHead;
        // -1 is the no-selection value set by show and selectTab. Choosing the portrait already
        // worn is also refused with a tip instead of a request.
        if (headImage == -1) {
            Proxy.textTipProxy.addText("请选择头像");
            return;
        }
        if (headImage == Model.userVo.commonUser.headImage) {
            Proxy.textTipProxy.addText("该头像已穿戴");
            return;
        }
        new HeadImageChangeRqst(headImage).send();
    }

    private void onClickClose(GameObject go) {
        hide();
    }
    
    void Awake() {
        init();
    }

    public void show() {
        init();
        gameObject.SetActive(true);

        userHeadBuyPanel.hide();
        if (!hasRqstItem) {
            new ItemNumListRqst(ITEM_TYPE.HEAD_IMAGE).send();
            hasRqstItem = true;
        }
        // Each opening starts with nothing selected, so confirming right away shows the
        // choose-a-portrait tip.
        Proxy.userProxy.selectedHead = -1;
        redraw();
    }

    public void hide() {
        gameObject.SetActive(false);
        View.userView.userDataPanel.userHeadDescPanel.hide();
    }

    public void selectTab(UserHeadTabEnum userHeadTabEnum) {
        // Clicking the current tab again keeps the selection. A real switch clears it before
        // rebuilding, since the old id may not be in the new list.
        if (Proxy.userProxy.selectedHeadTab == userHeadTabEnum) {
            return;
        }
        Proxy.userProxy.selectedHead = -1;
        Proxy.userProxy.selectedHeadTab = userHeadTabEnum;
        redraw();
    }

    public void selectHead(long head) {
        if (Proxy.userProxy.selectedHead == head) {
            return;
        }
        Proxy.userProxy.selectedHead = head;
        // Only the flags change, so the existing item list is refreshed in place instead of
        // rebuilt.
        foreach (UserHeadItemVo item in headList) {
            item.selected = item.headImage == head;
        }
        headGrid.flushData();
    }
    
    public void redraw() {
        redrawTabGrid();
        redrawHeadGrid();
    }

    private void redrawTabGrid() {
        tabList.Clear();
        foreach (var item in tabNames) {
            UserHeadTabEnum userHeadTabEnum = item.Key;
            string labName = item.Value;
            tabList.Add(new UserHeadTabItemVo(labName, userHeadTabEnum));
        }
        tabGrid.flushData();
    }

    private void redrawHeadGrid() {
        headList.Clear();
        // The normal tab lists the account portrait first and then every IconBaseMap id, while the
        // hero and skin tabs list the ids from heroProxy. Each item's state is computed as its
        // UserHeadItemVo is built.
        switch (Proxy.userProxy.selectedHeadTab) {
            case UserHeadTabEnum.normal:
                // The account portrait id is the channel user name when it parses as a long of
                // 10000 or more (below that the ids are heroes and icons), and 10000 otherwise. A
                // parse failure is swallowed and keeps 10000.
                long platformId = 10000;
                if (!string.IsNullOrEmpty(Model.serverChannelVo.userName)) {
                    try {
                        platformId = Math.Max(10000, long.Parse(Model.serverChannelVo.userName));
                    } catch (Exception) {}
                }
                headList.Add(new UserHeadItemVo(platformId));
                foreach (int iconId in BaseData.IconBaseMap.Keys) {
                    headList.Add(new UserHeadItemVo(iconId));
                }
                break;
            case UserHeadTabEnum.hero:
                List<int> heroList = Proxy.heroProxy.getHeroList(0);
                foreach (int heroId in heroList) {
                    headList.Add(new UserHeadItemVo(heroId));
                }
                break;
            case UserHeadTabEnum.skin:
                List<int> skinList = Proxy.heroProxy.getSkinList(0, 0, false);
                foreach (int skinId in skinList) {
                    headList.Add(new UserHeadItemVo(skinId));
                }
                break;
        }
        headGrid.flushData();
        // Returns the scroll view to its start position after the content changes.
        headItems.ResetPosition();
    }
}
