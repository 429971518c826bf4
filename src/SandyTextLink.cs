using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A Text whose rich text may hold links, &lt;a href=name&gt;shown text&lt;/a&gt;. A click on the
/// shown text of a link invokes onHrefClick with its name. The text is laid out on one line from
/// the left of the rect, fontSize / 2 wide per character.
/// </summary>
public class SandyTextLink : Text, IPointerClickHandler
{
    [Serializable]
    public class HrefClickEvent : UnityEvent<string> { }

    private static readonly Regex s_HrefRegex = new Regex(@"<a href=([^>\n\s]+)>(.*?)(</a>)", RegexOptions.Singleline);

    public HrefClickEvent onHrefClick = new HrefClickEvent();

    public void OnPointerClick(PointerEventData eventData)
    {
        Canvas c = canvas;
        Camera cam = c != null && c.renderMode != RenderMode.ScreenSpaceOverlay ? c.worldCamera : null;
        Vector3 world = cam != null ? cam.ScreenToWorldPoint(eventData.position) : (Vector3)eventData.position;
        Vector3 local = rectTransform.InverseTransformPoint(world);
        int index = (int)((local.x - rectTransform.rect.xMin) / (fontSize * 0.5f));
        // Index in the shown text: each link shows only its inner text.
        int shown = 0;
        int last = 0;
        foreach (Match m in s_HrefRegex.Matches(text))
        {
            shown += m.Index - last;
            int len = m.Groups[2].Value.Length;
            if (index >= shown && index < shown + len)
            {
                onHrefClick.Invoke(m.Groups[1].Value);
                return;
            }
            shown += len;
            last = m.Index + m.Length;
        }
    }
}
