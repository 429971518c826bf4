using System.Threading;

/// <summary>
/// Base of the worker threads. killThread clears thread, which the work loops poll to stop.
/// </summary>
public class ThreadBase : IRequestMessage
{
    public Thread thread;

    public void startThread(ThreadStart fun)
    {
        thread = new Thread(fun);
        thread.IsBackground = true;
        thread.Start();
    }

    public virtual void killThread()
    {
        thread = null;
    }

    public static void trace(params object[] args)
    {
        UnityEngine.Debug.Log(string.Join(",", args));
    }
}
