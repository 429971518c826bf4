/// <summary>
/// What SandyPopupwinManager.openPopupwin opens: the view (popSign), the SandyPopupwin class put
/// on it (popCls) and the data it shows. popId is set when the window opens.
/// </summary>
public class SandyPopupwinData
{
    /// <summary>
    /// A button callback of a confirm window; returning true closes the window.
    /// </summary>
    public delegate bool ConfirmWinCallback(object obj);

    public int popId = -1;
    public bool isTop;
    public string popSign;
    public string popCls;
    public object data;
    public object data2;
}

/// <summary>
/// A confirm window: info text, an ok button and (btnType 0) a no button, each with a label and a
/// callback. The ok callback gets okBtnArgs.
/// </summary>
public class SandyConfirmWinData : SandyPopupwinData
{
    public ConfirmWinCallback okBtnClickCall;
    public ConfirmWinCallback noBtnClickCall;
    public object okBtnArgs;
    public string info = string.Empty;
    public string okBtn_label = string.Empty;
    public string noBtn_label = string.Empty;
    /// <summary>
    /// 0: ok and no buttons; 1: the ok button only.
    /// </summary>
    public int btnType;
    /// <summary>
    /// The first confirm window goes 100 above this: over ordinary popups, under top windows (5000).
    /// </summary>
    public int sortOrder = 3000;

    public SandyConfirmWinData()
    {
        popSign = SandyVer.res_v + "popwin/sh/confirmPopwin";
    }
}
