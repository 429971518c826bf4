/// <summary>
/// Singleton that owns the game (main) connection and forwards its events as app events with
/// data2 true, as ChatSocket does for the chat connection.
/// </summary>
public class GameSocket
{
    private static GameSocket s_GameSocket;

    public static GameSocket Instance()
    {
        if (s_GameSocket == null)
        {
            s_GameSocket = new GameSocket();
        }
        return s_GameSocket;
    }

    public void connectGameSocket(string url, int port)
    {
        // Listeners are added only when the manager is first built. Later calls reuse it, so
        // reconnecting through here never registers the handlers twice.
        if (SandyCore.mainSocketManager == null)
        {
            SandySocketManager sm = new SandySocketManager();
            sm.isMainSocket = true;
            SandyCore.mainSocketManager = sm;

            sm.addEventListener(SandyEventEnum.onErrorEvent, onGameSocketErrorHandle, "");
            sm.addEventListener(SandyEventEnum.onReconnectEvent, reconnGameSocketHandle, "");
            sm.addEventListener(SandyEventEnum.onCompleteEvent, connSuccessGameSocketHandle, "");
            sm.addEventListener(SandyEventEnum.onDisconnectEvent, onDisconnectGameSocketHandle, "");
        }

        // conn runs on every call, whether the manager is new or reused.
        SandyCore.mainSocketManager.conn(url, port);
    }

    public void closeGameSocket()
    {
        if (SandyCore.mainSocketManager == null) return;
        SandyCore.mainSocketManager.close(true);
        // The disconnect app event is raised directly, with null as its data, so listeners hear of
        // the close even if the manager raises no disconnect of its own.
        onDisconnectGameSocketHandle(null);
    }

    public void disposeGameSocket()
    {
        if (SandyCore.mainSocketManager == null)
        {
            return;
        }
        SandyCore.mainSocketManager.Dispose();
        // Clearing the shared field makes the next connectGameSocket build a new manager with
        // fresh listeners.
        SandyCore.mainSocketManager = null;
        onDisconnectGameSocketHandle(null);
    }

    public bool isGameSocketConnect()
    {
        // With no manager yet, or after dispose, the connection counts as down.
        if (SandyCore.mainSocketManager == null) return false;
        return SandyCore.mainSocketManager.isConneted();
    }

    public SandySocketManager getGameSocket()
    {
        return SandyCore.mainSocketManager;
    }

    private void onGameSocketErrorHandle(SandyEvent evt)
    {
        sendAppEvent(SandyEventEnum.connNetFaultEvent, evt);
    }

    private void reconnGameSocketHandle(SandyEvent evt)
    {
        sendAppEvent(SandyEventEnum.connNetRetryEvent, evt);
    }

    private void onDisconnectGameSocketHandle(SandyEvent evt)
    {
        sendAppEvent(SandyEventEnum.connNetDisEvent, evt);
    }

    private void connSuccessGameSocketHandle(SandyEvent evt)
    {
        sendAppEvent(SandyEventEnum.connNetSucEvent, evt);
    }

    private void sendAppEvent(string name, SandyEvent evt)
    {
        // The original socket event travels as data. data2 true marks the event as coming from the
        // game connection rather than chat.
        SandyEvent e = new SandyEvent(name, null, null);
        e.data = evt;
        e.data2 = true;
        GameMain.Instance().sendAppEvent(e);
    }
}
