/// <summary>
/// One result of a worker thread, waiting in a RequestMessageQueue for the main thread.
/// </summary>
public class RequestMessage
{
    public IRequestMessage sender;
    public object data;

    public RequestMessage(IRequestMessage sender, object data)
    {
        this.sender = sender;
        this.data = data;
    }
}
