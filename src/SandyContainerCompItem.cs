using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks an item a container created for a scene (put on the item's view). Clearing a scene
/// destroys its items.
/// </summary>
public class SandyContainerCompItem : MonoBehaviour
{
    public string scene;

    static readonly List<SandyContainerCompItem> items = new List<SandyContainerCompItem>();

    void Awake()
    {
        items.Add(this);
    }

    void OnDestroy()
    {
        items.Remove(this);
    }

    public static void removeAll(string sc)
    {
        if (string.IsNullOrEmpty(sc))
        {
            return;
        }
        foreach (SandyContainerCompItem item in items.ToArray())
        {
            if (item.scene == sc)
            {
                destroy(item);
            }
        }
    }

    /// <summary>Destroys the items of every scene that is no longer shown.</summary>
    public static void removeAllByScene()
    {
        foreach (SandyContainerCompItem item in items.ToArray())
        {
            if (!ResManager.sceneIsShow(item.scene))
            {
                destroy(item);
            }
        }
    }

    static void destroy(SandyContainerCompItem item)
    {
        items.Remove(item);
        if (item != null && item.gameObject != null)
        {
            Object.Destroy(item.gameObject);
        }
    }
}
