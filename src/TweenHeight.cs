/*
 * Tweens only the height of a RectTransform, keeping its width; on other transforms it does
 * nothing.
 */
using UnityEngine;

/// <summary>
/// Changes the RectTransform's height from from to to.
/// </summary>
public class TweenHeight : UITweener
{
    public int from;
    public int to;

    protected override void Sample(float factor)
    {
        RectTransform rect = transform as RectTransform;
        if (rect != null)
        {
            // Heights are whole numbers: from 100 to 150 at factor 0.3 gives 115.
            rect.sizeDelta = new Vector2(rect.sizeDelta.x, Mathf.RoundToInt(Mathf.Lerp(from, to, factor)));
        }
    }

    public static TweenHeight Begin(GameObject go, float duration, int height)
    {
        TweenHeight comp = Begin<TweenHeight>(go, duration);
        RectTransform rect = go.transform as RectTransform;
        // Without a RectTransform, from stays 0.
        comp.from = rect != null ? Mathf.RoundToInt(rect.sizeDelta.y) : 0;
        comp.to = height;
        return comp;
    }
}
