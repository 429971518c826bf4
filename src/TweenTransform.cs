using UnityEngine;

/// <summary>
/// Brings the local position, rotation and scale from those of from (or those the object had when
/// Begin ran) to those of to.
/// </summary>
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    private Vector3 mPos;
    private Quaternion mRot;
    private Vector3 mScale;

    protected override void Sample(float factor)
    {
        if (to == null)
        {
            return;
        }
        if (from != null)
        {
            mPos = from.localPosition;
            mRot = from.localRotation;
            mScale = from.localScale;
        }
        transform.localPosition = Vector3.Lerp(mPos, to.localPosition, factor);
        transform.localRotation = Quaternion.Slerp(mRot, to.localRotation, factor);
        transform.localScale = Vector3.Lerp(mScale, to.localScale, factor);
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform to)
    {
        TweenTransform comp = Begin<TweenTransform>(go, duration);
        comp.from = null;
        comp.mPos = go.transform.localPosition;
        comp.mRot = go.transform.localRotation;
        comp.mScale = go.transform.localScale;
        comp.to = to;
        return comp;
    }
}
