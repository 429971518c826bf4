/*
 * Three worker threads serve one SandySocketManager connection, and each reports back through it
 * with its connId. The connect thread opens a TCP socket and either hands it to onConnected or
 * posts an error event. The receive thread reads length-prefixed frames. It decrypts each one with
 * manager.key, uncompresses it when flagged, parses it and posts the result. The send thread
 * drains a blocking queue of SocketLog frames. Both data threads read manager.key on every frame,
 * so setting a key affects the next frame in each direction.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;

/// <summary>Connects a SandySocketManager's socket off the main thread.</summary>
public class SocketConnThread : ThreadBase
{
    private SandySocketManager manager;
    private int connId;

    public SocketConnThread(SandySocketManager manager, int connId)
    {
        this.manager = manager;
        this.connId = connId;
    }

    public void start()
    {
        startThread(run);
    }

    private void run()
    {
        // The socket is created outside the try so the catch can close it when Connect fails.
        Socket s = new Socket(SocketType.Stream, ProtocolType.Tcp);
        try
        {
            s.NoDelay = true;
            s.Connect(manager.serverURL, manager.serverPort);
        }
        catch (Exception e)
        {
            s.Close();
            manager.post(connId, new SandyEvent(SandyEventEnum.onErrorEvent, e.Message));
            return;
        }
        // This is reached only after Connect returned, and it is outside the try, so an exception
        // here is not posted as onErrorEvent.
        manager.onConnected(connId, s);
    }
}

/// <summary>
/// Reads frames off the socket, decrypts and uncompresses their payload and parses them (see
/// ByteArray for the framing); the parsed messages go to the main thread through the manager.
/// </summary>
public class SocketReceiveThread : ThreadBase
{
    /// <summary>A longer body is taken as a broken stream.</summary>
    public const int MAX_BODY = 16 * 1024 * 1024;

    private SandySocketManager manager;
    private int connId;
    private Socket socket;

    public SocketReceiveThread(SandySocketManager manager, int connId, Socket socket)
    {
        this.manager = manager;
        this.connId = connId;
        this.socket = socket;
    }

    public void start()
    {
        startThread(run);
    }

    private void run()
    {
        try
        {
            byte[] lenBytes = new byte[4];
            // readFully returns false when the peer closes, and the loop also ends once thread is
            // null.
            while (thread != null && readFully(lenBytes))
            {
                int len = new ByteArray(lenBytes).readInt();
                // The length counts the header plus the payload but not these 4 bytes. A frame
                // shorter than the header, or longer than 16 MiB, ends the connection.
                if (len < ByteArray.HEAD_SIZE || len > MAX_BODY)
                {
                    SandyDebug.LogError("socket frame length", len, manager.serverURL, manager.serverPort);
                    break;
                }
                byte[] body = new byte[len];
                if (!readFully(body))
                {
                    break;
                }
                receive(body);
            }
        }
        catch (Exception e)
        {
            if (thread != null)
            {
                SandyDebug.socketLog("socket receive", e.Message);
            }
        }
        // This runs on every exit path: peer close, bad length, short body, or exception.
        manager.lost(connId);
    }

    private void receive(byte[] body)
    {
        byte[] key = manager.key;
        if (key != null)
        {
            // Here body lacks the length prefix, so encryption starts at HEAD_SIZE. The header
            // stays plain.
            ByteArray.xor(body, ByteArray.HEAD_SIZE, key);
        }
        // The low bit of the header's last byte marks a compressed payload. It is honoured only
        // when needCompress is set.
        if ((body[ByteArray.HEAD_SIZE - 1] & 1) != 0 && SandySocketManager.needCompress)
        {
            byte[] payload = ByteArray.uncompress(body, ByteArray.HEAD_SIZE);
            Array.Resize(ref body, ByteArray.HEAD_SIZE + payload.Length);
            Buffer.BlockCopy(payload, 0, body, ByteArray.HEAD_SIZE, payload.Length);
            // The flag is cleared so parsers see the message as uncompressed.
            body[ByteArray.HEAD_SIZE - 1] &= 0xfe;
        }
        ByteArray buf = new ByteArray(body);
        int msgHead = buf.readShort();
        object data;
        try
        {
            // A null from parse means a Lua parser handles this message, so the raw buf is posted.
            // parseLua then rewinds it on the main thread.
            data = (object)ServerCodeCollection.parse(msgHead, buf) ?? buf;
        }
        catch (Exception e)
        {
            // A parse failure drops only this message, and the loop goes on reading.
            SandyDebug.LogError("socket parse error", msgHead, e);
            return;
        }
        manager.post(connId, new Notification(data, manager.isMainSocket));
    }

    private bool readFully(byte[] b)
    {
        int off = 0;
        while (off < b.Length)
        {
            // Receive can return fewer bytes than asked, so the loop keeps reading until the array
            // is full. A return of 0 means the peer closed.
            int n = socket.Receive(b, off, b.Length - off, SocketFlags.None);
            if (n <= 0)
            {
                return false;
            }
            off += n;
        }
        return true;
    }
}

/// <summary>Writes the queued frames to the socket, encrypting their payload once a key is set.</summary>
public class SocketSendThread : ThreadBase
{
    private SandySocketManager manager;
    private int connId;
    private Socket socket;
    private BlockingCollection<SocketLog> queue = new BlockingCollection<SocketLog>();

    public SocketSendThread(SandySocketManager manager, int connId, Socket socket)
    {
        this.manager = manager;
        this.connId = connId;
        this.socket = socket;
    }

    public void start()
    {
        startThread(run);
    }

    public void push(SocketLog log)
    {
        try
        {
            // Add throws once CompleteAdding has run.
            queue.Add(log);
        }
        catch (InvalidOperationException)
        {
            // killed: the connection is gone, the message with it
        }
    }

    public override void killThread()
    {
        base.killThread();
        // After this, push drops messages, and run stops at its next empty wait.
        queue.CompleteAdding();
    }

    private void run()
    {
        try
        {
            while (thread != null)
            {
                // The socket's end (close(false), or lost) ends the thread too.
                SocketLog log;
                // The 500 ms timeout lets an idle loop notice a closed socket or a completed
                // queue.
                if (!queue.TryTake(out log, 500))
                {
                    if (!socket.Connected || queue.IsAddingCompleted)
                    {
                        break;
                    }
                    continue;
                }
                byte[] bytes = log.bytes;
                byte[] key = manager.key;
                if (key != null)
                {
                    // Encrypting a copy keeps the queued SocketLog's bytes plain. The offset 4 +
                    // HEAD_SIZE skips the length prefix and the header.
                    bytes = (byte[])bytes.Clone();
                    ByteArray.xor(bytes, 4 + ByteArray.HEAD_SIZE, key);
                }
                socket.Send(bytes);
            }
        }
        catch (Exception e)
        {
            if (thread != null)
            {
                SandyDebug.socketLog("socket send", e.Message);
                // A send error reports the connection lost. A normal exit leaves that report to
                // the receive thread.
                manager.lost(connId);
            }
        }
    }
}
