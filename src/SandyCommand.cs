using System.Collections;

/// <summary>
/// Handles received socket data. The model locator's receive command gets every message first
/// (receiveDataFromSocketEvent); processorSocketData then hands the message to the event commands
/// the locator registered.
/// </summary>
public class SandyCommand
{
    /// <summary>Overridden by the commands that act on socket data.</summary>
    public virtual void receiveDataFromSocketEvent(Notification noti, bool isMain)
    {
    }

    public void processorSocketData(Notification noti)
    {
        SandyModelLocator locator = SandyCore.instance.modelLocator;
        if (locator == null || locator.eventCommands == null)
        {
            return;
        }
        foreach (object o in locator.eventCommands)
        {
            SandyCommand cmd = o as SandyCommand;
            if (cmd != null && cmd != this)
            {
                cmd.receiveDataFromSocketEvent(noti, noti.isMain);
            }
        }
    }
}
