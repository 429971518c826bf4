using UnityEngine;

/// <summary>
/// A popup window, opened and closed by SandyPopupwinManager. Its sorting order is that of the
/// SandyPanel on its object. With SandyConfirmWinData it is a confirm window: child txtInfo shows
/// the info, btnOK and btnNo carry the labels and call the callbacks, and a callback returning true
/// (or none) closes the window.
/// </summary>
public class SandyPopupwin : SandyComponent
{
    public bool isTop;
    public SandyPopupwinData popData;

    private SandyButton _btnOK;
    private SandyButton _btnNo;

    public int sortingOrder
    {
        get
        {
            SandyPanel p = GetComponent<SandyPanel>();
            return p == null ? 0 : p.sortingOrder;
        }
    }

    protected override void myAwake()
    {
        if (_myAwake)
        {
            return;
        }
        base.myAwake();
        _btnOK = findButton("btnOK", onOkClickHandle);
        _btnNo = findButton("btnNo", onNoClickHandle);
    }

    protected SandyButton findButton(string name, SandyEvent.EventCallback call)
    {
        Transform t = transform.Find(name);
        SandyButton btn = t == null ? null : t.GetComponent<SandyButton>();
        if (btn != null)
        {
            btn.addEventListener(SandyEventEnum.onClickEvent, call, string.Empty);
        }
        return btn;
    }

    /// <summary>
    /// Shows the window for popData.
    /// </summary>
    public virtual void open()
    {
        myAwake();
        gameObject.SetActive(true);
        SandyConfirmWinData data = popData as SandyConfirmWinData;
        if (data == null)
        {
            return;
        }
        Transform info = transform.Find("txtInfo");
        if (info != null && info.GetComponent<SandyText>() != null)
        {
            info.GetComponent<SandyText>().text = data.info;
        }
        if (_btnOK != null && !string.IsNullOrEmpty(data.okBtn_label))
        {
            _btnOK.label = data.okBtn_label;
        }
        if (_btnNo != null)
        {
            if (!string.IsNullOrEmpty(data.noBtn_label))
            {
                _btnNo.label = data.noBtn_label;
            }
            _btnNo.gameObject.SetActive(data.btnType == 0);
        }
    }

    private void onOkClickHandle(SandyEvent e)
    {
        SandyConfirmWinData data = popData as SandyConfirmWinData;
        if (data == null)
        {
            return;
        }
        if (data.okBtnClickCall == null || data.okBtnClickCall(data.okBtnArgs))
        {
            SandyPopupwinManager.Instance().closePopwinByPopId(data.popId);
        }
    }

    private void onNoClickHandle(SandyEvent e)
    {
        SandyConfirmWinData data = popData as SandyConfirmWinData;
        if (data == null)
        {
            return;
        }
        if (data.noBtnClickCall == null || data.noBtnClickCall(null))
        {
            SandyPopupwinManager.Instance().closePopwinByPopId(data.popId);
        }
    }
}
