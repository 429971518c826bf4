using System.Collections.Generic;

/// <summary>
/// The live project behaviours (between startMono and OnDestroy). A destroyed one is held a
/// little longer (DelayDisposeObj.delayDisposeTime seconds) before its references are dropped, so
/// late calls from Lua still find it.
/// </summary>
public class SandyMonoBehCache
{
    public static List<ISandyMonoCache> monos = new List<ISandyMonoCache>();
    public static List<DelayDisposeObj> delayObjs = new List<DelayDisposeObj>();

    public static void add(ISandyMonoCache mono)
    {
        if (!monos.Contains(mono))
        {
            monos.Add(mono);
        }
    }

    public static void remove(ISandyMonoCache mono)
    {
        if (!monos.Remove(mono))
        {
            return;
        }
        DelayDisposeObj d = new DelayDisposeObj();
        d.mono = mono;
        d.gameObject = mono.gameObject;
        d.record();
        delayObjs.Add(d);
    }

    public static void Update()
    {
        if (delayObjs.Count == 0)
        {
            return;
        }
        float now = SandyTimeUtils.getRealTime();
        delayObjs.RemoveAll(d => d.ClearCachedArgs(now, null));
    }
}
