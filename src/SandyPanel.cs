using UnityEngine;

/// <summary>
/// A UI container. Its sorting order is the override sorting of a Canvas on the same object, so a
/// panel draws over the panels with lower orders whatever its place in the hierarchy.
/// </summary>
public class SandyPanel : SandyComponent
{
    private int _sortingOrder;

    /// <summary>
    /// The draw depth of the panel inside its canvas.
    /// </summary>
    public int depth { get; set; }

    public int sortingOrder
    {
        get { return _sortingOrder; }
        set
        {
            _sortingOrder = value;
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = gameObject.AddComponent<Canvas>();
            }
            canvas.overrideSorting = true;
            canvas.sortingOrder = value;
        }
    }

    public float height
    {
        get
        {
            RectTransform rt = transform as RectTransform;
            return rt == null ? 0 : rt.rect.height;
        }
    }

    /// <summary>
    /// Hides the panel at once: the object is deactivated.
    /// </summary>
    public void forceHide()
    {
        gameObject.SetActive(false);
    }

    public void forceShow()
    {
        gameObject.SetActive(true);
    }
}
