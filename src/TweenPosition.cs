/*
 * Tweens the local position, relative to the parent; Begin starts from where the object is now.
 */
using UnityEngine;

/// <summary>
/// Moves the local position from from to to.
/// </summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        // Factor 0 gives from and 1 gives to; Vector3.Lerp clamps values outside that range.
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = go.transform.localPosition;
        comp.to = pos;
        return comp;
    }
}
