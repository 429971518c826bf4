/// <summary>
/// A received socket message on its way to the receive command: the parsed
/// SandySocketReceiveDataProxy, and whether it came from the main (game) socket.
/// </summary>
public class Notification
{
    private object body;
    public bool isMain;

    public Notification(object body, bool isMain)
    {
        this.body = body;
        this.isMain = isMain;
    }

    public object getBody()
    {
        return body;
    }

    public void setBody(object body)
    {
        this.body = body;
    }
}
