using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the text-and-picture areas: a list of item renders under a content child.
/// </summary>
public class SandyTextImgAreaBase : SandyComponent
{
    protected List<SandyItemRender> items = new List<SandyItemRender>();

    /// <summary>
    /// Whether the area has resources to check before it shows; subclasses that do answer true.
    /// </summary>
    public virtual bool needCheckLoad()
    {
        return false;
    }

    /// <summary>
    /// The T on the child found at path name, or null.
    /// </summary>
    public T findSandyChild<T>(string name) where T : Component
    {
        Transform child = transform.Find(name);
        return child == null ? null : child.GetComponent<T>();
    }
}
