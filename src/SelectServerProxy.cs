/*
 * Holds the server-selection state shared by the list panel, its rows and the selection view. That
 * state is the open servers sorted by id, the current tab, and the last-login, recommended and
 * chosen cells. updateServerCell fills the list and the fixed cells that the paging and the fixed
 * rows read, so it must run before they are drawn. The state helpers map a cell to a sprite name,
 * a text and a colour through one shared classification.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class SelectServerProxy : UIProxy<SelectServerView>
{
	public List<ServerCell> serverCells = new List<ServerCell>();
	
	public int selectedTabIndex;
	
	public ServerCell lastServerCell;
	public ServerCell recommendServerCell;
	public ServerCell selectedServerCell;

    public void updateServerCell()
    {
        ServerParam serverParam = View.netWebManager.serverParam;
        serverCells.Clear();
        for (int i = 0; i < serverParam.server_list.Length; i++)
        {
            ServerCell cell = serverParam.server_list[i];
            // Only cells whose is_open is 0 are left out; every other cell is listed.
            if (cell.is_open == 0)
            {
                continue;
            }
            // Matched against the last-login server_id. If no open cell matches, lastServerCell
            // keeps the value it held before this call.
            if (cell.server_id == serverParam.last_server)
            {
                lastServerCell = cell;
            }
            // If several open cells are flagged as recommended, the last one in server_list wins.
            if (cell.recommend == 1)
            {
                recommendServerCell = cell;
            }
            serverCells.Add(cell);
        }
        // Orders cells by ascending server_id, so page n holds the nth block of eight ids.
        serverCells.Sort(delegate(ServerCell a, ServerCell b)
        {
            if (a.server_id != b.server_id)
            {
                return a.server_id.CompareTo(b.server_id);
            }
            return 0;
        });
    }

    public List<ServerCell> getSelectedServerCells()
    {
        List<ServerCell> serverCells = new List<ServerCell>();
        // Page n covers indexes n*8 to n*8+7. With 10 cells, tab 1 yields only the cells at 8 and
        // 9, and a tab past the end yields an empty list.
        int startIndex = selectedTabIndex * 8;
        for (int i = startIndex; i < startIndex + 8; i++)
        {
            if (i < this.serverCells.Count)
            {
                serverCells.Add(this.serverCells[i]);
            }
        }
        return serverCells;
    }

    public SelectServerEnum getSelectServerEnum(ServerCell serverCell)
    {
        // A cell counts as open only when is_open is exactly 1; then stat 2 means fire and any
        // other stat means normal. Every other case falls back to tend.
        SelectServerEnum selectServerEnum = SelectServerEnum.tend;
        if (serverCell.is_open == 1)
        {
            if (serverCell.stat == 2)
            {
                selectServerEnum = SelectServerEnum.fire;
            }
            else
            {
                selectServerEnum = SelectServerEnum.normal;
            }
        }
        return selectServerEnum;
    }

    public string getServerState(ServerCell serverCell)
    {
        SelectServerEnum selectServerEnum = getSelectServerEnum(serverCell);
        // The sprite name is "state_" plus the enum's integer value, so sprite names must follow
        // the enum's numbering.
        return string.Format("state_{0}", (int)selectServerEnum);
    }

    public string getServerStateDesc(ServerCell serverCell)
    {
        SelectServerEnum selectServerEnum = getSelectServerEnum(serverCell);
        string str = "";
        switch (selectServerEnum)
        {
            case SelectServerEnum.tend:
                str = "维护";
                break;
            case SelectServerEnum.normal:
                str = "流畅";
                break;
            case SelectServerEnum.fire:
                str = "火爆"; ;
                break;
            default:       
                break;
        }
        return str;
    }

    public Color getServerStateColor(ServerCell serverCell)
    {
        SelectServerEnum selectServerEnum = getSelectServerEnum(serverCell);
        string str = "";
        switch (selectServerEnum)
        {
            case SelectServerEnum.tend:
                str = "e2cffd";
                break;
            case SelectServerEnum.normal:
                str = "00ff61";
                break;
            case SelectServerEnum.fire:
                str = "ff0000";
                break;
            default:
                break;
        }
        return Utils.hexToColor(str);
    }
}
