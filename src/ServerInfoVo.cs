/// <summary>
/// Plain record of one game server entry: its key in the server table, display name, host and port.
/// </summary>
public class ServerInfoVo
{
	public int index;
	public string serverName;
	public string ip;
	public int port;

    public ServerInfoVo(int index, string serverName, string ip, int port)
    {
        this.index = index;
        this.serverName = serverName;
        this.ip = ip;
        this.port = port;
    }
}
