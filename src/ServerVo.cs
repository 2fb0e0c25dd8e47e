/*
 * Keeps the table of selectable game servers keyed by index, seeded with five entries, together
 * with the current index. updateServer copies the current entry's host and port into the Constant
 * fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class ServerVo
{
    public Dictionary<int, ServerInfoVo> index2ServerInfoVo;

    public int currentIndex;

    public ServerVo()
    {
        index2ServerInfoVo = new Dictionary<int, ServerInfoVo>();
        index2ServerInfoVo.Add(0, new ServerInfoVo(0, "内网", "192.168.62.208", 7301));
        index2ServerInfoVo.Add(1, new ServerInfoVo(1, "开发机", "192.168.51.184", 7301));
		index2ServerInfoVo.Add(2, new ServerInfoVo(2, "版署", "203.0.113.10", 7301));
        index2ServerInfoVo.Add(3, new ServerInfoVo(3, "外网", "203.0.113.20", 7301));
        index2ServerInfoVo.Add(4, new ServerInfoVo(4, "外网测试", "203.0.113.20", 7301));
    }

    public void AddServerInfoVo(int i,string name,string ip,int port)
    {
        // Dictionary.Add throws when the key already exists, so existing keys, including the
        // seeded 0 to 4, cannot be replaced here.
        index2ServerInfoVo.Add(i, new ServerInfoVo(i, name, ip, port));
    }

    public void ClearServerInfoVo()
    {
        index2ServerInfoVo.Clear();
    }

    public ServerInfoVo getServerInfoVo(int index)
    {
        // Lookup falls back to key 0. It returns null only when neither the index nor 0 is
        // present, as after ClearServerInfoVo.
        if (index2ServerInfoVo.ContainsKey(index))
        {
            return index2ServerInfoVo[index];
        }
        if (index2ServerInfoVo.ContainsKey(0))
        {
            return index2ServerInfoVo[0];
        }
        return null;
    }

    public void updateServer()
    {
        ServerInfoVo serverInfoVo = getServerInfoVo(currentIndex);
        Constant.GameServerIp = serverInfoVo.ip;
        Constant.GameServerPort = serverInfoVo.port;
    }
}
