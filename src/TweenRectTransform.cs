using UnityEngine;

/// <summary>
/// Moves the RectTransform's anchored position from from to to.
/// </summary>
public class TweenRectTransform : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        RectTransform rect = transform as RectTransform;
        if (rect != null)
        {
            rect.anchoredPosition3D = Vector3.Lerp(from, to, factor);
        }
    }
}
