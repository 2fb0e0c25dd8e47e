/*
 * A friends side panel for one of two hosting views. When the opening module is the index scene
 * proxy, tab state is read from and written to friendTip2Proxy; otherwise it uses friendTipProxy.
 * Choosing a tab rebuilds the tab strip and sends one request or event for that tab. The public
 * redraw methods refill the shared friend and army lists from Model.friendVo and refresh their
 * grids. Selecting the ID input starts a polling coroutine that re-sends the add-friend search
 * whenever the typed text changes. BattlePrepareFriendTabItem renders each tab and routes clicks
 * back to selectIndex, and FriendInfoVo holds one contact copied from a protocol CommonFriend.
 */
using protocol;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Panel component that owns the tab strip, the collapsible friend and army sections, and the
/// search box. All list data comes from Model.friendVo and the friend tip proxies.
/// </summary>
public class BattlePrepareFriendPanel : MonoBehaviour
{
    public GameObject btnArmy;
    public GameObject btnFriend;
    public GameObject notFriendShow;
    public GameObject btnSearch;

    public UIScrollView friendItems;
    public UITable friendTable;
    public DataGroup friendGrid;
    public DataGroup tabGrid;
    public DataGroup armyGrid;

    public UISprite friendTab;
    public UISprite armyTab;
    public UISprite bg;

    public UILabel friendNumLabel;
    public UILabel armyNumLabel;

    public UILabel lab;
    public UIInput inputID;
    public UILabel labelID;


    /// <summary>
    /// Guards init, because both Awake and show call it and the event hookups must not be added
    /// twice.
    /// </summary>
    bool isInit = false;
    /// <summary>
    /// These three list instances are handed to their grids in init. The redraw methods only Clear
    /// and refill them and never reassign them, so the grids keep the same list objects.
    /// </summary>
    public List<BattlePrepareFriendTabItemVo> tabList = new List<BattlePrepareFriendTabItemVo>();
    public List<BattlePrepareFriendItemVo> friendList = new List<BattlePrepareFriendItemVo>();
    public List<BattlePrepareFriendItemVo> armyList = new List<BattlePrepareFriendItemVo>();

    /// <summary>
    /// Expanded state of the friend and army sections, flipped by their header buttons. init sets
    /// both to true before first use.
    /// </summary>
    bool showFriend = false;
    bool showArmy = false;

    /// <summary>
    /// Chooses the addFriend request in redrawTabInfo: a search by the input text when true, the
    /// default add list when false. redrawFriendAdd and onClickReturn reset it.
    /// </summary>
    public bool isSearchList = false;
    public GameObject searchBtn;
    public GameObject returnBtn;

    void init()
    {
        if (isInit) return;
        isInit = true;
        // Each call passes the field names to fill and the child path to look under. Later lines
        // dereference these fields, such as tabGrid.init and the listener setup, so these calls
        // must run first.
        Utils.setUiItemWithSameName(this, new string[] { "friendGrid", "btnFriend", "armyGrid", "btnArmy", "btnSearch" }, "friendItems/friendTable");

        Utils.setUiItemWithSameName(this, new string[] { "bg" }, "friendItems/friendTable/btnFriend");

        Utils.setUiItemWithSameName(this, new string[] { "friendTable" }, "friendItems");

        Utils.setUiItemWithSameName(this, new string[] { "friendItems", "notFriendShow" }, string.Empty);

        Utils.setUiItemWithSameName(this, new string[] { "tabGrid" }, "tab");

        Utils.setUiItemWithSameName(this, new string[] { "friendTab", "friendNumLabel", "lab" }, "friendItems/friendTable/btnFriend");

        Utils.setUiItemWithSameName(this, new string[] { "armyTab", "armyNumLabel" }, "friendItems/friendTable/btnArmy");
        Utils.setUiItemWithSameName(this, new string[] { "searchBtn", "returnBtn" }, "FriendSearch");
        Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "FriendSearch");
        Utils.setUiItemWithSameName(this, new string[] { "labelID" }, "FriendSearch/inputID");

        // Binds each grid to its backing list and item renderer type. Friend and army rows share
        // the same renderer type.
        tabGrid.init(tabList, typeof(BattlePrepareFriendTabItem));

        friendGrid.init(friendList, typeof(BattlePrepareFriendItem));
        armyGrid.init(armyList, typeof(BattlePrepareFriendItem));

        // Both sections start expanded, and the header arrow sprites are set to match.
        showFriend = true;
        showFriendListTab(friendGrid.gameObject, friendTab, showFriend);
        showArmy = true;
        showFriendListTab(armyGrid.gameObject, armyTab, showArmy);

        // Pressing submit in the input runs a search immediately. Selecting the input itself
        // starts or stops the polling search through process_select_status.
        EventDelegate.Add(inputID.onSubmit, onClickApplyFriendTest);
        UIEventListener.Get(btnFriend).onClick = onClickFriend;
        UIEventListener.Get(searchBtn).onClick = onClickApplyFriend;
        UIEventListener.Get(returnBtn).onClick = onClickReturn;
        UIEventListener.Get(btnArmy).onClick = onClickArmy;
        UIEventListener.Get(inputID.gameObject).onSelect = process_select_status;
        // The return button stays hidden until the input is selected.
        returnBtn.SetActive(false);
    }

    /// <summary>
    /// Turning each object off and then on makes Unity run OnDisable and OnEnable on its components
    /// again, so they refresh from current state.
    /// </summary>
    public void ResetBtnFriend()
    {
        bg.gameObject.SetActive(false);
        bg.gameObject.SetActive(true);
        friendTab.gameObject.SetActive(false);
        friendTab.gameObject.SetActive(true);
    }

    /// <summary>
    /// 点击完返回清空搜索列表
    /// </summary>
    private void onClickReturn(GameObject go)
    {
        // The string form of StopCoroutine only stops coroutines started by name, which matches
        // the StartCoroutine("onSumbitSearch") call in process_select_status.
        base.StopCoroutine("onSumbitSearch");
        isSearchList = false;
        // The input is cleared and isSearchList turned off before redrawTab runs. As a result, the
        // addFriend tab now requests the default add list instead of a search.
        this.inputID.value = string.Empty;
        this.redrawTab();
        returnBtn.SetActive(false);
        searchBtn.SetActive(true);
    }

    // 输入框状态  true 可搜索  false 不可搜索
    private void process_select_status(GameObject go, bool status)
    {
        // True when the input gains selection and false when it loses it. Losing selection stops
        // polling but leaves the return and search buttons as they are.
        if (status == true)
        {
            UnityEngine.Debug.Log(status + "this status is true");
            returnBtn.SetActive(true);
            searchBtn.SetActive(false);
            base.StartCoroutine("onSumbitSearch");
        }
        else
        {
            UnityEngine.Debug.Log(status + "this status is false ");
            base.StopCoroutine("onSumbitSearch");
            isSearchList = false;
        }
    }
    /// <summary>
    /// Polls the input while it is selected. Every pass forces the addFriend tab and search mode
    /// on. If the text is empty or the same as the last searched value, the loop waits 2 seconds.
    /// Otherwise it stores the text and redraws, so the next pass sees them equal and waits.
    /// Example: typing "abc" sends one search for "abc", and no further search is sent until the
    /// text changes.
    /// </summary>
    IEnumerator onSumbitSearch()
    {
        string env = String.Empty;
        while (true)
        {
            isSearchList = true;
            if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
            {
                Proxy.friendTip2Proxy.selectedTabIndex = "addFriend";
            }
            else
            {
                Proxy.friendTipProxy.selectedTabIndex = "addFriend";
            }
            Debug.Log("____123____________________");
            if (env.Equals(inputID.value) || string.IsNullOrEmpty(inputID.value))
            {
                yield return new WaitForSeconds(2);
            }
            else
            {
                env = inputID.value;
                redrawTab();
            }
        }
    }

    /// <summary>
    /// Parameterless handler for inputID.onSubmit, because EventDelegate callbacks take no
    /// arguments. It does the same work as onClickApplyFriend.
    /// </summary>
    private void onClickApplyFriendTest()
    {
        isSearchList = true;
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            Proxy.friendTip2Proxy.selectedTabIndex = "addFriend";
        }
        else
        {
            Proxy.friendTipProxy.selectedTabIndex = "addFriend";
        }
        redrawTab();
    }
    /// <summary>
    /// Search button handler: switches to search mode on the addFriend tab and redraws, so
    /// redrawTabInfo sends FriendAddSearchRqst with the current input.
    /// </summary>
    private void onClickApplyFriend(GameObject go)
    {
        isSearchList = true;
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            Proxy.friendTip2Proxy.selectedTabIndex = "addFriend";
        }
        else
        {
            Proxy.friendTipProxy.selectedTabIndex = "addFriend";
        }
        redrawTab();
    }

    /// <summary>
    /// Collapses or expands the army section and refreshes it. redrawArmyList only repositions the
    /// table when the section is collapsed.
    /// </summary>
    private void onClickArmy(GameObject go)
    {
        showArmy = !showArmy;
        showFriendListTab(armyGrid.gameObject, armyTab, showArmy);
        redrawArmyList();
    }

    private void onClickFriend(GameObject go)
    {
        showFriend = !showFriend;
        showFriendListTab(friendGrid.gameObject, friendTab, showFriend);
        redrawFriendList();
    }

    /// <summary>
    /// The arrow sprite is "tab_bottom" when expanded and "tab_right" when collapsed.
    /// MakePixelPerfect resizes the sprite to the new image's native size.
    /// </summary>
    private void showFriendListTab(GameObject goGrid, UISprite tab, bool isShow)
    {
        goGrid.SetActive(isShow);
        tab.spriteName = isShow ? "tab_bottom" : "tab_right";
        tab.MakePixelPerfect();
    }

    private void Awake()
    {
        this.init();
    }

    /// <summary>
    /// init is safe to call again here. Each host opens on a different default tab: friendMessage
    /// for the index scene and recentFriend otherwise.
    /// </summary>
    public void show()
    {
        this.init();
        this.gameObject.SetActive(true);
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            Proxy.friendTip2Proxy.selectedTabIndex = "friendMessage";
        }
        else
        {
            Proxy.friendTipProxy.selectedTabIndex = "recentFriend";
        }
        redrawTab();
    }

    public void hide()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns early when the tab is already selected, so clicking the current tab sends no
    /// duplicate request.
    /// </summary>
    public void selectIndex(string index)
    {
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            if (Proxy.friendTip2Proxy.selectedTabIndex == index)
            {
                return;
            }
            Proxy.friendTip2Proxy.selectedTabIndex = index;
            this.redrawTab();
        }
        else
        {
            if (Proxy.friendTipProxy.selectedTabIndex == index)
            {
                return;
            }
            Proxy.friendTipProxy.selectedTabIndex = index;
            this.redrawTab();
        }
    }

    /// <summary>
    /// The tab grid is rebuilt first so the selected tab is highlighted, then the tab's content
    /// request goes out.
    /// </summary>
    private void redrawTab()
    {
        redrawTabGrid();
        redrawTabInfo();
    }

    /// <summary>
    /// Builds one tab VO per name. The index scene host gets six tabs including relationship; the
    /// other host gets five. Each VO reads the selected tab while it is being constructed, so
    /// selectedTabIndex must already be set before this runs.
    /// </summary>
    private void redrawTabGrid()
    {
        this.tabList.Clear();
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            List<string> fti2 = new List<string> { "friendMessage", "friendList", "addFriend", "addedFriend", "banFriend", "relationship" };
            for (int i = 0; i <= fti2.Count - 1; i++)
            {
                this.tabList.Add(new BattlePrepareFriendTabItemVo(fti2[i]));
            }
        }
        else
        {
            List<string> fti = new List<string> { "recentFriend", "friendList", "addFriend", "addedFriend", "banFriend" };
            for (int i = 0; i <= fti.Count - 1; i++)
            {
                this.tabList.Add(new BattlePrepareFriendTabItemVo(fti[i]));
            }
        }
        tabGrid.flushData();
    }

    /// <summary>
    /// Clears the army list, hides the three header buttons and shows notFriendShow, then
    /// re-enables parts for the current tab and fires that tab's request. Replies are expected to
    /// arrive later through the public redraw methods.
    /// </summary>
    private void redrawTabInfo()
    {
        this.armyList.Clear();
        this.armyGrid.flushData();
        this.btnArmy.SetActive(false);
        this.btnFriend.SetActive(false);
        this.btnSearch.SetActive(false);
        this.notFriendShow.SetActive(true);
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            // On friendList and banFriend, friendGrid visibility follows showFriend; on every
            // other tab it is always shown. armyGrid is hidden only on friendList while the army
            // section is collapsed. Example: friendList with showArmy false shows btnArmy but
            // hides armyGrid.
            bool flag = Proxy.friendTip2Proxy.selectedTabIndex == "friendList";
            bool flag2 = Proxy.friendTip2Proxy.selectedTabIndex == "banFriend";
            this.btnArmy.SetActive(flag);
            this.btnFriend.SetActive(flag || flag2);
            this.friendGrid.gameObject.SetActive((!flag && !flag2) || showFriend);
            this.armyGrid.gameObject.SetActive(!flag || showArmy);
            switch (Proxy.friendTip2Proxy.selectedTabIndex)
            {
                case "recentFriend":
                    new BaseRqst(MSG.RecentContactList).send();
                    break;
                case "friendMessage":
                    new BaseRqst(MSG.ChatPrivateRecentList).send();
                    break;
                case "friendList":
                    new BaseRqst(MSG.FriendList).send();
                    new BaseRqst(MSG.ArmyUserOnlineList).send();
                    break;
                case "addFriend":
                    if (isSearchList == true)
                    {
                        new FriendAddSearchRqst(this.inputID.value).send();
                    }
                    else
                    {
                        new BaseRqst(MSG.FriendAddList).send();
                    }
                    break;
                case "addedFriend":
                    new BaseRqst(MSG.FriendApplyList).send();
                    break;
                case "banFriend":
                    // The block list is loaded through a local GetBlackList event rather than a
                    // network request.
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.GetBlackList, null));
                    break;
                case "relationship":
                    new BaseRqst(MSG.FriendRelationList).send();
                    break;
                default:
                    break;

            }
        }
        else
        {
            // Same visibility rules and tab switch as the index scene branch, but reading
            // friendTipProxy.
            bool friendList = Proxy.friendTipProxy.selectedTabIndex == "friendList";
            bool banList = Proxy.friendTipProxy.selectedTabIndex == "banFriend";
            this.btnArmy.SetActive(friendList);
            this.btnFriend.SetActive(friendList || banList);
            this.friendGrid.gameObject.SetActive((!friendList && !banList) || showFriend);
            this.armyGrid.gameObject.SetActive(!friendList || showArmy);
            switch (Proxy.friendTipProxy.selectedTabIndex)
            {
                case "recentFriend":
                    new BaseRqst(MSG.RecentContactList).send();
                    break;
                case "friendMessage":
                    new BaseRqst(MSG.ChatPrivateRecentList).send();
                    break;
                case "friendList":
                    new BaseRqst(MSG.FriendList).send();
                    new BaseRqst(MSG.ArmyUserOnlineList).send();
                    break;
                case "addFriend":
                    if (isSearchList == true)
                    {
                        new FriendAddSearchRqst(this.inputID.value).send();
                    }
                    else
                    {
                        new BaseRqst(MSG.FriendAddList).send();
                    }
                    break;
                case "addedFriend":
                    new BaseRqst(MSG.FriendApplyList).send();
                    break;
                case "banFriend":
                    Model.eventManager.dispatchEvent(new GameEventArgs(BaseEvent.GetBlackList, null));
                    break;
                case "relationship":
                    new BaseRqst(MSG.FriendRelationList).send();
                    break;
                default:
                    break;

            }
        }


    }

    /// <summary>
    /// Refills the friend list with the friend matching uid placed first, followed by the rest in
    /// model order. Example: friendInfos [A, B, C] with uid of B gives [B, A, C]. A null or
    /// unmatched uid keeps the model order. Does nothing while the panel is inactive or the friend
    /// section is collapsed.
    /// </summary>
    public void redrawFriendListByUid(string uid)
    {
        if (this.gameObject.activeInHierarchy == false)
        {
            return;
        }
        if (this.showFriend == false)
        {
            return;
        }
        this.friendList.Clear();
        if (uid != null && Model.friendVo.friendInfos.Find((FriendInfoVo x) => { return x.uid == uid; }) != null)
        {
            this.friendList.Add(new BattlePrepareFriendItemVo(Model.friendVo.friendInfos.Find((FriendInfoVo x) => { return x.uid == uid; }), false));
            for (int i = 0; i < Model.friendVo.friendInfos.Count; i++)
            {
                if (Model.friendVo.friendInfos[i].uid == uid)
                {
                    continue;
                }
                this.friendList.Add(new BattlePrepareFriendItemVo(Model.friendVo.friendInfos[i], false));
            }
        }
        else
        {
            for (int i = 0; i < Model.friendVo.friendInfos.Count; i++)
            {
                this.friendList.Add(new BattlePrepareFriendItemVo(Model.friendVo.friendInfos[i], false));
            }
        }

        // Label shows online over total, where online is the total minus offline entries. Example:
        // 5 friends with 2 offline gives "3/5".
        this.friendNumLabel.text = (this.friendList.Count - this.friendList.FindAll((BattlePrepareFriendItemVo item) => { return item.currentState == BattlePrepareFriendItemState.offline; }).Count) + "/" + this.friendList.Count.ToString();
        this.friendGrid.flushData();
        this.friendTable.Reposition();
        this.friendItems.ResetPosition();
        // The header x position depends on the host: 45 for the index scene and 27 otherwise,
        // keeping y and z.
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            this.btnFriend.transform.localPosition = new Vector3(45, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
        }
        else
        {
            this.btnFriend.transform.localPosition = new Vector3(27, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
        }

        resetGameObject();
    }

    /// <summary>
    /// Rebuilds the friend list for the current tab. On the relationship tab, friends with intimacy
    /// below 100 are skipped; example: intimacy 99 is left out and 100 is kept. When the section is
    /// collapsed, the list, count label, header position and title are still updated, but the grid
    /// is not flushed.
    /// </summary>
    public void redrawFriendList()
    {
        if (this.gameObject.activeInHierarchy == false)
        {
            return;
        }
        string selectIndex = Proxy.friendTipProxy.selectedTabIndex;
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            selectIndex = Proxy.friendTip2Proxy.selectedTabIndex;
        }
        if (this.showFriend == false)
        {
            this.friendTable.Reposition();
            this.friendItems.ResetPosition();

            ResetBtnFriend();

            if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
            {
                this.btnFriend.transform.localPosition = new Vector3(45, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
                // The header title switches to the block-list text on the banFriend tab and the
                // friend-list text on all other tabs.
                lab.text = Proxy.friendTip2Proxy.selectedTabIndex == "banFriend" ? "屏蔽列表" : "好友列表";
            }
            else
            {
                this.btnFriend.transform.localPosition = new Vector3(27, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
                lab.text = Proxy.friendTipProxy.selectedTabIndex == "banFriend" ? "屏蔽列表" : "好友列表";

            }
            this.friendList.Clear();

            for (int i = 0; i < Model.friendVo.friendInfos.Count; i++)
            {
                FriendInfoVo item = Model.friendVo.friendInfos[i];
                if (selectIndex == "relationship" && item.intimacy < 100)
                {
                    continue;
                }
                this.friendList.Add(new BattlePrepareFriendItemVo(item, false));
            }
            this.friendNumLabel.text = (this.friendList.Count - this.friendList.FindAll((BattlePrepareFriendItemVo item) => { return item.online_Statue == ONLINE_STATUS.OFFLINE; }).Count) + "/" + this.friendList.Count.ToString();
            
            return;
        }
        this.friendList.Clear();
        for (int i = 0; i < Model.friendVo.friendInfos.Count; i++)
        {
            FriendInfoVo item = Model.friendVo.friendInfos[i];
            if (selectIndex == "relationship" && item.intimacy < 100)
            {
                continue;
            }
            this.friendList.Add(new BattlePrepareFriendItemVo(item, false));
        }

        this.friendNumLabel.text = (this.friendList.Count - this.friendList.FindAll((BattlePrepareFriendItemVo item) => { return item.online_Statue == ONLINE_STATUS.OFFLINE; }).Count) + "/" + this.friendList.Count.ToString();
        
        this.friendGrid.flushData();
        this.friendTable.Reposition();
        this.friendItems.ResetPosition();
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            this.btnFriend.transform.localPosition = new Vector3(45, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
            lab.text = Proxy.friendTip2Proxy.selectedTabIndex == "banFriend" ? "屏蔽列表" : "好友列表";
        }
        else
        {
            this.btnFriend.transform.localPosition = new Vector3(27, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
            lab.text = Proxy.friendTipProxy.selectedTabIndex == "banFriend" ? "屏蔽列表" : "好友列表";
        }
        ResetBtnFriend();
    }

    /// <summary>
    /// Toggling btnArmy off and on re-runs its OnDisable and OnEnable. When collapsed, only the
    /// table layout and scroll position are reset and the list is left unchanged.
    /// </summary>
    public void redrawArmyList()
    {
        if (this.gameObject.activeInHierarchy == false)
        {
            return;
        }
        this.btnArmy.SetActive(false);
        this.btnArmy.SetActive(true);
        if (this.showArmy == false)
        {
            this.friendTable.Reposition();
            this.friendItems.ResetPosition();
            return;
        }
        this.armyList.Clear();
        for (int i = 0; i < Model.friendVo.armyInfos.Count; i++)
        {
            // Army entries are built from armyInfos with the flag set to true, while friend
            // entries pass false.
            this.armyList.Add(new BattlePrepareFriendItemVo(Model.friendVo.armyInfos[i], true));
        }
        this.armyNumLabel.text = (this.armyList.Count - this.armyList.FindAll((BattlePrepareFriendItemVo item) => { return item.online_Statue == ONLINE_STATUS.OFFLINE; }).Count) + "/" + this.armyList.Count.ToString();
        this.armyGrid.flushData();
        this.friendTable.Reposition();
        this.friendItems.ResetPosition();
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            this.btnArmy.transform.localPosition = new Vector3(45, btnArmy.transform.localPosition.y, btnArmy.transform.localPosition.z);
        }
        else
        {
            this.btnArmy.transform.localPosition = new Vector3(27, btnArmy.transform.localPosition.y, btnArmy.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Refills the full friend list with no relationship filter. Unlike the other friend redraws,
    /// it does not call friendItems.ResetPosition, so the scroll view is not moved back to its
    /// start.
    /// </summary>
    public void redrawDeleteFriendList()
    {
        if (this.gameObject.activeInHierarchy == false)
        {
            return;
        }
        if (this.showFriend == false)
        {
            return;
        }
        this.friendList.Clear();
        for (int i = 0; i < Model.friendVo.friendInfos.Count; i++)
        {
            this.friendList.Add(new BattlePrepareFriendItemVo(Model.friendVo.friendInfos[i], false));
        }
        this.friendNumLabel.text = (this.friendList.Count - this.friendList.FindAll((BattlePrepareFriendItemVo item) => { return item.online_Statue == ONLINE_STATUS.OFFLINE; }).Count) + "/" + this.friendList.Count.ToString();
        this.friendGrid.flushData();
        this.friendTable.Reposition();
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            this.btnFriend.transform.localPosition = new Vector3(45, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
        }
        else
        {
            this.btnFriend.transform.localPosition = new Vector3(27, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
        }
        resetGameObject();
    }

    // 搜索好友返回
    public void redrawFriendAdd()
    {
        if (this.gameObject.activeInHierarchy == false)
        {
            return;
        }
        // btnSearch is shown only for a search reply, and it is not hidden again here. The list is
        // filled from friendInfos.
        if (isSearchList == true)
        {
            btnSearch.SetActive(true);
        }
        this.friendList.Clear();
        for (int i = 0; i < Model.friendVo.friendInfos.Count; i++)
        {
            this.friendList.Add(new BattlePrepareFriendItemVo(Model.friendVo.friendInfos[i], false));
        }
        this.friendGrid.flushData();
        this.friendTable.Reposition();
        this.friendItems.ResetPosition();
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            // btnSearch takes btnFriend's y and z, with the x used by the current host.
            btnSearch.transform.localPosition = new Vector3(45, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
        }
        else
        {
            btnSearch.transform.localPosition = new Vector3(27, btnFriend.transform.localPosition.y, btnFriend.transform.localPosition.z);
        }
        // Leaving search mode means a later addFriend redraw requests the default add list, unless
        // polling sets the flag again.
        isSearchList = false;
        resetGameObject();
    }

    /// <summary>
    /// Toggling friendGrid off and on re-runs OnDisable and OnEnable on it and its active children,
    /// including each tab or row renderer's listener hookup.
    /// </summary>
    public void resetGameObject()
    {
        this.friendGrid.gameObject.SetActive(false);
        this.friendGrid.gameObject.SetActive(true);
    }
}

/// <summary>
/// Display data for one tab, computed once from the proxy of the current host at construction time.
/// </summary>
public class BattlePrepareFriendTabItemVo
{
    public string bg;
    public string tabName;
    public bool red;
    public bool selected;
    public BattlePrepareFriendTabItemVo(string tabName)
    {
        this.tabName = tabName;
        // The red flag is taken from the proxy only for friendMessage and friendList; every other
        // tab keeps the default false.
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            this.selected = tabName == Proxy.friendTip2Proxy.selectedTabIndex;
            if (this.tabName == "friendMessage")
            {
                this.red = Proxy.friendTip2Proxy.friendMessageRebTip;
            }
            else if (this.tabName == "friendList")
            {
                this.red = Proxy.friendTip2Proxy.FriendListRebTip;
            }
        }
        else
        {
            this.selected = tabName == Proxy.friendTipProxy.selectedTabIndex;
            if (this.tabName == "friendMessage")
            {
                this.red = Proxy.friendTipProxy.friendMessageRebTip;
            }
            else if (this.tabName == "friendList")
            {
                this.red = Proxy.friendTipProxy.FriendListRebTip;
            }
        }

        // Selected tabs use the tab name as the sprite name, and unselected ones add "_black".
        // Example: an unselected "friendList" uses "friendList_black".
        this.bg = this.selected ? tabName : string.Format("{0}_black", tabName);
    }
}
/// <summary>
/// Renders one tab: sets its sprite, red dot and selected marker, and routes clicks back to the
/// panel of the view matching the current host.
/// </summary>
public class BattlePrepareFriendTabItem : BaseItemRender
{
    public UISprite bg;
    public GameObject red;
    public GameObject selected;
    bool isInit = false;

    BattlePrepareFriendTabItemVo vo;

    bool isAddListenter;


    void init()
    {
        if (isInit) return;
        isInit = true;
        Utils.setUiItemWithSameName(this, new string[] { "bg", "red", "selected" }, string.Empty);
        UIEventListener.Get(this.gameObject).onClick = this.onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        if (BaseUIProxy.currentOpeningModule == Proxy.indexSceneProxy)
        {
            View.friendTip2View.battlePrepareFriendPanel.selectIndex(this.vo.tabName);
        }
        else
        {
            View.friendTipView.battlePrepareFriendPanel.selectIndex(this.vo.tabName);
        }
    }

    private void Awake()
    {
        this.init();
    }

    /// <summary>
    /// Listeners are added on enable and removed on disable, so only active tab items react to
    /// red-dot events.
    /// </summary>
    private void OnEnable()
    {
        Model.eventManager.addEventListener(BaseEvent.FriendMessageRebTip, onRebChange);
        Model.eventManager.addEventListener(BaseEvent.FriendListRebTip, onRebFriendChange);
    }
    private void OnDisable()
    {
        Model.eventManager.removeEventListener(BaseEvent.FriendMessageRebTip, onRebChange);
        Model.eventManager.removeEventListener(BaseEvent.FriendListRebTip, onRebFriendChange);

    }

    /// <summary>
    /// Only the friendList tab reacts. Its dot is shown when any new chat comes from someone in the
    /// friends list.
    /// </summary>
    private void onRebFriendChange(GameEventArgs e)
    {
        if (this.vo.tabName != "friendList")
        {
            return;
        }
        bool isshow = findFriendInChat();
        this.red.SetActive(isshow);

    }

    // 查找新聊天列表中是否有人是好友
    private bool findFriendInChat()
    {
        foreach (string chatUid in Proxy.chatProxy.newChatList)
        {
            if (Model.friendVo.JustForFriendsList.Find(x => x.uid.Equals(chatUid)) != null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only the friendMessage tab reacts to this event.
    /// </summary>
    private void onRebChange(GameEventArgs e)
    {
        if (this.vo.tabName != "friendMessage")
        {
            return;
        }

        bool isshow = findtheNewChatlistNull();
        this.red.SetActive(isshow);

    }

    // 判断最新聊天小红点
    private bool findtheNewChatlistNull()
    {
        if (Proxy.chatProxy.newChatList.Count == 0)
        {
            return false;
        }
        if (Proxy.chatProxy.newChatList.Count == 1 && Proxy.chatProxy.newChatList[0] == Model.userVo.uid)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Null or wrong-typed data hides the item. The game object is renamed to the tab name, and the
    /// sprite is forced to 30 by 30 after its image changes.
    /// </summary>
    public override void updateData(object data)
    {
        base.updateData(data);
        this.init();
        this.vo = data as BattlePrepareFriendTabItemVo;
        if (this.vo == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        this.name = this.vo.tabName;
        this.bg.spriteName = this.vo.bg;
        this.bg.width = 30;
        this.bg.height = 30;
        // 3个红点的开启逻辑
        if (this.vo.tabName == "addedFriend")
        {
            RedTipManager.setView(NOTICE_KEY.FRIEND_APPLY, this.red);
        }
        else if (this.vo.tabName == "recentFriend" || this.vo.tabName == "addFriend")
        {
            this.red.SetActive(false);
        }
        else if (this.vo.tabName == "relationship")
        {
            RedTipManager.setView(NOTICE_KEY.RELATION_APPLY, this.red);
        }
        else
        {
            this.red.SetActive(this.vo.red);
        }
        this.selected.SetActive(this.vo.selected);
    }
}
/// <summary>
/// One contact, filled from a protocol CommonFriend plus flags supplied by the caller. Relationship
/// fields can later be refreshed with update.
/// </summary>
public class FriendInfoVo
{

    public string uid;

    public string name;

    public long headImage;

    public ONLINE_STATUS onlineState;

    public bool hasMessage;

    public bool isFriend;

    public bool isAdd;

    public bool isAdded;

    public int degreeOfFavor;

    public int militaryRank;

    public int headBoxId;

    public int vipLevel;

    public long timeSpan;


    public BLUE_VIP_TYPE blueVipType;

    public int blueVipLevel;

    public bool isBlueYearVip;

    // 最高军衔
    public int maxRandId;

    // 是否免打扰
    public bool isDND;

    // 亲密度
    public int intimacy;

    // 赠送未回
    public bool isSendCoin;

    // 自己的亲密度状态
    public int relationship;

    // 对方的亲密度状态
    public int relationshipRequest;

    // 亲密度删除时间
    public long relationshipDelUnix;

    /// <summary>
    /// hasMessage, isFriend, isAdd and isAdded come from the caller. Every other field is copied
    /// from commonFriend, with timeSpan taken from loginUnix and maxRandId from maxRankId.
    /// </summary>
    public FriendInfoVo(CommonFriend commonFriend, bool hasMessage, bool isFriend, bool isAdd, bool isAdded)
    {
        this.uid = commonFriend.uid;
        this.name = commonFriend.name;
        this.headImage = commonFriend.headImage;
        this.headBoxId = commonFriend.headBoxId;
        this.vipLevel = commonFriend.vipLevel;
        this.onlineState = commonFriend.onlineStatus;
        this.hasMessage = hasMessage;
        this.isFriend = isFriend;
        this.isAdd = isAdd;
        this.isAdded = isAdded;
        this.timeSpan = commonFriend.loginUnix;
        this.blueVipType = commonFriend.blueVipType;
        this.blueVipLevel = commonFriend.blueVipLevel;
        this.isBlueYearVip = commonFriend.isBlueYearVip;
        this.maxRandId = commonFriend.maxRankId;
        this.isDND = commonFriend.isDND;
        this.intimacy = commonFriend.intimacy;
        this.isSendCoin = commonFriend.isSendCoin;
        this.relationship = commonFriend.relationship;
        this.relationshipRequest = commonFriend.relationshipRequest;
        this.relationshipDelUnix = commonFriend.relationshipDelUnix;
    }

    /// <summary>
    /// Ignores data meant for another uid. Only the three relationship fields are overwritten, and
    /// all other fields keep their values.
    /// </summary>
    public void update(FriendRelationInfo friendRelationInfo)
    {
        if (!this.uid.Equals(friendRelationInfo.friendUid))
        {
            return;
        }

        this.relationship = friendRelationInfo.relationship;
        this.relationshipRequest = friendRelationInfo.relationshipRequest;
        this.relationshipDelUnix = friendRelationInfo.relationshipDelUnix;
    }
}
