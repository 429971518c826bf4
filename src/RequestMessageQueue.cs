using System.Collections.Generic;

/// <summary>
/// Worker threads push their results here; the owner drains the queue from its Update on the
/// main thread, and each message is handed to queueFun as (sender, data).
/// </summary>
public class RequestMessageQueue
{
    public delegate void QueueFun(IRequestMessage f, object data);

    public string name;
    public object owner;
    public QueueFun queueFun;
    private Queue<RequestMessage> messages = new Queue<RequestMessage>();

    public RequestMessageQueue(object owner)
    {
        this.owner = owner;
    }

    public void push(RequestMessage msg)
    {
        lock (messages)
        {
            messages.Enqueue(msg);
        }
    }

    public void Update()
    {
        while (true)
        {
            RequestMessage msg;
            lock (messages)
            {
                if (messages.Count == 0)
                    return;
                msg = messages.Dequeue();
            }
            if (queueFun != null)
                queueFun(msg.sender, msg.data);
        }
    }
}
