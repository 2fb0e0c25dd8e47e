// Stand-in for the battle server's end of one client's KCP link: KcpClient's reliable framing,
// sending through the battle server's UDP socket to that client's address.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

public class BattlePeer : KcpClient
{
    readonly UdpClient socket;
    readonly IPEndPoint remote;
    public Battle battle;
    public string uid;

    public BattlePeer(UdpClient socket, IPEndPoint remote, uint conv, Action<MemoryStream> onMessage) : base(onMessage)
    {
        this.socket = socket;
        this.remote = remote;
        this.conv = conv;
    }

    public uint Conv { get { return conv; } }

    public void Feed(byte[] datagram)
    {
        Input(datagram);
    }

    protected override void Output(byte[] datagram)
    {
        try
        {
            socket.Send(datagram, datagram.Length, remote);
        }
        catch (Exception)
        {
        }
    }
}
