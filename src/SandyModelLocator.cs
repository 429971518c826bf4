using System.Collections;

/// <summary>
/// Wires the socket layer: the message ids (server codes), the parsers and the command that
/// receives every message. A game subclass supplies the lists; init() registers them and makes
/// this the core's model locator.
/// </summary>
public abstract class SandyModelLocator
{
    /// <summary>Loaded resources are encrypted (read by SandyLoader).</summary>
    public bool ecrypt = false;

    public SandyCommand receiveCommand;
    public ArrayList eventCommands;

    public void init()
    {
        SandyCore.instance.modelLocator = this;
        foreach (object o in getServerCode())
        {
            ServerCodeCollection.addServerInterface(o);
        }
        foreach (object o in getParserServerCode())
        {
            ServerCodeCollection.addParserServerCode((ServerCodeProxy)o);
        }
        receiveCommand = getReceiveSocketDataCommand();
        eventCommands = getEventCommands();
    }

    public abstract SandyCommand getReceiveSocketDataCommand();

    /// <summary>Objects whose static short fields are message ids, named as their parsers.</summary>
    protected abstract ArrayList getServerCode();

    /// <summary>ServerCodeProxy objects whose methods parse the messages of the same name.</summary>
    protected abstract ArrayList getParserServerCode();

    protected abstract ArrayList getEventCommands();
}
