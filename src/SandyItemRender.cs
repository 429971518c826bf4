using UnityEngine;

/// <summary>
/// One item of a list or area.
/// </summary>
public class SandyItemRender : SandyComponent
{
    public RectTransform rectTransform
    {
        get { return transform as RectTransform; }
    }
}
