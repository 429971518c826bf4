using System.Collections.Generic;

/// <summary>
/// A callback kept in a tween's onFinished list.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();

    private Callback mCallback;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    /// <summary>Adds the callback to the list once; returns its entry.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
        {
            return null;
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].mCallback == callback)
            {
                return list[i];
            }
        }
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    /// <summary>Calls every callback of the list, in order.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        EventDelegate[] all = list.ToArray();
        for (int i = 0; i < all.Length; i++)
        {
            if (all[i].mCallback != null)
            {
                all[i].mCallback();
            }
        }
    }
}
