/// <summary>
/// Base of the managers (such as the socket managers): their own event listeners and dispatch,
/// cleared by Dispose.
/// </summary>
public class SandyManaBase
{
    public bool isDispose;

    /// <summary>
    /// Each manager has its own dispatcher, so its listeners hear only the events dispatched on
    /// that manager.
    /// </summary>
    readonly SandyEventDispatcher events = new SandyEventDispatcher();

    public static void trace(params object[] args)
    {
        SandyDebug.Log(args);
    }

    public static void LogError(params object[] args)
    {
        SandyDebug.LogError(args);
    }

    public void addEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        events.add(evtName, callback, sign);
    }

    public void addEventListener(string evtName, int callback, string sign = "")
    {
        events.add(evtName, callback, sign);
    }

    public void removeEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        events.remove(evtName, callback, sign);
    }

    public void removeEventListener(string evtName, int callback, string sign = "")
    {
        events.remove(evtName, callback, sign);
    }

    public void removeAllEventListener()
    {
        events.removeAll();
    }

    /// <summary>
    /// The target is set only when it is still empty, so an event handed on from another object
    /// keeps its first target.
    /// </summary>
    public void dispatchEvent(SandyEvent evt)
    {
        if (evt.target == null)
        {
            evt.target = this;
        }
        events.dispatch(evt);
    }

    public void dispatchEvent(string evtName)
    {
        dispatchEvent(new SandyEvent(evtName));
    }

    /// <summary>
    /// Dispose sets isDispose and drops all listeners; after that, a dispatch on this manager
    /// reaches no one until listeners are added again.
    /// </summary>
    public virtual void Dispose()
    {
        isDispose = true;
        events.removeAll();
    }
}
