using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Changes the fillAmount of the target's Image from fromPos.x to toPos.x. setPassTime starts it
/// part way, as when a countdown shown again has already run for some seconds.
/// </summary>
public class SandyTweenFillAmount : SandyTweenBase
{
    public SandyTweenFillAmount(GameObject target, float duration) : base(target, duration)
    {
    }

    /// <summary>Seconds of the tween already gone; play keeps them, so call it after play.</summary>
    public void setPassTime(int passTime)
    {
        _delayTime = delay;
        _passTime = Mathf.Max(0, passTime);
        if (_running && duration > 0)
        {
            float r = Mathf.Min(1, _passTime / duration);
            onUpdate(ease(reverseBool ? 1 - r : r));
        }
    }

    protected override void onUpdate(float t)
    {
        Image image = target == null ? null : target.GetComponent<Image>();
        if (image == null)
        {
            return;
        }
        image.fillAmount = Mathf.LerpUnclamped(fromPos.x, toPos.x, t);
    }
}
