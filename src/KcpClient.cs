using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

/// <summary>
/// Battle link over UDP with a small KCP-style reliable layer. Every datagram is one segment:
/// [conv u32][cmd u8][frg u8][sn u32][una u32][data], big-endian. Data segments (PUSH) are
/// numbered, acknowledged one by one (ACK, carrying the acknowledged sn) and resent until
/// acknowledged; una tells the peer every sn below it has arrived. A message longer than one
/// segment is split, frg counting the fragments still to come, and each whole message is handed
/// in order to the callback. Update, called every FixedUpdate, reads the socket and resends, so
/// the callback runs on the caller's thread.
/// </summary>
public class KcpClient
{
    const byte CMD_PUSH = 81;
    const byte CMD_ACK = 82;
    const int HEAD = 14;
    const int MSS = 1200;
    const int RTO_MS = 200;

    readonly Action<MemoryStream> onReceive;
    UdpClient udp;
    protected uint conv;
    uint sndNext;
    uint rcvNext;
    readonly SortedDictionary<uint, byte[]> sndBuf = new SortedDictionary<uint, byte[]>();
    readonly Dictionary<uint, long> resendAt = new Dictionary<uint, long>();
    readonly Dictionary<uint, byte[]> rcvBuf = new Dictionary<uint, byte[]>();
    readonly MemoryStream assembling = new MemoryStream();

    public KcpClient(Action<MemoryStream> onReceive)
    {
        this.onReceive = onReceive;
        conv = (uint)Environment.TickCount ^ (uint)GetHashCode();
    }

    public void Connect(string ip, int port)
    {
        udp = new UdpClient();
        udp.Connect(ip, port);
    }

    public void Send(byte[] data)
    {
        int count = Math.Max(1, (data.Length + MSS - 1) / MSS);
        for (int i = 0; i < count; i++)
        {
            int offset = i * MSS;
            byte[] seg = segment(CMD_PUSH, (byte)(count - 1 - i), sndNext, data, offset, Math.Min(MSS, data.Length - offset));
            sndBuf[sndNext] = seg;
            resendAt[sndNext] = Environment.TickCount64 + RTO_MS;
            sndNext++;
            Output(seg);
        }
    }

    public void Update()
    {
        while (udp != null && udp.Available > 0)
        {
            IPEndPoint from = null;
            byte[] datagram;
            try
            {
                datagram = udp.Receive(ref from);
            }
            catch (SocketException)
            {
                // Nothing listens at the far end yet; the resends below keep trying.
                break;
            }
            Input(datagram);
        }
        long now = Environment.TickCount64;
        foreach (KeyValuePair<uint, byte[]> kv in sndBuf)
        {
            if (resendAt[kv.Key] <= now)
            {
                resendAt[kv.Key] = now + RTO_MS;
                Output(kv.Value);
            }
        }
    }

    public void Close()
    {
        if (udp != null)
        {
            udp.Close();
            udp = null;
        }
    }

    /// <summary>
    /// Sends one segment to the peer.
    /// </summary>
    protected virtual void Output(byte[] datagram)
    {
        if (udp == null)
        {
            return;
        }
        try
        {
            udp.Send(datagram, datagram.Length);
        }
        catch (SocketException)
        {
        }
    }

    /// <summary>
    /// Takes one received segment: drops what it acknowledges, acknowledges data and delivers the
    /// messages that are now complete and in order.
    /// </summary>
    protected void Input(byte[] d)
    {
        if (d.Length < HEAD || BinaryPrimitives.ReadUInt32BigEndian(d) != conv)
        {
            return;
        }
        byte cmd = d[4];
        uint sn = BinaryPrimitives.ReadUInt32BigEndian(d.AsSpan(6));
        uint una = BinaryPrimitives.ReadUInt32BigEndian(d.AsSpan(10));
        List<uint> acked = new List<uint>();
        foreach (uint key in sndBuf.Keys)
        {
            if (key < una || (cmd == CMD_ACK && key == sn))
            {
                acked.Add(key);
            }
        }
        foreach (uint key in acked)
        {
            sndBuf.Remove(key);
            resendAt.Remove(key);
        }
        if (cmd != CMD_PUSH)
        {
            return;
        }
        Output(segment(CMD_ACK, 0, sn, d, 0, 0));
        if (sn >= rcvNext)
        {
            rcvBuf[sn] = d;
        }
        byte[] next;
        while (rcvBuf.TryGetValue(rcvNext, out next))
        {
            rcvBuf.Remove(rcvNext);
            rcvNext++;
            assembling.Write(next, HEAD, next.Length - HEAD);
            if (next[5] == 0)
            {
                MemoryStream message = new MemoryStream(assembling.ToArray());
                assembling.SetLength(0);
                onReceive(message);
            }
        }
    }

    byte[] segment(byte cmd, byte frg, uint sn, byte[] data, int offset, int length)
    {
        byte[] seg = new byte[HEAD + length];
        BinaryPrimitives.WriteUInt32BigEndian(seg, conv);
        seg[4] = cmd;
        seg[5] = frg;
        BinaryPrimitives.WriteUInt32BigEndian(seg.AsSpan(6), sn);
        BinaryPrimitives.WriteUInt32BigEndian(seg.AsSpan(10), rcvNext);
        Buffer.BlockCopy(data, offset, seg, HEAD, length);
        return seg;
    }
}
