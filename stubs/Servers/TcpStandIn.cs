// Stand-in for the game and chat TCP servers (not part of this project): listens on 127.0.0.1 and
// speaks the client's framing (src/ByteArray.cs): frame = int body length, body; body = header
// (short msgHead, short msgBackCode, short errorCode, byte flags), payload; big-endian, strings as
// ushort byte count + UTF-8. It answers the keep-alives - 1004 (game) with the server time in
// milliseconds and the time as text, 5005 (chat) with the server time - and sends every other
// frame back as it came, so that a round trip can be seen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class TcpStandIn
{
    const short GAME_KEEP_ALIVE = 1004;
    const short CHAT_KEEP_ALIVE = 5005;

    TcpListener listener;
    readonly List<TcpClient> clients = new List<TcpClient>();
    int port;

    /// <param name="port">0: a free loopback port, read from Port after Start.</param>
    public TcpStandIn(int port)
    {
        this.port = port;
    }

    public int Port
    {
        get { return port; }
    }

    public void Start()
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Thread t = new Thread(acceptLoop);
        t.IsBackground = true;
        t.Start();
    }

    public void Stop()
    {
        listener.Stop();
        lock (clients)
        {
            foreach (TcpClient c in clients)
            {
                c.Close();
            }
            clients.Clear();
        }
    }

    void acceptLoop()
    {
        try
        {
            while (true)
            {
                TcpClient c = listener.AcceptTcpClient();
                lock (clients)
                {
                    clients.Add(c);
                }
                Thread t = new Thread(() => serve(c));
                t.IsBackground = true;
                t.Start();
            }
        }
        catch (SocketException)
        {
            // stopped
        }
        catch (ObjectDisposedException)
        {
        }
    }

    void serve(TcpClient c)
    {
        try
        {
            NetworkStream s = c.GetStream();
            byte[] len = new byte[4];
            while (readFully(s, len))
            {
                byte[] body = new byte[(len[0] << 24) | (len[1] << 16) | (len[2] << 8) | len[3]];
                if (!readFully(s, body))
                {
                    break;
                }
                short msgHead = (short)((body[0] << 8) | body[1]);
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                if (msgHead == GAME_KEEP_ALIVE)
                {
                    write(s, reply(msgHead, now, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                }
                else if (msgHead == CHAT_KEEP_ALIVE)
                {
                    write(s, reply(msgHead, now, null));
                }
                else
                {
                    write(s, body);
                }
            }
        }
        catch (IOException)
        {
            // client gone or server stopped
        }
        catch (ObjectDisposedException)
        {
        }
        finally
        {
            lock (clients)
            {
                clients.Remove(c);
            }
            c.Close();
        }
    }

    static byte[] reply(short msgHead, long time, string text)
    {
        MemoryStream ms = new MemoryStream();
        writeBig(ms, msgHead, 2);
        writeBig(ms, 0, 2);
        writeBig(ms, 0, 2);
        ms.WriteByte(0);
        writeBig(ms, time, 8);
        if (text != null)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            writeBig(ms, b.Length, 2);
            ms.Write(b, 0, b.Length);
        }
        return ms.ToArray();
    }

    static void writeBig(Stream s, long v, int size)
    {
        for (int i = size - 1; i >= 0; i--)
        {
            s.WriteByte((byte)(v >> (i * 8)));
        }
    }

    static void write(NetworkStream s, byte[] body)
    {
        MemoryStream ms = new MemoryStream();
        writeBig(ms, body.Length, 4);
        ms.Write(body, 0, body.Length);
        byte[] frame = ms.ToArray();
        s.Write(frame, 0, frame.Length);
    }

    static bool readFully(Stream s, byte[] b)
    {
        int off = 0;
        while (off < b.Length)
        {
            int n = s.Read(b, off, b.Length - off);
            if (n <= 0)
            {
                return false;
            }
            off += n;
        }
        return true;
    }
}
