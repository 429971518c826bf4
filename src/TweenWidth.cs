/*
 * Tweens only the width of a RectTransform, keeping its height; on other transforms it does
 * nothing.
 */
using UnityEngine;

/// <summary>
/// Changes the RectTransform's width from from to to.
/// </summary>
public class TweenWidth : UITweener
{
    public int from;
    public int to;

    protected override void Sample(float factor)
    {
        RectTransform rect = transform as RectTransform;
        if (rect != null)
        {
            // Widths are rounded to whole numbers: from 200 to 100 at factor 0.25 gives 175.
            rect.sizeDelta = new Vector2(Mathf.RoundToInt(Mathf.Lerp(from, to, factor)), rect.sizeDelta.y);
        }
    }

    public static TweenWidth Begin(GameObject go, float duration, int width)
    {
        TweenWidth comp = Begin<TweenWidth>(go, duration);
        RectTransform rect = go.transform as RectTransform;
        // Without a RectTransform, from stays 0.
        comp.from = rect != null ? Mathf.RoundToInt(rect.sizeDelta.x) : 0;
        comp.to = width;
        return comp;
    }
}
