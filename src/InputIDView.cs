/*
 * Login screen that shows a saved or random id and the chosen server. The confirm and reconnect
 * buttons close and reopen the game connection, after which InputIDProxy.onConnectSuccess sends
 * the login. show restores the server index from PlayerPrefs, and a channel user name, when
 * present, replaces the id and hides the input.
 */
using UnityEngine;
/**
 * 输入账号登录
 * */
public class InputIDView : ModuleBaseView
{
    /// <summary>
    /// Static, so the reconnect count is shared across instances; Awake resets it to 0.
    /// </summary>
    private static int maxConnect = 0;
    public ServerPanel serverPanel;//服务器面板
    public GameObject btnSure;
    public GameObject btnServer;
    public GameObject btnConnect;
    public UILabel labServer;
    public UIInput inputID;
    public UILabel labTip;

    public int channelInput;

    public string platformParams;

    void Awake()
    {
        Utils.addUIItemComponent(this, new string[] { "serverPanel" });
        Utils.setUiItemWithSameName(this, new string[] { "inputID" }, "input");
        Utils.setUiItemWithSameName(this, new string[] { "btnSure", "labTip", "btnConnect" });
        Utils.setUiItemWithSameName(this, new string[] { "labServer", "btnServer" }, "selectServer");

        UIEventListener.Get(btnSure).onClick = onClickSure;
        UIEventListener.Get(btnServer).onClick = onClickServer;
        UIEventListener.Get(btnConnect).onClick = onClickReconnect;

        maxConnect = 0;
        btnConnect.SetActive(false);
    }

    private void onClickReconnect(GameObject go)
    {
        // Counts 0 through 5 reconnect, so six attempts are made and the seventh click only shows
        // the tip.
        if(maxConnect >= 6)
        {
            showTip("多次无法连接服务器，请联系开发人员");
            return;
        }

        showTip("再次在连接服务器...");
        // Closed before Connect, so each attempt starts from a closed game connection.
        NetManager.Instance.Close(ServerEnum.game);
        NetManager.Instance.Connect(ServerEnum.game);
        maxConnect++;
    }

    private void onClickServer(GameObject go)
    {
        serverPanel.show();
    }

    /**
     * 点击确定
     * */
    private void onClickSure(GameObject go)
    {

        // Stored so the proxy can save it as ptid once the connection succeeds.
        Proxy.inputIDProxy.currentName = inputID.value;
        showTip("正在连接服务器...");
        NetManager.Instance.Close(ServerEnum.game);
        NetManager.Instance.Connect(ServerEnum.game);
    }

    public override void show()
    {
        base.show();
        Model.serverVo.currentIndex = PlayerPrefs.GetInt("serverIndex");
        Model.serverVo.updateServer();
        serverPanel.hide();
        labTip.text = string.Empty;
        redraw();

        // Runs after redraw, so a channel user name overrides the id that redrawPtid prefilled.
        if (Model.serverChannelVo.userName != null)
        {
            inputID.value = Model.serverChannelVo.userName;
            inputID.gameObject.SetActive(false);
            Debug.Log("执行成功");
        }
        else
        {
            Debug.Log("执行失败");
        }
    }

    public override void hide()
    {
        base.hide();
    }

    public void onConnectSuccess()
    {
        showTip("正在登陆....");
    }

    public void showTip(string tip)
    {
        labTip.text = tip;
    }

    public void updateServer()
    {
        serverPanel.hide();
        redrawServer();
    }

    public void redraw()
    {
        redrawPtid();
        redrawServer();
    }

    /**
     * 重绘玩家id
     * */
    private void redrawPtid()
    {
        string ptid = PlayerPrefs.GetString("ptid");
        if (string.IsNullOrEmpty(ptid))
        {
            // With no saved id, a random number from 0 to 9999 is used, since the integer form of
            // Random.Range excludes its upper bound.
            ptid = Random.Range(0, 10000).ToString();
        }
        inputID.value = ptid;
    }

    private void redrawServer()
    {
        ServerInfoVo vo = Model.serverVo.getServerInfoVo(Model.serverVo.currentIndex);
        labServer.text = vo.serverName;
    }
}
