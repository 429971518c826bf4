/*
 * Gives plain (non-MonoBehaviour) objects their own event dispatcher, logging shortcuts, and
 * app-level event and popup access. Timeouts and frame listeners are registered through
 * TimeManager, and their ids are recorded here. Dispose runs once: it clears every recorded id and
 * removes every listener. After that, the object keeps no timer or listener of its own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the plain (new-ed) workers such as loaders and loading stages: its own event listeners,
/// timers and frame listeners that Dispose clears, and access to the app events and popups.
/// </summary>
public class RalreLinMonoBehaviour
{
    public ResTempData resData;
    public bool isDispose;
    /// <summary>While false, removeAllEventListener keeps the listeners.</summary>
    public bool removeAllEvtEnabled = true;

    readonly SandyEventDispatcher events = new SandyEventDispatcher();
    /// <summary>
    /// Holds the ids returned by setTimeout and addFrameListener. clearSetTimeout and
    /// removeFrameListener take their id out, so Dispose only clears the ids still recorded.
    /// </summary>
    readonly List<int> timeIds = new List<int>();

    public GameObject gameObject
    {
        get { return getGameObject(); }
    }

    /// <summary>
    /// The base has no GameObject, so the gameObject property gives null unless a subclass
    /// overrides this.
    /// </summary>
    public virtual GameObject getGameObject()
    {
        return null;
    }

    public static void trace(params object[] args)
    {
        SandyDebug.Log(args);
    }

    public static void LogError(params object[] args)
    {
        SandyDebug.LogError(args);
    }

    public static void LogWarning(params object[] args)
    {
        SandyDebug.LogWarning(args);
    }

    public virtual void addEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        events.add(evtName, callback, sign);
    }

    public virtual void addEventListener(string evtName, int callback, string sign = "")
    {
        events.add(evtName, callback, sign);
    }

    public virtual void removeEventListener(string evtName, SandyEvent.EventCallback callback, string sign = "")
    {
        events.remove(evtName, callback, sign);
    }

    public virtual void removeEventListener(string evtName, int callback, string sign = "")
    {
        events.remove(evtName, callback, sign);
    }

    public void removeAllEventListener()
    {
        // Dispose calls events.removeAll directly, so disposing clears the listeners even while
        // removeAllEvtEnabled is false.
        if (!removeAllEvtEnabled)
        {
            return;
        }
        events.removeAll();
    }

    public void dispatchEvent(SandyEvent evt)
    {
        // An event that already has a target keeps it; only an unset target becomes this object.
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

    public void sendAppEvent(SandyEvent evt)
    {
        // With no SandyCore.game, the event is dropped without notice.
        if (SandyCore.game != null)
        {
            SandyCore.game.dispatchEvent(evt);
        }
    }

    public void sendAppEvent(string evtName)
    {
        sendAppEvent(new SandyEvent(evtName));
    }

    public int setTimeout(TimerData.setFunction fun, float delay, string domain, params object[] args)
    {
        int id = TimeManager.Instance().setTimeout(fun, delay, domain, args);
        timeIds.Add(id);
        return id;
    }

    public void clearSetTimeout(int id)
    {
        TimeManager.Instance().clearInterval(id);
        timeIds.Remove(id);
    }

    public int addFrameListener(TimerData.setFunction fun, string domain)
    {
        int id = TimeManager.Instance().addFrameListener(fun, domain);
        timeIds.Add(id);
        return id;
    }

    public void removeFrameListener(int id)
    {
        TimeManager.Instance().removeFrameListener(id);
        timeIds.Remove(id);
    }

    /// <summary>Opens a confirm popup; the manager sets data.popId.</summary>
    public void openConfirm(SandyConfirmWinData data)
    {
        SandyPopupwinManager.Instance().openPopupwin(data);
    }

    /// <summary>Per-frame work of a subclass; the base has none.</summary>
    public virtual void Update()
    {
    }

    public virtual void Dispose()
    {
        // A second call returns here, so the recorded ids are cleared only once.
        if (isDispose)
        {
            return;
        }
        isDispose = true;
        for (int i = 0; i < timeIds.Count; i++)
        {
            // Frame-listener ids are cleared here with clearInterval as well, the same call used
            // for timeouts.
            TimeManager.Instance().clearInterval(timeIds[i]);
        }
        timeIds.Clear();
        events.removeAll();
    }
}
