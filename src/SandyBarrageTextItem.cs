using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One barrage line. play puts the text at the right edge of the area's content, on this item's
/// row (posYInContent), and scrolls it left at speed; once it has left the content the item render
/// is deactivated, which frees the slot.
/// </summary>
public class SandyBarrageTextItem : SandyComponent
{
    public float posYInContent;
    public SandyItemRender parentItemRender;
    public SandyBarrageTextArea parentBarrageTextArea;
    /// <summary>
    /// Scroll speed in UI units per second.
    /// </summary>
    public float speed = 100;

    private Text _textComp;
    private bool _playing;

    public void play(string msg)
    {
        if (_textComp == null)
        {
            _textComp = GetComponentInChildren<Text>(true);
        }
        if (_textComp != null)
        {
            _textComp.text = msg;
        }
        RectTransform content = parentBarrageTextArea.getContent().transform as RectTransform;
        parentItemRender.rectTransform.anchoredPosition = new Vector2(content.rect.width, posYInContent);
        _playing = true;
    }

    private void Update()
    {
        if (!_playing)
        {
            return;
        }
        RectTransform rt = parentItemRender.rectTransform;
        Vector2 pos = rt.anchoredPosition;
        pos.x -= speed * Time.deltaTime;
        rt.anchoredPosition = pos;
        float width = _textComp != null ? _textComp.preferredWidth : rt.rect.width;
        if (pos.x + width < 0)
        {
            _playing = false;
            parentItemRender.gameObject.SetActive(false);
        }
    }
}
