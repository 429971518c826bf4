using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One timer: a timeout (runs once), an interval (repeats) or a frame listener (every frame).
/// </summary>
public class TimerData
{
    public delegate void setFunction(params object[] args);

    public int id;
    public setFunction fun;
    public float delay;
    public float elapsed;
    public string domain;
    public object[] args;
    public bool repeat;
    public bool everyFrame;
    public bool skipPause;
    public bool removed;
}

/// <summary>
/// Timeouts, intervals and frame listeners, ticked once per frame by a hidden runner object, which
/// also drives Tasks. While the game is paused (SandyGame.isPause) and flag2 is set, only timers
/// and tasks marked skipPause go on.
/// </summary>
public class TimeManager
{
    public static bool flag2 = false;

    static TimeManager _instance;
    public static TimeManager Instance()
    {
        if (_instance == null)
        {
            _instance = new TimeManager();
        }
        return _instance;
    }

    readonly Dictionary<int, TimerData> timers = new Dictionary<int, TimerData>();
    readonly List<TimerData> order = new List<TimerData>();
    int id_n;
    TimeManagerRunner runner;

    long serverTimeBase;
    float serverTimeSyncAt = -1f;

    public static bool paused
    {
        get { return flag2 && SandyGame.isPause; }
    }

    /// <summary>The runner object; made again if a scene change or test destroyed it.</summary>
    public MonoBehaviour getRunner()
    {
        if (runner == null)
        {
            GameObject go = new GameObject("TimeManager");
            Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<TimeManagerRunner>();
        }
        return runner;
    }

    TimerData add(TimerData.setFunction fun, float delay, string domain, object[] args, bool repeat, bool everyFrame)
    {
        getRunner();
        TimerData t = new TimerData();
        t.id = ++id_n;
        t.fun = fun;
        t.delay = delay;
        t.domain = domain;
        t.args = args ?? new object[0];
        t.repeat = repeat;
        t.everyFrame = everyFrame;
        timers[t.id] = t;
        order.Add(t);
        return t;
    }

    /// <summary>Calls fun(args) once, delay seconds from now. Returns the id for clearInterval.</summary>
    public int setTimeout(TimerData.setFunction fun, float delay, string domain, params object[] args)
    {
        return add(fun, delay, domain, args, false, false).id;
    }

    /// <summary>Calls fun(args) every delay seconds until cleared.</summary>
    public int setInterval(TimerData.setFunction fun, float delay, string domain, params object[] args)
    {
        return add(fun, delay, domain, args, true, false).id;
    }

    /// <summary>Removes a timeout or an interval.</summary>
    public void clearInterval(int id)
    {
        remove(id);
    }

    public int addFrameListener(TimerData.setFunction fun, string domain)
    {
        return add(fun, 0f, domain, null, true, true).id;
    }

    public void removeFrameListener(int id)
    {
        remove(id);
    }

    void remove(int id)
    {
        TimerData t;
        if (timers.TryGetValue(id, out t))
        {
            t.removed = true;
            timers.Remove(id);
            order.Remove(t);
        }
    }

    public void removeAllTimeByDomain(string domain)
    {
        for (int i = order.Count - 1; i >= 0; i--)
        {
            TimerData t = order[i];
            if (t.domain == domain)
            {
                remove(t.id);
            }
        }
    }

    /// <summary>Keeps timer id running while the game is paused.</summary>
    public void skipPause(int id, bool b)
    {
        TimerData t;
        if (timers.TryGetValue(id, out t))
        {
            t.skipPause = b;
        }
    }

    /// <summary>
    /// Marks SandyTimeUtils.serverTime (milliseconds) as just received from the server; from now on
    /// it advances with real time every frame.
    /// </summary>
    public void startServerTime()
    {
        serverTimeBase = SandyTimeUtils.serverTime;
        serverTimeSyncAt = Time.realtimeSinceStartup;
    }

    public List<string> logs()
    {
        List<string> l = new List<string>();
        l.Add("timers:" + order.Count + " paused:" + paused);
        for (int i = 0; i < order.Count; i++)
        {
            TimerData t = order[i];
            l.Add(t.id + " " + t.domain + (t.everyFrame ? " frame" : t.repeat ? " interval " + t.delay : " timeout " + t.delay));
        }
        return l;
    }

    internal void onFrame()
    {
        if (serverTimeSyncAt >= 0f)
        {
            SandyTimeUtils.serverTime = serverTimeBase + (long)((Time.realtimeSinceStartup - serverTimeSyncAt) * 1000f);
        }
        bool p = paused;
        float dt = Time.deltaTime;
        TimerData[] copy = order.ToArray();
        for (int i = 0; i < copy.Length; i++)
        {
            TimerData t = copy[i];
            if (t.removed || (p && !t.skipPause))
            {
                continue;
            }
            if (!t.everyFrame)
            {
                t.elapsed += dt;
                if (t.elapsed < t.delay)
                {
                    continue;
                }
                t.elapsed = t.repeat && t.delay > 0f ? t.elapsed - t.delay : 0f;
                if (!t.repeat)
                {
                    remove(t.id);
                }
            }
            try
            {
                t.fun(t.args);
            }
            catch (System.Exception e)
            {
                SandyDebug.LogError("timer error", t.domain, e);
            }
        }
    }
}

/// <summary>The hidden object that ticks TimeManager each frame and runs Tasks' coroutines.</summary>
public class TimeManagerRunner : MonoBehaviour
{
    void Update()
    {
        TimeManager.Instance().onFrame();
    }
}
