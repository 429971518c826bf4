/*
 * Keeps a static first-in, first-out list of loader and data pairs: add fills it, and each Update
 * call takes up to maxPerFrame pairs from the front and starts their loads. A disposed loader's
 * entry is dropped but still counts toward that frame's limit.
 */
using System.Collections.Generic;

/// <summary>
/// Spreads image loads over frames: loads added here start at most maxPerFrame a frame.
/// </summary>
public class ImageLoadQueue
{
    public const int maxPerFrame = 2;

    static readonly List<KeyValuePair<SandyLoader, ResTempData>> waiting = new List<KeyValuePair<SandyLoader, ResTempData>>();

    public static void add(SandyLoader loader, ResTempData dat)
    {
        if (loader == null || dat == null)
        {
            return;
        }
        // A loader is queued at most once. Adding it again removes its earlier entry, so it moves
        // to the back of the queue with the newer data.
        waiting.RemoveAll(item => item.Key == loader);
        waiting.Add(new KeyValuePair<SandyLoader, ResTempData>(loader, dat));
    }

    public static void Update()
    {
        for (int n = 0; n < maxPerFrame && waiting.Count > 0; n++)
        {
            KeyValuePair<SandyLoader, ResTempData> item = waiting[0];
            waiting.RemoveAt(0);
            if (!item.Key.isDispose)
            {
                item.Key.load(item.Value);
            }
        }
    }
}
