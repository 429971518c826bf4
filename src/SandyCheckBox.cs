using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A check box: a click toggles selected, and inside a SandyCheckGroup a click selects it and the
/// group clears the others. Each change dispatches onChangeEvent with the new state as data. The
/// optional child "Checkmark" shows the state and the child "Label" holds the text.
/// </summary>
public class SandyCheckBox : SandyComponent
{
    private bool _selected;
    private Text _labelComp;
    private GameObject _checkmark;
    private SandyCheckGroup _group;

    protected override void myAwake()
    {
        if (_myAwake)
        {
            return;
        }
        base.myAwake();
        Transform t = transform.Find("Label");
        if (t != null)
        {
            _labelComp = t.GetComponent<Text>();
        }
        t = transform.Find("Checkmark");
        if (t != null)
        {
            _checkmark = t.gameObject;
            _checkmark.SetActive(_selected);
        }
        if (transform.parent != null)
        {
            _group = transform.parent.GetComponent<SandyCheckGroup>();
        }
        addEventListener(SandyEventEnum.onClickEvent, onClickHandle, string.Empty);
    }

    private void onClickHandle(SandyEvent evt)
    {
        selected = _group != null ? true : !_selected;
    }

    public string label
    {
        get
        {
            myAwake();
            return _labelComp != null ? _labelComp.text : string.Empty;
        }
        set
        {
            myAwake();
            if (_labelComp != null)
            {
                _labelComp.text = value;
            }
        }
    }

    public override void setSelected(bool b)
    {
        selected = b;
        base.setSelected(b);
    }

    public bool selected
    {
        get { return _selected; }
        set
        {
            myAwake();
            if (_selected == value)
            {
                return;
            }
            _selected = value;
            if (_checkmark != null)
            {
                _checkmark.SetActive(value);
            }
            if (value && _group != null)
            {
                _group.onSelected(this);
            }
            SandyEvent evt = new SandyEvent(SandyEventEnum.onChangeEvent);
            evt.target = this;
            evt.data = value;
            dispatchEvent(evt);
        }
    }
}
