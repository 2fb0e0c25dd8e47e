/*
 * Profile screen driven by Proxy.userProxy: show() opens it, closes every child dialog except the
 * head picker, and redraws the state, header, info labels and statistics grid. All data comes from
 * userInfoBaseResponse, and each redraw step returns early while it is null. The buttons open the
 * child panels; the copy button puts the shown name on the clipboard.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class UserDataPanel : MonoBehaviour {

    public UserDataDetailItem userDataDetailItem;

    public UserHeadPanel userHeadPanel;

    public UserChangeNamePanel userChangeNamePanel;
    public UserExchangePanel userExchangePanel;
    public UserHeadBgPanel userHeadBgPanel;
    public UserBubblePanel userBubblePanel;
    public UserHeadDescPanel userHeadDescPanel;

    public UILabel labSkin;
    public UILabel labUID;
    public UILabel labStartDay;
    public UILabel labHero;
    public UILabel labGameTime;
    public UILabel labLoginTime;
    public UILabel labServer;
    public UILabel labArmy;

    public GameObject btnChangeName;
    public GameObject btnHead;
    public GameObject btnExchange;
    public GameObject btnHeadBg;
    public GameObject btnCopy;
    public GameObject btnBubble;

    public DataGroup dataGrid;

    public UIGrid btn;

    private bool isInit = false;

    /// <summary>
    /// Switches button layouts by state name; fetched in init, so redrawState relies on init having
    /// run.
    /// </summary>
    private UIState uiState;

    /// <summary>
    /// Handed to dataGrid in init; redrawDataGrid clears and refills this same instance, so it must
    /// not be replaced.
    /// </summary>
    public List<UserDataItemVo> dataList = new List<UserDataItemVo>();

    private void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;

        uiState = this.GetComponent<UIState>();


        Utils.addUIItemComponent(this, new string[] { "userHeadPanel", "userChangeNamePanel", "userHeadBgPanel", 
            "userDataDetailItem", "userExchangePanel","userHeadDescPanel","userBubblePanel" }, string.Empty);


        Utils.setUiItemWithSameName(this, new string[] { "labUID" }, "uid");
        Utils.setUiItemWithSameName(this, new string[] { "labStartDay" }, "startDay");
        Utils.setUiItemWithSameName(this, new string[] { "labSkin" }, "skin");
        Utils.setUiItemWithSameName(this, new string[] { "labServer" }, "server");
        Utils.setUiItemWithSameName(this, new string[] { "labLoginTime" }, "loginTime");
        Utils.setUiItemWithSameName(this, new string[] { "labHero" }, "hero");
        Utils.setUiItemWithSameName(this, new string[] { "labGameTime" }, "gameTime");
        Utils.setUiItemWithSameName(this, new string[] { "labArmy" }, "army");

        Utils.setUiItemWithSameName(this, new string[] { "btnExchange", "btnHeadBg", "btnBubble", 
            "btnHead", "btnChangeName", "btnCopy" }, "btn");

        Utils.setUiItemWithSameName(this, new string[] { "dataGrid", "btn" }, string.Empty);

        // Binds the grid to dataList with UserDataItem as the row type; flushData later redraws
        // rows from the list.
        dataGrid.init(dataList, typeof(UserDataItem));

        UIEventListener.Get(btnExchange).onClick = onClickExchange;
        UIEventListener.Get(btnHeadBg).onClick = onClickHeadBg;
        UIEventListener.Get(btnBubble).onClick = onClickBubble;
        UIEventListener.Get(btnHead).onClick = onClickHead;
        UIEventListener.Get(btnChangeName).onClick = onClickChangeName;
        UIEventListener.Get(btnCopy).onClick = onClickCopy;
    }

    private void onClickExchange(GameObject go)
    {
        userExchangePanel.show();
    }
    private void onClickHeadBg(GameObject go)
    {
        userHeadBgPanel.show();
    }
    private void onClickBubble(GameObject go)
    {
        userBubblePanel.show();
    }
    private void onClickHead(GameObject go)
    {
        // The head picker is opened on its normal tab.
        Proxy.userProxy.selectedHeadTab = UserHeadTabEnum.normal;
        userHeadPanel.show();
    }
    private void onClickChangeName(GameObject go)
    {
        userChangeNamePanel.show();
    }
    private void onClickCopy(GameObject go)
    {
        UserInfoBaseResponse userInfoBaseResponse = Proxy.userProxy.userInfoBaseResponse;
        if (userInfoBaseResponse == null)
        {
            return;
        }
        // TextEditor.Copy writes its content to the system clipboard; OnFocus first selects all of
        // it so the whole name is copied.
        TextEditor te = new TextEditor();
        te.content = new GUIContent(userInfoBaseResponse.name);
        te.OnFocus();
        te.Copy();
        Proxy.textTipProxy.addText("名字复制成功！");
    }

    private void Awake()
    {
        init();
    }
    public void show()
    {
        init();
        this.gameObject.SetActive(true);

        // showHead is a one-shot request: it opens the head panel and is reset here, so the next
        // show() leaves the head panel hidden.
        if(Proxy.userProxy.showHead)
        {
            userHeadPanel.show();
            Proxy.userProxy.showHead = false;
        }
        else
        {
            userHeadPanel.hide();
        }
        


        // Every other child dialog is closed, so a reopened profile starts on the main view.
        userHeadDescPanel.hide();
        userChangeNamePanel.hide();
        userHeadBgPanel.hide();
        userBubblePanel.hide();
        userExchangePanel.hide();

        redraw();
    }
    public void hide()
    {
        this.gameObject.SetActive(false);
    }
    public void redraw()
    {
        // State goes first because it changes which buttons are visible, and the Reposition inside
        // it lays out only the ones left.
        redrawState();
        redrawUserItem();
        redrawUserInfo();
        redrawDataGrid();
    }

    private void redrawState()
    {
        // Another user's profile uses the other state, whose buttons differ.
        UserDataState userDataState = Proxy.userProxy.uid.Equals(Model.userVo.uid) ? UserDataState.self : UserDataState.other;
        // Self when the proxy's uid equals the logged-in user's uid, as when opening one's own
        // profile.
        uiState.ChangeToState(userDataState.ToString());
        btn.Reposition();
    }


    public void redrawUserItem()
    {
        UserInfoBaseResponse userInfoBaseResponse = Proxy.userProxy.userInfoBaseResponse;
        if (userInfoBaseResponse == null)
        {
            return;
        }

        UserDataDetailItemVo userDetailItemVo = new UserDataDetailItemVo(userInfoBaseResponse);

        userDataDetailItem.updateData(userDetailItemVo);
    }

    private void redrawUserInfo()
    {
        UserInfoBaseResponse userInfoBaseResponse = Proxy.userProxy.userInfoBaseResponse;
        if (userInfoBaseResponse == null)
        {
            return;
        }

        labServer.text = userInfoBaseResponse.serverName;
        // registerUnix is converted through the time proxy and printed as year/month/day.
        labStartDay.text = Proxy.timeProxy.getDateTime(userInfoBaseResponse.registerUnix).ToString("yyyy/MM/dd");
        labUID.text = userInfoBaseResponse.uid;
        labSkin.text = userInfoBaseResponse.skinNum.ToString();
        labLoginTime.text = string.Format("{0}次", userInfoBaseResponse.loginNum);
        // gameTime is taken as seconds and shown in hours with one decimal, e.g. 5400 gives 1.5.
        labGameTime.text = string.Format("{0:0.0}小时", userInfoBaseResponse.gameTime / 3600f);
        labHero.text = userInfoBaseResponse.heroNum.ToString();
        labArmy.text = userInfoBaseResponse.armyName;
    }

    private void redrawDataGrid()
    {
        UserInfoBaseResponse userInfoBaseResponse = Proxy.userProxy.userInfoBaseResponse;
        if (userInfoBaseResponse == null)
        {
            return;
        }


        dataList.Clear();

        int rankId = userInfoBaseResponse.rankId;
        int rankScore = userInfoBaseResponse.rankScore;

        int maxRankId = userInfoBaseResponse.maxRankId;
        int maxScore = userInfoBaseResponse.maxRankScore;

        // Ids absent from the rank tables fall back to sprite index 1 and an empty name, so the
        // rows still render.
        RankBaseVo rankBaseVo1 = BaseData.RankBaseMap.ContainsKey(rankId) ? BaseData.RankBaseMap[rankId] : null;
        MAxRankBaseVo rankBaseVo = BaseData.MAxRankBaseMap.ContainsKey(maxRankId) ? BaseData.MAxRankBaseMap[maxRankId] : null;


        int num1 = rankBaseVo1 != null ? rankBaseVo1.Type : 1;
        int num2 = rankBaseVo != null ? rankBaseVo.Type : 1;

        // Four rows in fixed order: current rank, highest rank, MVP count and the second award
        // count, each with its rank index from the response.
        dataList.Add(new UserDataItemVo( string.Format("{0}_RankLayer", num1), rankBaseVo1 != null ? rankBaseVo1.Name : string.Empty,
            string.Format("{0}军功", rankScore), userInfoBaseResponse.rankIndex));
        dataList.Add(new UserDataItemVo(string.Format("maxrank_{0}",num2), rankBaseVo != null ? rankBaseVo.Name : string.Empty, 
            string.Format("{0}积分", maxScore), userInfoBaseResponse.maxRankIndex));

        dataList.Add(new UserDataItemVo("MVP", "MVP", 
            string.Format("获{0}次", userInfoBaseResponse.mvpNum), userInfoBaseResponse.mvpIndex));
        dataList.Add(new UserDataItemVo("PentiKill", "超神",
            string.Format("获{0}次",userInfoBaseResponse.legendaryNum), userInfoBaseResponse.legendaryIndex));

        dataGrid.flushData();
    }
}
