/*
 * Fades opacity: the value property reads and writes the alpha of a CanvasGroup when the object
 * has one, else the alpha of its Graphic colour, and Sample lerps from from to to.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the alpha of the object's CanvasGroup, or else of its Graphic's colour.
/// </summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    public float value
    {
        get
        {
            // A CanvasGroup wins over a Graphic; with neither, the getter reports 1 and the setter
            // changes nothing.
            CanvasGroup group = GetComponent<CanvasGroup>();
            if (group != null)
            {
                return group.alpha;
            }
            Graphic graphic = GetComponent<Graphic>();
            return graphic != null ? graphic.color.a : 1f;
        }
        set
        {
            CanvasGroup group = GetComponent<CanvasGroup>();
            if (group != null)
            {
                group.alpha = value;
                return;
            }
            Graphic graphic = GetComponent<Graphic>();
            if (graphic != null)
            {
                // Color is a struct, so it is copied, changed and written back.
                Color c = graphic.color;
                c.a = value;
                graphic.color = c;
            }
        }
    }

    protected override void Sample(float factor)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        return comp;
    }
}
