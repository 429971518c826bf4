/// <summary>
/// Base of the parsers of received messages (GameServerCode, BattleServerCode). A parser method
/// is named as the message id's field in ServerInterface, takes the message's ByteArray and
/// returns the SandySocketReceiveDataProxy it read (header first, then the payload items).
/// </summary>
public class ServerCodeProxy : RalreLinMonoBehaviour
{
    public ServerCodeProxy()
    {
    }

    /// <summary>A new proxy over buf with the header read: three shorts, then the flags byte.</summary>
    public SandySocketReceiveDataProxy createSocketReceiveDataProxy(ByteArray buf)
    {
        SandySocketReceiveDataProxy d = new SandySocketReceiveDataProxy();
        d.setByteArray(buf);
        d.addShortData();
        d.addShortData();
        d.addShortData();
        d.addByteData2();
        return d;
    }

    public bool checkIsError(short errorCode)
    {
        return errorCode != 0;
    }

    /// <summary>An error reply has no payload to read; it is logged, Lua gets it through SocketErrorCommand.</summary>
    public void parserError(SandySocketReceiveDataProxy proxy)
    {
        SandyDebug.LogWarning("socket error reply", proxy.getMsgHead(), proxy.getErrorCode());
    }
}
