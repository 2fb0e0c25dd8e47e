/*
 * Drives the server-selection screen: it shows the chosen server's name and state, and opens the
 * list panel when that row is clicked. List rows write the chosen cell into the proxy and call
 * redraw here. Redraw then reads the sprite, text and colour back through the proxy.
 */
using UnityEngine;

public class SelectServerView : ModuleBaseView
{
	public SelectServerListPanel selectServerListPanel;
	public UISprite serverState;
	
	public UILabel labServerState;
	public UILabel labServer;
	
	public GameObject btnStart;
	public GameObject server;
	public GameObject notice;
	


	void Awake()
	{
		Utils.addUIItemComponent (this, new string[] {"selectServerListPanel"}, "");
		Utils.setUiItemWithSameName (this, new string[] { "labServer", "serverState", "labServerState"}, "server");
		Utils.setUiItemWithSameName (this, new string[] { "btnStart", "server", "notice"}, "");
		
		UIEventListener.Get (server).onClick = onClickServer;
        UIEventListener.Get(btnStart).onClick = onClickStart;
        UIEventListener.Get(notice).onClick = onClickNotice;
	}

    private void onClickNotice(GameObject go)
    {
    }

    private void onClickServer(GameObject go)
    {
        selectServerListPanel.show();
    }

    private void onClickStart(GameObject go)
    {
        ServerCell serverCell = Proxy.selectServerProxy.selectedServerCell;
        Debug.Log("select Server  "+serverCell.name);
    }
	
	public override void show()
	{
		base.show ();
		selectServerListPanel.hide ();
		// Each time the screen opens, the list panel starts hidden and on the first page.
		Proxy.selectServerProxy.selectedTabIndex = 0;
		redraw ();
	}
	
	public override void hide()
	{
		base.hide ();
	}
	
	public void redraw()
	{
		ServerCell serverCell = Proxy.selectServerProxy.selectedServerCell;
		// With no cell chosen, the server row keeps whatever it showed before.
		if (serverCell != null)
		{
			serverState.spriteName = Proxy.selectServerProxy.getServerState(serverCell);
			// The state text is wrapped in full-width parentheses here, unlike in the list rows.
			labServerState.text = string.Format("（{0}）", Proxy.selectServerProxy.getServerStateDesc(serverCell));
			labServerState.color = Proxy.selectServerProxy.getServerStateColor(serverCell);
			labServer.text = serverCell.name;
		}
	}
}
