using UnityEngine;

/// <summary>
/// Moves the target along the quadratic curve from fromPos through the pull of ctrlPos to toPos:
/// the RectTransform's anchored position, or the local position of a plain transform.
/// </summary>
public class SandyTweenBezier2D : SandyTweenBase
{
    public Vector3 ctrlPos;

    public SandyTweenBezier2D(GameObject target, float duration) : base(target, duration)
    {
    }

    protected override void onUpdate(float t)
    {
        if (target == null)
        {
            return;
        }
        float u = 1 - t;
        Vector3 pos = u * u * fromPos + 2 * u * t * ctrlPos + t * t * toPos;
        RectTransform rect = target.transform as RectTransform;
        if (rect != null)
        {
            rect.anchoredPosition3D = pos;
        }
        else
        {
            target.transform.localPosition = pos;
        }
    }
}
