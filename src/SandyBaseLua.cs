using UnityEngine;

/// <summary>
/// Base of SandyGame: the app event bus (listeners by event name and sign) and the shared objects
/// GameMain sets up, which live in SandyCore's statics so every reader sees them.
/// </summary>
public class SandyBaseLua : SandyMonoBehaviour
{
    /// <summary>When set, a listener added without a sign is reported, since no domain can remove it.</summary>
    public bool forceSign;

    /// <summary>The app event listeners.</summary>
    public readonly SandyEventDispatcher eventDis = new SandyEventDispatcher();

    public LuaScriptMgr mgr
    {
        get { return LuaScriptMgr.Instance; }
    }

    public SandyUIRoot uiRoot
    {
        get { return SandyCore.uiRoot; }
        set { SandyCore.uiRoot = value; }
    }

    public GameObject soundObj
    {
        get { return SandyCore.soundObj; }
        set { SandyCore.soundObj = value; }
    }

    public SandySocketManager mainSocketManager
    {
        get { return SandyCore.mainSocketManager; }
        set { SandyCore.mainSocketManager = value; }
    }

    public SandySocketManager chatSocketManager
    {
        get { return SandyCore.chatSocketManager; }
        set { SandyCore.chatSocketManager = value; }
    }

    public Camera trailCam
    {
        get { return SandyCore.trailCam; }
        set { SandyCore.trailCam = value; }
    }

    public GameObject trailObj
    {
        get { return SandyCore.trailObj; }
        set { SandyCore.trailObj = value; }
    }

    public Camera popSceneCam
    {
        get { return SandyCore.popSceneCam; }
        set { SandyCore.popSceneCam = value; }
    }

    public Camera battleMiddleCam
    {
        get { return SandyCore.battleMiddleCam; }
        set { SandyCore.battleMiddleCam = value; }
    }

    void checkSign(string evtName, string sign)
    {
        if (forceSign && string.IsNullOrEmpty(sign))
        {
            LogError("app event listener without sign", evtName);
        }
    }

    public void addEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        checkSign(evtName, sign);
        eventDis.add(evtName, callback, sign);
    }

    public void addEventListener(string evtName, int callback, string sign = "")
    {
        checkSign(evtName, sign);
        eventDis.add(evtName, callback, sign);
    }

    public void removeEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        eventDis.remove(evtName, callback, sign);
    }

    public void removeEventListener(string evtName, int callback, string sign = "")
    {
        eventDis.remove(evtName, callback, sign);
    }

    /// <summary>Removes every app event listener added with this sign.</summary>
    public void removeAllAppEventByDomain(string sign)
    {
        eventDis.removeBySign(sign);
    }

    public void dispatchEvent(SandyEvent evt)
    {
        eventDis.dispatch(evt);
    }
}
