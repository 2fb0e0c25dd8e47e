using System;
using System.Buffers.Binary;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// TCP link to the game server (and to the battle server when NetManager's KcpModel is off).
/// Each frame is [int32 body length][uint32 cheat code][protobuf body], big-endian, both ways.
/// Connecting and receiving run on a background thread; results reach NetManager through
/// onConnectSuccess, onConnectFail and onOffline (flags that Main.Update reads) and OnReceive
/// (which enqueues under a lock for MsgManager to dispatch on the main thread).
/// </summary>
public class SocketClient
{
    const int HEAD = 8;

    TcpClient client;
    NetworkStream stream;
    readonly object sendLock = new object();
    volatile bool closed;

    public void SendConnect(string ip, int port)
    {
        client = new TcpClient();
        new Thread(() => run(ip, port)) { IsBackground = true, Name = "SocketClient" }.Start();
    }

    void run(string ip, int port)
    {
        try
        {
            client.Connect(ip, port);
            stream = client.GetStream();
        }
        catch (Exception)
        {
            if (!closed)
            {
                NetManager.Instance.onConnectFail(this);
            }
            return;
        }
        NetManager.Instance.onConnectSuccess(this);
        try
        {
            uint cheatCode;
            byte[] body;
            while ((body = ReadFrame(stream, out cheatCode)) != null)
            {
                NetManager.Instance.OnReceive(body);
            }
        }
        catch (Exception)
        {
        }
        if (!closed)
        {
            closed = true;
            client.Close();
            NetManager.Instance.onOffline(this);
        }
    }

    public bool isConnected()
    {
        return !closed && stream != null && client.Connected;
    }

    public void Close()
    {
        closed = true;
        if (client != null)
        {
            client.Close();
        }
    }

    public void SendMessage(byte[] message)
    {
        SendMessage(message, 0);
    }

    public void SendMessage(byte[] message, uint cheatCode)
    {
        if (!isConnected())
        {
            return;
        }
        try
        {
            lock (sendLock)
            {
                WriteFrame(stream, message, cheatCode);
            }
        }
        catch (Exception e)
        {
            // The receive thread sees the broken link and reports it.
            UnityEngine.Debug.LogError(e.Message);
        }
    }

    /// <summary>
    /// Writes one frame: the header and the body in a single write.
    /// </summary>
    public static void WriteFrame(Stream s, byte[] body, uint cheatCode)
    {
        byte[] frame = new byte[HEAD + body.Length];
        BinaryPrimitives.WriteInt32BigEndian(frame, body.Length);
        BinaryPrimitives.WriteUInt32BigEndian(frame.AsSpan(4), cheatCode);
        Buffer.BlockCopy(body, 0, frame, HEAD, body.Length);
        s.Write(frame, 0, frame.Length);
    }

    /// <summary>
    /// Reads one frame and returns its body, or null when the stream has ended.
    /// </summary>
    public static byte[] ReadFrame(Stream s, out uint cheatCode)
    {
        cheatCode = 0;
        byte[] head = new byte[HEAD];
        if (s.ReadAtLeast(head, HEAD, false) < HEAD)
        {
            return null;
        }
        cheatCode = BinaryPrimitives.ReadUInt32BigEndian(head.AsSpan(4));
        byte[] body = new byte[BinaryPrimitives.ReadInt32BigEndian(head)];
        return s.ReadAtLeast(body, body.Length, false) == body.Length ? body : null;
    }
}
