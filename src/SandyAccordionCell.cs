/*
 * One collapsible section of an accordion. It is made of a button whose child Text is the title
 * and whose child Image is an arrow, plus a Content child whose LayoutElement is shown or hidden.
 * myAwake finds these objects, hooks the button's click and records the Content's flexibleHeight
 * as the open height. A click may first close the other cells through acc, then toggles this one.
 * setExpand updates the button, the content, the title color and the arrow, and notifies the
 * accordion.
 */
using UnityEngine;
using UnityEngine.UI;

public class SandyAccordionCell : SandyComponent
{
    private GameObject objSprArrow;
    [HideInInspector]
    public int showType = 0;
    private LayoutElement m_ContentLayouEle;
	#region
	public Text title;
	public SandyButton button;

	public bool isExpand = false;

	public SandyAccordion acc;
	public int index = 0;

	public float contentHeight = 10;

    private Color32 _selectColor = new Color32(255, 255, 255, 255);
    private Color32 _normalColor = new Color32(0, 0, 0, 255);
    #endregion
    public void setLabel(string s) {
        myAwake();
        title.text = s;
    }
    //不允许多个同时展开
	public void _onClickHandle(){
		if(acc.isTogether)
		acc.setOtherExpand(false,this);
        setExpand(!isExpand);
	}

	protected override void myAwake()
	{
		if(_myAwake) {
			return;
		}
		base.myAwake();

		if(button==null){
			Transform tarT = this.transform.Find("Button");
			if(tarT!=null)button = tarT.GetComponent<SandyButton>();
		}
        // Registered once, because the _myAwake guard stops a second run.
        button.addEventListener(SandyEventEnum.onClickEvent, onClickHandle, string.Empty);

        if (title == null){
			Transform tarT = button.transform.Find("Text");
			if(tarT!=null)title = tarT.GetComponent<Text>();
		}
        objSprArrow = button.transform.Find("Image").gameObject;
        m_ContentLayouEle = transform.Find("Content").GetComponent<LayoutElement>();
        // The open height comes from the Content's flexibleHeight. For example, 120 becomes a
        // preferredHeight of 120 when the cell opens.
        contentHeight = m_ContentLayouEle.flexibleHeight;
        // Content starts shown or hidden to match the serialized isExpand.
        m_ContentLayouEle.gameObject.SetActive(isExpand);
	}

    public int Index
	{
        get { return index; }
        // Setting the index also runs initialization, so a cell indexed by the accordion has its
        // children resolved.
        set { myAwake(); index = value; }
	}

	private void onClickHandle(SandyEvent evt){
        _onClickHandle();
	}
	public void setExpand(bool b){
        myAwake();
		// A request for the current state does nothing, so no duplicate events are sent.
		if(isExpand == b)return;
		isExpand = b;

		// A content height that truncates to 0, for example 0.6, flips the flag but changes
		// nothing on screen and sends no event.
		if((int)contentHeight == 0)return;

		if(b){
            button.setSelected(true);
            button.setEnabled(true);
            m_ContentLayouEle.gameObject.SetActive(true);
            m_ContentLayouEle.preferredHeight = (int)contentHeight;
			acc.sendAccordionEvent(index);
            title.color = _selectColor;
            // For showType 0 the arrow points with a -90 degree turn about z. Any other value
            // gives -180.
            if (showType == 0) {
                objSprArrow.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -90));
            } else {
                objSprArrow.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -180));
            }
		}else{
            button.setSelected(false);
            m_ContentLayouEle.gameObject.SetActive(false);
            acc.sendAccordionShrinkEvent(index);
            title.color = _normalColor;
            // Closing resets the arrow to no rotation, whatever showType is.
            objSprArrow.transform.rotation = Quaternion.identity;
		}

        onFinishHandle();
	}

    private void onFinishHandle() {
    }

    /// <summary>
    /// Setting this does not repaint the title. The value is used the next time the cell opens.
    /// </summary>
    public Color32 selectColor {
        get { return _selectColor; }
        set { _selectColor = value; }
    }

    public Color32 normalColor {
        get { return _normalColor; }
        set {
            _normalColor = value;
            if (title != null) {
                title.color = _normalColor;
            }
        }
    }
}
