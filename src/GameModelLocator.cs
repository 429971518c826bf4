/// <summary>
/// Supplies the game's own parts to the base locator: a lazily created singleton, one shared
/// socket-receive command, and two cached lists, one holding a ServerInterface and the other a
/// GameServerCode parser. Each of these getters builds its object on the first call and returns
/// that same object on later calls, so all callers share it. The event command list is the
/// exception: it is rebuilt on every call.
/// </summary>
public class GameModelLocator : SandyModelLocator
{
    private static GameModelLocator s_instance;
    private ReceiveSocketDataMediator m_ReceiveSocketDataMediator;

    public static GameModelLocator Instance()
    {
        if (s_instance == null)
        {
            s_instance = new GameModelLocator();
        }
        return s_instance;
    }

    public override SandyCommand getReceiveSocketDataCommand()
    {
        if (m_ReceiveSocketDataMediator == null)
        {
            m_ReceiveSocketDataMediator = new ReceiveSocketDataMediator();
        }

        return m_ReceiveSocketDataMediator;
    }

    private System.Collections.ArrayList serverCode = null;
    protected override System.Collections.ArrayList getServerCode()
    {
        if (serverCode == null)
        {
            serverCode = new System.Collections.ArrayList();
            serverCode.Add(new ServerInterface());
        }

        return serverCode;
    }

    private System.Collections.ArrayList parserServerCode = null;
    protected override System.Collections.ArrayList getParserServerCode()
    {
        if (parserServerCode == null)
        {
            parserServerCode = new System.Collections.ArrayList();
            parserServerCode.Add(new GameServerCode());
        }

        return parserServerCode;
    }

    /// <summary>
    /// A new empty list is returned on each call, so this locator registers no event commands.
    /// </summary>
    protected override System.Collections.ArrayList getEventCommands()
    {
        System.Collections.ArrayList commands = new System.Collections.ArrayList();

        return commands;
    }
}
