using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// ws client that WebSocketManager drives. Connect is a coroutine that reports to NetManager
/// (onConnectSuccess / onConnectFail, and onOffline when the link drops); binary messages are
/// queued by a background receive loop and taken by Recv on the main thread. Each message sent is
/// [2-byte placeholder][uint32 cheat code][protobuf body]; received ones carry the 2-byte
/// placeholder that NetManager.seekReceiveWS skips.
/// </summary>
public class WebSocket
{
    public ServerEnum serverEnum;

    readonly Uri url;
    ClientWebSocket socket;
    readonly Queue<byte[]> received = new Queue<byte[]>();
    volatile bool closed;

    public WebSocket(Uri url)
    {
        this.url = url;
    }

    public IEnumerator Connect()
    {
        socket = new ClientWebSocket();
        Task connecting = socket.ConnectAsync(url, CancellationToken.None);
        while (!connecting.IsCompleted)
        {
            yield return null;
        }
        if (closed)
        {
            yield break;
        }
        if (socket.State != WebSocketState.Open)
        {
            NetManager.Instance.onConnectFail(serverEnum);
            yield break;
        }
        NetManager.Instance.onConnectSuccess(serverEnum);
        receiveLoop();
    }

    async void receiveLoop()
    {
        byte[] buffer = new byte[8192];
        MemoryStream message = new MemoryStream();
        try
        {
            while (true)
            {
                WebSocketReceiveResult result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    break;
                }
                message.Write(buffer, 0, result.Count);
                if (result.EndOfMessage)
                {
                    lock (received)
                    {
                        received.Enqueue(message.ToArray());
                    }
                    message.SetLength(0);
                }
            }
        }
        catch (Exception)
        {
        }
        if (!closed)
        {
            closed = true;
            NetManager.Instance.onOffline(serverEnum);
        }
    }

    public bool isConnected()
    {
        return !closed && socket != null && socket.State == WebSocketState.Open;
    }

    public void Send(byte[] buffer, uint crcCode = 0)
    {
        if (!isConnected())
        {
            return;
        }
        byte[] frame = new byte[6 + buffer.Length];
        BinaryPrimitives.WriteUInt32BigEndian(frame.AsSpan(2), crcCode);
        Buffer.BlockCopy(buffer, 0, frame, 6, buffer.Length);
        try
        {
            socket.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.Message);
        }
    }

    /// <summary>
    /// The next received message, or null when none is waiting.
    /// </summary>
    public byte[] Recv()
    {
        lock (received)
        {
            return received.Count > 0 ? received.Dequeue() : null;
        }
    }

    public void Close()
    {
        closed = true;
        if (socket != null)
        {
            socket.Abort();
        }
    }
}
