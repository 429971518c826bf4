using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A label over the Text on its object. After checkSpace, spaces are shown as no-break spaces, so
/// the text wraps only where it has to and not at every space.
/// </summary>
public class SandyText : SandyComponent
{
    private Text _textComp;
    private bool _checkSpace;
    private string _text = string.Empty;

    protected override void myAwake()
    {
        if (_myAwake)
        {
            return;
        }
        base.myAwake();
        _textComp = GetComponent<Text>();
        if (_textComp != null)
        {
            _text = _textComp.text;
        }
    }

    public string text
    {
        get
        {
            myAwake();
            return _text;
        }
        set
        {
            myAwake();
            _text = value ?? string.Empty;
            if (_textComp != null)
            {
                _textComp.text = _checkSpace ? _text.Replace(' ', '\u00A0') : _text;
            }
        }
    }

    public void checkSpace()
    {
        _checkSpace = true;
        text = text;
    }
}
