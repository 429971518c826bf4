/*
 * Parses two keep-alive replies into a receive-data proxy. Each builds the proxy from the buffer,
 * then either passes it to parserError when its error code counts as an error, or reads the fields
 * in order: a long and a string for the game reply, a long only for chat.
 */
using SimpleJSON;

/// <summary>
/// 游戏服返回协议解析
/// </summary>
public class GameServerCode : ServerCodeProxy
{
    public GameServerCode()
    {

    }

    public SandySocketReceiveDataProxy keeyConnectMsg(ByteArray buf)
    {
        SandySocketReceiveDataProxy proxy = createSocketReceiveDataProxy(buf);
        if (checkIsError(proxy.getErrorCode()))
        {
            parserError(proxy);
        }
        else
        {
            proxy.addLongData();
            proxy.addMutableString();
        }
        return proxy;
    }

    public SandySocketReceiveDataProxy chat_keeyConnectMsg(ByteArray buf)
    {
        SandySocketReceiveDataProxy proxy = createSocketReceiveDataProxy(buf);
        if (checkIsError(proxy.getErrorCode()))
        {
            parserError(proxy);
        }
        else
        {
            proxy.addLongData();

        }
        return proxy;
    }
}
