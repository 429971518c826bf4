using UnityEngine;

/// <summary>
/// Base of the project's behaviours: the started flag that startMono sets, show/hide, the app
/// events on SandyCore.game, and registration in SandyMonoBehCache from startMono to OnDestroy.
/// </summary>
public class SandyMonoBehaviour : MonoBehaviour, ISandyMonoCache
{
    public bool started;
    /// <summary>The load that made this object (set by the asset loader).</summary>
    public ResTempData resData;

    public virtual void startMono()
    {
        started = true;
        SandyMonoBehCache.add(this);
    }

    public static void trace(params object[] args)
    {
        SandyDebug.Log(args);
    }

    public static void LogError(params object[] args)
    {
        SandyDebug.LogError(args);
    }

    public virtual void show(bool isFirst = false)
    {
        gameObject.SetActive(true);
    }

    public virtual void hide()
    {
        gameObject.SetActive(false);
    }

    public void setAllChildVisible(bool b)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(b);
        }
    }

    /// <summary>Listens on the app event bus (SandyCore.game); sign is the domain it is removed by.</summary>
    public void listenerAppEvent(string evtName, SandyEvent.EventCallback callback, string sign)
    {
        if (SandyCore.game == null) return;
        SandyCore.game.addEventListener(evtName, callback, sign);
    }

    public void sendAppEvent(SandyEvent evt)
    {
        if (SandyCore.game == null) return;
        SandyCore.game.dispatchEvent(evt);
    }

    public void sendAppEvent(string evtName)
    {
        sendAppEvent(new SandyEvent(evtName));
    }

    public virtual void OnDestroy()
    {
        SandyMonoBehCache.remove(this);
    }
}
