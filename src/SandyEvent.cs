using System.Collections.Generic;

/// <summary>
/// An event and, in a listener list, one registration: name is the event type, sign the domain
/// the listener belongs to, and the callback is a C# delegate or the id of a Lua callback proxy.
/// </summary>
public class SandyEvent
{
    public delegate void EventCallback(SandyEvent evt);

    /// <summary>Lua receives the event's index (read back with getCurrEvent) instead of the object.</summary>
    public static bool flag1 = false;
    public static bool flag2 = false;
    public static bool flag3 = false;
    /// <summary>How many dispatched events stay reachable through getCurrEvent.</summary>
    public static int max_total = 100;

    static SandyEvent[] currEvents;
    static int curr_n;

    public EventCallback mCachedCallback;
    public int mCachedCallbackProxyId;
    public int index;
    public long time;
    public string name;
    public object data;
    public object data2;
    public object data3;
    public object data4;
    public object data5;
    public object data6;
    public object data7;
    public object data8;
    public object target;
    public object parent;
    public string sign;
    public object target2;

    public SandyEvent(string type, object data = null, object data2 = null)
    {
        name = type;
        this.data = data;
        this.data2 = data2;
        time = System.Environment.TickCount64;
    }

    /// <summary>
    /// Runs this listener's callback with evt: the delegate if one is set, else the Lua proxy
    /// (LuaDataProxy.callFunc_eventCallback(proxyId, evt or its index)).
    /// </summary>
    public void Execute(SandyEvent evt)
    {
        if (mCachedCallback != null)
        {
            mCachedCallback(evt);
            return;
        }
        if (mCachedCallbackProxyId <= 0)
        {
            return;
        }
        int n = putCurrEvent(evt);
        if (flag1)
        {
            SandyCallLuaTool.callLua("LuaDataProxy.callFunc_eventCallback", mCachedCallbackProxyId, n, SceneEnum.scene0);
        }
        else
        {
            SandyCallLuaTool.callLua("LuaDataProxy.callFunc_eventCallback", mCachedCallbackProxyId, evt, SceneEnum.scene0);
        }
    }

    static int putCurrEvent(SandyEvent evt)
    {
        int total = max_total > 0 ? max_total : 1;
        if (currEvents == null || currEvents.Length != total)
        {
            currEvents = new SandyEvent[total];
            curr_n = 0;
        }
        curr_n = (curr_n + 1) % total;
        currEvents[curr_n] = evt;
        evt.index = curr_n;
        return curr_n;
    }

    /// <summary>The event handed to Lua under index n, or null once max_total later events replaced it.</summary>
    public static SandyEvent getCurrEvent(int n)
    {
        if (currEvents == null || n < 0 || n >= currEvents.Length)
        {
            return null;
        }
        return currEvents[n];
    }

    public override string ToString()
    {
        return "SandyEvent(" + name + ")";
    }
}

/// <summary>
/// Listeners by event name, each a SandyEvent record holding the callback and the sign (domain).
/// A callback is registered once per name; removing with an empty callback removes the sign's
/// listeners of that name.
/// </summary>
public class SandyEventDispatcher
{
    readonly Dictionary<string, List<SandyEvent>> listeners = new Dictionary<string, List<SandyEvent>>();

    public void add(string evtName, SandyEvent.EventCallback callback, string sign)
    {
        if (callback == null || find(evtName, callback, 0) != null)
        {
            return;
        }
        SandyEvent l = new SandyEvent(evtName);
        l.mCachedCallback = callback;
        l.sign = sign;
        list(evtName).Add(l);
    }

    public void add(string evtName, int callback, string sign)
    {
        if (callback <= 0 || find(evtName, null, callback) != null)
        {
            return;
        }
        SandyEvent l = new SandyEvent(evtName);
        l.mCachedCallbackProxyId = callback;
        l.sign = sign;
        list(evtName).Add(l);
    }

    public void remove(string evtName, SandyEvent.EventCallback callback, string sign)
    {
        List<SandyEvent> ls;
        if (!listeners.TryGetValue(evtName, out ls)) return;
        if (callback == null)
        {
            ls.RemoveAll(l => l.sign == sign);
        }
        else
        {
            ls.RemoveAll(l => l.mCachedCallback == callback);
        }
    }

    public void remove(string evtName, int callback, string sign)
    {
        List<SandyEvent> ls;
        if (!listeners.TryGetValue(evtName, out ls)) return;
        if (callback <= 0)
        {
            ls.RemoveAll(l => l.sign == sign);
        }
        else
        {
            ls.RemoveAll(l => l.mCachedCallbackProxyId == callback);
        }
    }

    public void removeBySign(string sign)
    {
        foreach (List<SandyEvent> ls in listeners.Values)
        {
            ls.RemoveAll(l => l.sign == sign);
        }
    }

    public void removeAll()
    {
        listeners.Clear();
    }

    /// <summary>
    /// Calls the listeners registered when the dispatch starts; one removed by an earlier
    /// listener during the dispatch is skipped.
    /// </summary>
    public void dispatch(SandyEvent evt)
    {
        List<SandyEvent> ls;
        if (evt == null || evt.name == null || !listeners.TryGetValue(evt.name, out ls) || ls.Count == 0)
        {
            return;
        }
        SandyEvent[] copy = ls.ToArray();
        for (int i = 0; i < copy.Length; i++)
        {
            if (ls.Contains(copy[i]))
            {
                copy[i].Execute(evt);
            }
        }
    }

    /// <summary>One line per event name: the name, the listener count and their signs.</summary>
    public List<string> logs()
    {
        List<string> l = new List<string>();
        foreach (KeyValuePair<string, List<SandyEvent>> kv in listeners)
        {
            if (kv.Value.Count == 0) continue;
            l.Add(kv.Key + ":" + kv.Value.Count + " " + string.Join(",", kv.Value.ConvertAll(e => e.sign).ToArray()));
        }
        return l;
    }

    List<SandyEvent> list(string evtName)
    {
        List<SandyEvent> ls;
        if (!listeners.TryGetValue(evtName, out ls))
        {
            ls = new List<SandyEvent>();
            listeners[evtName] = ls;
        }
        return ls;
    }

    SandyEvent find(string evtName, SandyEvent.EventCallback callback, int proxyId)
    {
        List<SandyEvent> ls;
        if (!listeners.TryGetValue(evtName, out ls)) return null;
        return ls.Find(l => callback != null ? l.mCachedCallback == callback : l.mCachedCallbackProxyId == proxyId);
    }
}
