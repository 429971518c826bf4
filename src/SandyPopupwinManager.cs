using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens popup windows from their views (Resources path popSign) in a container under the UI root,
/// gives them ids and sorting orders (SandyPopwinSort), and closes them by id into
/// SandyPopupwinCache for reuse.
/// </summary>
public class SandyPopupwinManager
{
    private static SandyPopupwinManager _instance;

    private GameObject popCont;
    private List<SandyPopupwin> openList = new List<SandyPopupwin>();
    private int popId_n;

    public static SandyPopupwinManager Instance()
    {
        if (_instance == null)
        {
            _instance = new SandyPopupwinManager();
        }
        return _instance;
    }

    /// <summary>
    /// Makes the popup container, beside SandyPopupwinCache.delUIobj under the UI root.
    /// </summary>
    public void initCont()
    {
        if (popCont != null)
        {
            return;
        }
        popCont = new GameObject("popwinContainer");
        if (SandyPopupwinCache.delUIobj != null)
        {
            popCont.transform.SetParent(SandyPopupwinCache.delUIobj.transform.parent, false);
        }
    }

    /// <summary>
    /// Brings the popup container in front of the other UI.
    /// </summary>
    public void movePopwinFront()
    {
        if (popCont != null)
        {
            popCont.transform.SetAsLastSibling();
        }
    }

    public void openPopupwin(SandyPopupwinData data)
    {
        GameObject go = SandyPopupwinCache.take(data.popSign);
        if (go == null)
        {
            UnityEngine.Object res = string.IsNullOrEmpty(data.popSign) ? null : Resources.Load(data.popSign);
            if (res == null)
            {
                SandyDebug.LogWarning("popwin view not found", data.popSign);
                return;
            }
            go = UnityEngine.Object.Instantiate(res) as GameObject;
        }
        if (popCont != null)
        {
            go.transform.SetParent(popCont.transform, false);
        }
        SandyPopupwin win = go.GetComponent<SandyPopupwin>();
        if (win == null)
        {
            Type cls = string.IsNullOrEmpty(data.popCls) ? null : Type.GetType(data.popCls);
            if (cls == null || !typeof(SandyPopupwin).IsAssignableFrom(cls))
            {
                cls = typeof(SandyPopupwin);
            }
            win = go.AddComponent(cls) as SandyPopupwin;
        }
        data.popId = ++popId_n;
        win.popData = data;
        win.isTop = data.isTop;
        if (data is SandyConfirmWinData)
        {
            SandyPopwinSort.sortConfirm(win);
        }
        else
        {
            SandyPopwinSort.sort(win);
        }
        openList.Add(win);
        win.open();
    }

    public void closePopwinByPopId(int popId)
    {
        for (int i = 0; i < openList.Count; i++)
        {
            SandyPopupwin win = openList[i];
            if (win != null && win.popData.popId == popId)
            {
                openList.RemoveAt(i);
                SandyPopupwinCache.put(win.popData.popSign, win.gameObject);
                return;
            }
        }
    }

    /// <summary>
    /// The highest sorting order of the open ordinary popups (not top, not confirm); 0 when none.
    /// </summary>
    public int getMaxOrderOpenPopwin()
    {
        int max = 0;
        for (int i = 0; i < openList.Count; i++)
        {
            SandyPopupwin win = openList[i];
            if (win != null && !win.isTop && !(win.popData is SandyConfirmWinData) && win.sortingOrder > max)
            {
                max = win.sortingOrder;
            }
        }
        return max;
    }

    /// <summary>
    /// The open confirm window with the highest sorting order, or null.
    /// </summary>
    public SandyPopupwin getMaxConfirmPopId()
    {
        SandyPopupwin top = null;
        for (int i = 0; i < openList.Count; i++)
        {
            SandyPopupwin win = openList[i];
            if (win != null && win.popData is SandyConfirmWinData && (top == null || win.sortingOrder > top.sortingOrder))
            {
                top = win;
            }
        }
        return top;
    }

    /// <summary>
    /// Per frame: windows whose views were destroyed (a scene change) leave the open list.
    /// </summary>
    public void Update()
    {
        for (int i = openList.Count - 1; i >= 0; i--)
        {
            if (openList[i] == null)
            {
                openList.RemoveAt(i);
            }
        }
    }
}

/// <summary>
/// Closed popup views, kept inactive under delUIobj by view path and handed out again on the next
/// open of the same view.
/// </summary>
public class SandyPopupwinCache
{
    public static GameObject delUIobj;

    private static Dictionary<string, List<GameObject>> cache = new Dictionary<string, List<GameObject>>();

    public static void put(string popSign, GameObject go)
    {
        if (delUIobj == null || string.IsNullOrEmpty(popSign))
        {
            UnityEngine.Object.Destroy(go);
            return;
        }
        go.SetActive(false);
        go.transform.SetParent(delUIobj.transform, false);
        List<GameObject> list;
        if (!cache.TryGetValue(popSign, out list))
        {
            list = new List<GameObject>();
            cache[popSign] = list;
        }
        list.Add(go);
    }

    public static GameObject take(string popSign)
    {
        List<GameObject> list;
        if (string.IsNullOrEmpty(popSign) || !cache.TryGetValue(popSign, out list))
        {
            return null;
        }
        while (list.Count > 0)
        {
            GameObject go = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
            if (go != null)
            {
                return go;
            }
        }
        return null;
    }
}
