/*
 * Tweens the local scale, with from and to defaulting to unit scale; Begin starts from the current
 * scale.
 */
using UnityEngine;

/// <summary>
/// Scales the local scale from from to to.
/// </summary>
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Sample(float factor)
    {
        // Each axis lerps separately, so from (1,1,1) to (2,0,1) at 0.5 gives (1.5,0.5,1).
        transform.localScale = Vector3.Lerp(from, to, factor);
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = go.transform.localScale;
        comp.to = scale;
        return comp;
    }
}
