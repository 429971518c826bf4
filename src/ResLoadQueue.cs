using System.Collections.Generic;

/// <summary>A load that waits its turn in a ResLoadQueue.</summary>
public class ResLoadQueueItem
{
    public ResTempData dat;
    public bool isAsset;
    public string resId = string.Empty;

    public ResLoadQueueItem(ResTempData dat, bool isAsset)
    {
        this.dat = dat;
        this.isAsset = isAsset;
        resId = dat.resIdNoScene_low;
    }
}

/// <summary>
/// Load modes per scene. A scene in mode 2 loads one resource at a time: a load asked for while
/// another of that scene runs waits, and starts when the running one completes, fails or is
/// unloaded. Every other scene loads at once.
/// </summary>
public class ResLoadQueue
{
    public const int modeSerial = 2;

    static readonly Dictionary<string, int> modes = new Dictionary<string, int>();
    static readonly Dictionary<string, ResLoadQueue> queues = new Dictionary<string, ResLoadQueue>();

    readonly List<ResLoadQueueItem> waiting = new List<ResLoadQueueItem>();
    ResLoadQueueItem running;

    public static void setLoadMode(string scene, int mode)
    {
        if (string.IsNullOrEmpty(scene))
        {
            return;
        }
        modes[scene] = mode;
    }

    /// <summary>
    /// Called by ResLoadScene.loader: true when the load has to wait its turn (it is queued and
    /// ResManager.loader is called again for it later).
    /// </summary>
    public static bool wait(ResTempData dat, bool isAsset)
    {
        int mode;
        if (string.IsNullOrEmpty(dat.scene) || !modes.TryGetValue(dat.scene, out mode) || mode != modeSerial)
        {
            return false;
        }
        ResLoadQueue q;
        if (!queues.TryGetValue(dat.scene, out q))
        {
            q = new ResLoadQueue();
            queues.Add(dat.scene, q);
        }
        string id = dat.resIdNoScene_low;
        if (q.running == null || q.running.resId == id)
        {
            if (q.running == null)
            {
                q.running = new ResLoadQueueItem(dat, isAsset);
            }
            return false;
        }
        q.waiting.Add(new ResLoadQueueItem(dat, isAsset));
        return true;
    }

    public static void loaderComplete(ResTempData dat)
    {
        finished(dat);
    }

    public static void loaderError(ResTempData dat)
    {
        finished(dat);
    }

    /// <summary>A waiting load that is unloaded leaves the queue; the running one lets the next start.</summary>
    public static void loaderUnload(ResTempData dat)
    {
        if (dat == null || string.IsNullOrEmpty(dat.scene))
        {
            return;
        }
        ResLoadQueue q;
        if (!queues.TryGetValue(dat.scene, out q))
        {
            return;
        }
        q.waiting.RemoveAll(item => item.dat == dat);
        finished(dat);
    }

    /// <summary>Drops the scene's queue: the waiting loads never start.</summary>
    public static void stop(string scene)
    {
        if (!string.IsNullOrEmpty(scene))
        {
            queues.Remove(scene);
        }
    }

    static void finished(ResTempData dat)
    {
        if (dat == null || string.IsNullOrEmpty(dat.scene))
        {
            return;
        }
        ResLoadQueue q;
        if (!queues.TryGetValue(dat.scene, out q) || q.running == null || q.running.resId != dat.resIdNoScene_low)
        {
            return;
        }
        q.running = null;
        if (q.waiting.Count == 0)
        {
            return;
        }
        ResLoadQueueItem next = q.waiting[0];
        q.waiting.RemoveAt(0);
        ResManager.loader(next.dat, next.isAsset);
    }
}
