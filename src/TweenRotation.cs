using UnityEngine;

/// <summary>
/// Turns the local rotation from from to to (Euler angles); with quaternionLerp it turns the
/// shortest way between the two rotations instead of angle by angle.
/// </summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public bool quaternionLerp = false;

    protected override void Sample(float factor)
    {
        if (quaternionLerp)
        {
            transform.localRotation = Quaternion.Slerp(Quaternion.Euler(from), Quaternion.Euler(to), factor);
        }
        else
        {
            transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
        }
    }

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot, bool quaternionLerp)
    {
        TweenRotation comp = Begin<TweenRotation>(go, duration);
        comp.from = go.transform.localEulerAngles;
        comp.to = rot.eulerAngles;
        comp.quaternionLerp = quaternionLerp;
        return comp;
    }
}
