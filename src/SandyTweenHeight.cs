using UnityEngine;

/// <summary>
/// Changes the height of the target's RectTransform from fromPos.y to toPos.y.
/// </summary>
public class SandyTweenHeight : SandyTweenBase
{
    public SandyTweenHeight(GameObject target, float duration) : base(target, duration)
    {
    }

    protected override void onUpdate(float t)
    {
        RectTransform rect = target == null ? null : target.transform as RectTransform;
        if (rect == null)
        {
            return;
        }
        Vector2 size = rect.sizeDelta;
        size.y = Mathf.LerpUnclamped(fromPos.y, toPos.y, t);
        rect.sizeDelta = size;
    }
}
