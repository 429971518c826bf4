using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Sockets;

/// <summary>
/// One TCP connection to the game or the chat server (framing: see ByteArray). Connecting,
/// receiving and sending run on worker threads (SocketConnThread, SocketReceiveThread,
/// SocketSendThread); what they report is queued and handed over on the main thread each frame
/// (a TimeManager frame listener): the events onCompleteEvent, onErrorEvent and
/// onDisconnectEvent, and the parsed messages, which go to the model locator's receive command.
/// close() raises no event; a lost connection raises onDisconnectEvent once.
/// </summary>
public class SandySocketManager : SandyManaBase
{
    public static bool flag5 = false;
    /// <summary>Uncompress received payloads that are flagged compressed.</summary>
    public static bool needCompress = true;
    public static List<SandySocketManager> socketList = new List<SandySocketManager>();
    public static int confirmPopId = 0;
    public static List<SandySocketSendDataProxy> cacheSendSockets = new List<SandySocketSendDataProxy>();
    public static List<SandySocketReceiveDataProxy> cacheRecSockets = new List<SandySocketReceiveDataProxy>();

    public Socket clientSocket;
    public string serverURL;
    public int serverPort;
    public SocketConnThread connThread;
    public SocketReceiveThread recThread;
    public SocketSendThread sendThread;
    public bool isMainSocket = false;

    internal volatile byte[] key;

    private readonly object locker = new object();
    // Every connect or close starts a new id; the workers' reports carry theirs, and those of an
    // older connection are dropped.
    private volatile int connId;
    private int lostId = -1;
    private int currentFrame;
    private int frameListenerId;
    private ConcurrentQueue<KeyValuePair<int, object>> reports = new ConcurrentQueue<KeyValuePair<int, object>>();

    public SandySocketManager()
    {
        socketList.Add(this);
    }

    public static void closeAll()
    {
        foreach (SandySocketManager m in socketList.ToArray())
        {
            m.close(true);
        }
    }

    public static void addCacheRecProxy(int count)
    {
        for (int i = 0; i < count; i++)
        {
            cacheRecSockets.Add(new SandySocketReceiveDataProxy());
        }
    }

    /// <summary>A proxy with its header written, from the send cache when there is one.</summary>
    public static SandySocketSendDataProxy getSocketSendData(short msgHead, short msgBackCode)
    {
        SandySocketSendDataProxy d;
        if (SandyCore.byteArrayData_flag && cacheSendSockets.Count > 0)
        {
            d = cacheSendSockets[0];
            cacheSendSockets.RemoveAt(0);
        }
        else
        {
            d = new SandySocketSendDataProxy();
        }
        d.msgBackCode = msgBackCode;
        d.addMsgHead(msgHead);
        return d;
    }

    public static bool get_sendSocketNeedEncrypt()
    {
        return SandyCore.mainSocketManager != null && SandyCore.mainSocketManager.key != null;
    }

    public static bool get_recSocketNeedEncrypt()
    {
        return SandyCore.mainSocketManager != null && SandyCore.mainSocketManager.key != null;
    }

    public void conn(string url, int port)
    {
        close(true);
        serverURL = url;
        serverPort = port;
        TimeManager.Instance().getRunner();
        if (frameListenerId == 0)
        {
            frameListenerId = TimeManager.Instance().addFrameListener(onFrame, "SandySocketManager");
            TimeManager.Instance().skipPause(frameListenerId, true);
        }
        connThread = new SocketConnThread(this, connId);
        connThread.start();
    }

    public void reconn()
    {
        dispatchEvent(new SandyEvent(SandyEventEnum.onReconnectEvent, this));
        conn(serverURL, serverPort);
    }

    public void dispatchErrorEvent()
    {
        dispatchEvent(new SandyEvent(SandyEventEnum.onErrorEvent, this));
    }

    public bool isConneted()
    {
        Socket s = clientSocket;
        return s != null && s.Connected;
    }

    /// <summary>Shuts the socket; isThread: stop the worker threads now too (else they end with it).</summary>
    public void close(bool isThread)
    {
        Socket s;
        lock (locker)
        {
            connId++;
            s = clientSocket;
            clientSocket = null;
            if (isThread)
            {
                if (connThread != null) connThread.killThread();
                if (recThread != null) recThread.killThread();
                if (sendThread != null) sendThread.killThread();
                connThread = null;
                recThread = null;
                sendThread = null;
            }
        }
        if (s != null)
        {
            try
            {
                s.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            s.Close();
        }
    }

    public void setKey(byte[] bytes)
    {
        key = bytes != null && bytes.Length > 0 ? (byte[])bytes.Clone() : null;
    }

    /// <summary>Frames this manager has handed reports over in.</summary>
    public int getCurrentFrame()
    {
        return currentFrame;
    }

    public bool sendDataProxy(SandySocketSendDataProxy d)
    {
        SocketSendThread t = sendThread;
        if (!isConneted() || t == null)
        {
            return false;
        }
        SocketLog log = d.createSendByteArray();
        if (SandySocketSendDataProxy.logEnabled)
        {
            SandyDebug.socketLog(log);
        }
        t.push(log);
        if (SandyCore.byteArrayData_flag && !cacheSendSockets.Contains(d))
        {
            d.clear();
            cacheSendSockets.Add(d);
        }
        return true;
    }

    public override void Dispose()
    {
        close(true);
        if (frameListenerId != 0)
        {
            TimeManager.Instance().removeFrameListener(frameListenerId);
            frameListenerId = 0;
        }
        socketList.Remove(this);
        base.Dispose();
    }

    /// <summary>SocketConnThread: the socket is connected.</summary>
    internal void onConnected(int id, Socket s)
    {
        lock (locker)
        {
            if (id != connId)
            {
                s.Close();
                return;
            }
            clientSocket = s;
            recThread = new SocketReceiveThread(this, id, s);
            sendThread = new SocketSendThread(this, id, s);
            recThread.start();
            sendThread.start();
        }
        post(id, new SandyEvent(SandyEventEnum.onCompleteEvent, this));
    }

    /// <summary>A worker lost the connection: onDisconnectEvent, once per connection.</summary>
    internal void lost(int id)
    {
        lock (locker)
        {
            if (id != connId || lostId == id)
            {
                return;
            }
            lostId = id;
        }
        post(id, new SandyEvent(SandyEventEnum.onDisconnectEvent, this));
    }

    /// <summary>Queues an event or a received message for the main thread.</summary>
    internal void post(int id, object report)
    {
        reports.Enqueue(new KeyValuePair<int, object>(id, report));
    }

    private void onFrame(params object[] args)
    {
        currentFrame++;
        KeyValuePair<int, object> r;
        while (reports.TryDequeue(out r))
        {
            if (r.Key != connId)
            {
                continue;
            }
            try
            {
                Notification n = r.Value as Notification;
                if (n != null)
                {
                    receive(n);
                    continue;
                }
                SandyEvent e = (SandyEvent)r.Value;
                if (e.name == SandyEventEnum.onDisconnectEvent || e.name == SandyEventEnum.onErrorEvent)
                {
                    close(true);
                }
                dispatchEvent(e);
            }
            catch (Exception e)
            {
                SandyDebug.LogError("socket report", serverURL, serverPort, e);
            }
        }
    }

    private void receive(Notification n)
    {
        ByteArray buf = n.getBody() as ByteArray;
        if (buf != null)
        {
            n.setBody(ServerCodeCollection.parseLua(buf));
        }
        SandyModelLocator locator = SandyCore.instance.modelLocator;
        if (locator != null && locator.receiveCommand != null)
        {
            locator.receiveCommand.receiveDataFromSocketEvent(n, isMainSocket);
        }
    }
}
