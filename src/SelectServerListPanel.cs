/*
 * Shows the server list as a popup with three grids: page tabs, fixed rows for the recommended and
 * last-login servers, and the servers of the selected page. Each grid is bound once to a list
 * owned here. Every redraw clears and refills those same lists from the proxy and then calls
 * flushData. Choosing a tab stores its index in the proxy and redraws, and both the tab marks and
 * the page contents derive from that index.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectServerListPanel : MonoBehaviour
{
	public GameObject btnBack;
	public DataGroup serverGrid;
	public DataGroup serverFixGrid;
	public DataGroup tabGrid;
	
	public List<SelectServerListTabItemVo> tabList = new List<SelectServerListTabItemVo> ();
	public List<SelectServerFixItemVo> serverFixList = new List<SelectServerFixItemVo> ();
	public List<SelectServerItemVo> serverList = new List<SelectServerItemVo> ();
	
	bool isInit = false;

    private void init()
    {
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] { "serverFixGrid", "serverGrid"}, "serverList");
		Utils.setUiItemWithSameName (this, new string[] { "tabGrid", "btnBack"}, "");
		
		tabGrid.init (tabList, typeof(SelectServerListTabItem));
		serverFixGrid.init(serverFixList, typeof(SelectServerFixItem));
		serverGrid.init (serverList, typeof(SelectServerItem));

        UIEventListener.Get(btnBack).onClick = onClickBack;
	}

    private void onClickBack(GameObject go)
    {
        hide();
    }
	
	void Awake()
	{
        init();
	}
	
	public void show ()
	{
        init();
		gameObject.SetActive (true);
		redraw ();
	}
	
	public void hide ()
	{
		gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Does nothing when the tab is already selected, so clicking the current tab causes no redraw.
	/// </summary>
	public void selectTab (int tabIndex)
	{
		if (Proxy.selectServerProxy.selectedTabIndex == tabIndex)
		{
			return;
		}
		Proxy.selectServerProxy.selectedTabIndex = tabIndex;
		redraw ();
	}
	
	public void redraw ()
	{
		// Tabs are rebuilt here too, because each tab view-model reads selectedTabIndex when it is
		// built to mark itself selected.
		redrawTabGrid ();
		redrawServerFixGrid ();
		redrawServerGrid ();
	}
	
	private void redrawTabGrid ()
	{
		tabList.Clear ();
		// One tab per eight servers, rounded up: 17 servers give 16/8+1 = 3 tabs. With no servers,
		// integer division of -1 by 8 gives 0, so one empty tab still shows.
		int maxTabNum = (Proxy.selectServerProxy.serverCells.Count-1) / 8 + 1;
		for (int i = 0; i < maxTabNum; i ++)
		{
			tabList.Add (new SelectServerListTabItemVo(i));
		}
		tabGrid.flushData ();
	}
	
	private void redrawServerFixGrid ()
	{
		serverFixList.Clear ();
		// The recommended row, when present, comes before the last-login row; either may be
		// missing, leaving zero to two fixed rows.
		if (Proxy.selectServerProxy.recommendServerCell != null)
		{
			serverFixList.Add (new SelectServerFixItemVo(Proxy.selectServerProxy.recommendServerCell, "强烈推荐"));
		}
		if (Proxy.selectServerProxy.lastServerCell != null)
		{
            serverFixList.Add(new SelectServerFixItemVo(Proxy.selectServerProxy.lastServerCell, "最近登录"));
		}
		
		serverFixGrid.flushData ();
	}
	
	private void redrawServerGrid ()
	{
		serverList.Clear ();
		// Holds only the cells of the selected tab, at most eight.
		List<ServerCell> serverCells = Proxy.selectServerProxy.getSelectedServerCells ();
		for (int i = 0; i < serverCells.Count; i ++)
		{
			serverList.Add (new SelectServerItemVo(serverCells[i]));
		}
		serverGrid.flushData ();
	}
}
