/*
 * Turns a ServerCell into display values and draws them in one clickable row. The view-model asks
 * the proxy for the state sprite name, text and colour when it is built, so a row shows the state
 * at that moment. The render binds its widgets once and refills them from the view-model on each
 * updateData. On click it stores the row's cell in the proxy and refreshes the main selection
 * view.
 */
using UnityEngine;
using protocol;

public class SelectServerItemVo
{
    public string labServer;
    public string serverState;

    public string labServerState;
    public Color stateColor;

    public bool hasUser;

    public ServerCell serverCell;

    public SelectServerItemVo(ServerCell serverCell)
    {
        this.serverCell = serverCell ;
        serverState = Proxy.selectServerProxy.getServerState(serverCell);
        labServerState = Proxy.selectServerProxy.getServerStateDesc(serverCell);
        stateColor = Proxy.selectServerProxy.getServerStateColor(serverCell);
        labServer = serverCell.name;
        hasUser = serverCell.has_role;
    }
}

public class SelectServerItem : BaseItemRender
{
    public UISprite serverState;
    public UILabel labServer;
    public UILabel labServerState;
    public GameObject hasUser;
    private SelectServerItemVo selectServerItemVo;
    /// <summary>
    /// Guards initItem so the widget binding and the click hookup run once, whether Awake or
    /// updateData gets there first.
    /// </summary>
    bool isInit = false;

    protected void init()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        initItem();
    }

    /// <summary>
    /// Virtual so subclasses can bind extra widgets; an override must call this base version, or
    /// the shared labels and the click handler stay unbound.
    /// </summary>
    protected virtual void initItem()
    {
        Utils.setUiItemWithSameName(this, new string[] { "labServer", "labServerState", "hasUser", "serverState" }, "");
        UIEventListener.Get(gameObject).onClick = onClickItem;
    }

    private void onClickItem(GameObject go)
    {
        // Stored before the redraw below, which reads selectedServerCell to fill the main view's
        // server row.
        Proxy.selectServerProxy.selectedServerCell = selectServerItemVo.serverCell;
        View.selectServerView.selectServerListPanel.hide();
        View.selectServerView.redraw();
    }

    void Awake()
    {
        init();
    }

    public override void updateData(object data)
    {
        base.updateData(data);
        init();

        // Kept in a field because onClickItem needs the cell later; null or data of another type
        // hides the row instead.
        selectServerItemVo = data as SelectServerItemVo;
        if (selectServerItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        labServer.text = selectServerItemVo.labServer;
        labServerState.text = selectServerItemVo.labServerState;
        labServerState.color = selectServerItemVo.stateColor;
        hasUser.SetActive(selectServerItemVo.hasUser);
        serverState.spriteName = selectServerItemVo.serverState;
    }
}
