/// <summary>
/// The error popup WriteLog opens on a logged error (view popwin/sh/gameErrorPopwin): txtInfo shows
/// the logged text (popData.data) and its stack (popData.data2); btnClose closes it.
/// </summary>
public class GameErrorPopwin : SandyPopupwin
{
    protected override void myAwake()
    {
        if (_myAwake)
        {
            return;
        }
        base.myAwake();
        findButton("btnClose", onCloseClickHandle);
    }

    public override void open()
    {
        base.open();
        transform.Find("txtInfo").GetComponent<SandyText>().text = popData.data + "\n" + popData.data2;
    }

    private void onCloseClickHandle(SandyEvent e)
    {
        SandyPopupwinManager.Instance().closePopwinByPopId(popData.popId);
    }
}
