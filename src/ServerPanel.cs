/*
 * Shows every entry of the server table as a row in one grid. The grid is bound to serverList
 * once, and each redraw rebuilds that list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ServerPanel : MonoBehaviour
{
	public DataGroup serverGrid;

    private bool isInit = false;

    public List<ServerItemVo> serverList = new List<ServerItemVo>();

    private void init()
    {
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] { "serverGrid"}, "");
		
		serverGrid.init (serverList, typeof(ServerItem));
	}
	
	void Awake()
	{
        init();
	}
	
	public void show ()
	{
        init();
		gameObject.SetActive (true);
		redraw();
	}

	public void hide ()
	{
		gameObject.SetActive (false);
	}

    public void redraw()
    {
        redrawServerGrid();
    }

    private void redrawServerGrid()
    {
        serverList.Clear();
        // Adds one row per dictionary key, in the dictionary's enumeration order; each view-model
        // looks its entry up again by that key.
        foreach (KeyValuePair<int, ServerInfoVo> kvp in Model.serverVo.index2ServerInfoVo)
        {
            serverList.Add(new ServerItemVo(kvp.Key));
        }
        serverGrid.flushData();
    }
}
