/*
 * Manages a second, non-main socket stored in SandyCore.chatSocketManager, reached through a
 * singleton that is created on first use. connectChatSocket builds the SandySocketManager once,
 * wires its error, reconnect, complete and disconnect events, and then connects; later calls reuse
 * the same manager. Each of the four socket events is wrapped in an app event (fault, retry,
 * disconnect, success) that carries the original event in data and false in data2, and is sent
 * through GameMain. closeChatSocket and disposeChatSocket also send the disconnect app event
 * themselves, with null data.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;

public class ChatSocket
{

    private static ChatSocket s_ChatSocket;

    private static int m_connChatSocket_n = 0;

    public ChatSocket()
    {
    }

    /// <summary>
    /// Creates the shared instance on the first call and returns that same instance afterwards.
    /// </summary>
    public static ChatSocket Instance()
    {
        if (s_ChatSocket == null)
        {
            s_ChatSocket = new ChatSocket();
        }
        return s_ChatSocket;
    }

    /// <summary>
    /// 连接服务器
    /// </summary>
    /// <param name="url"></param>
    /// <param name="port"></param>
    public void connectChatSocket(String url, int port)
    {
        // Listeners are attached only when the manager is created, so repeated connects do not
        // register the handlers twice.
        if (SandyCore.chatSocketManager == null)
        {
            SandySocketManager sm = new SandySocketManager();
            sm.isMainSocket = false;
            SandyCore.chatSocketManager = sm;

            //添加一个错误监听
            sm.addEventListener(SandyEventEnum.onErrorEvent, onGameSocketErrorHandle, "");
            sm.addEventListener(SandyEventEnum.onReconnectEvent, reconnGameSocketHandle, "");

            sm.addEventListener(SandyEventEnum.onCompleteEvent, connSuccessGameSocketHandle, "");
            sm.addEventListener(SandyEventEnum.onDisconnectEvent, onDisconnectGameSocketHandle, "");
        }

        SandyCore.chatSocketManager.conn(url, port);
    }

    /// <summary>
    /// reset socket.
    /// </summary>
    public void reconnectCharSocket()
    {
        if (SandyCore.chatSocketManager == null)
        {
            return;
        }

        // The current connection is closed before reconn opens it again. Nothing happens when no
        // manager exists yet.
        SandyCore.chatSocketManager.close(true);
        SandyCore.chatSocketManager.reconn();
    }

    /// <summary>
    /// close chat socket
    /// </summary>
    public void closeChatSocket()
    {
        if (SandyCore.chatSocketManager == null) return;
        SandyCore.chatSocketManager.close(true);
        // The disconnect app event is sent directly here with null as its data.
        onDisconnectGameSocketHandle(null);
    }

    /// <summary>
    /// 释放socket
    /// </summary>
    public void disposeChatSocket()
    {
        if (SandyCore.chatSocketManager == null)
        {
            return;
        }
        SandyCore.chatSocketManager.Dispose();
        // Clearing the reference makes the next connectChatSocket build a fresh manager and
        // register its listeners again.
        SandyCore.chatSocketManager = null;
        onDisconnectGameSocketHandle(null);
    }

    public bool isChatSocketConnect()
    {
        // Reports false, instead of failing, when no manager has been created.
        if (SandyCore.chatSocketManager == null) return false;
        return SandyCore.chatSocketManager.isConneted();
    }

    public SandySocketManager getChatSocket()
    {
        return SandyCore.chatSocketManager;
    }

    private void onGameSocketErrorHandle(SandyEvent evt)
    {
        SandyEvent e = new SandyEvent(SandyEventEnum.connNetFaultEvent, null, null);
        e.data = evt;
        // data2 is false on every app event this class forwards.
        e.data2 = false;
        GameMain.Instance().sendAppEvent(e);
    }

    private void reconnGameSocketHandle(SandyEvent evt)
    {
        SandyEvent e = new SandyEvent(SandyEventEnum.connNetRetryEvent, null, null);
        e.data = evt;
        e.data2 = false;
        GameMain.Instance().sendAppEvent(e);
    }

    private void onDisconnectGameSocketHandle(SandyEvent evt)
    {
        SandyEvent e = new SandyEvent(SandyEventEnum.connNetDisEvent, null, null);
        e.data = evt;
        e.data2 = false;
        GameMain.Instance().sendAppEvent(e);
    }

    private void connSuccessGameSocketHandle(SandyEvent evt)
    {
        SandyEvent e = new SandyEvent(SandyEventEnum.connNetSucEvent, null, null);
        e.data = evt;
        e.data2 = false;
        GameMain.Instance().sendAppEvent(e);
    }

    //静态构造函数
    static ChatSocket()
    {
        
    }
}
