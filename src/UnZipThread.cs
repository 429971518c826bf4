using System.Collections.Generic;

/// <summary>
/// Keeps the unzip workers that are running; a worker removes itself when it ends.
/// </summary>
public class UnZipThread
{
    private static List<ThreadBase> downThreads = new List<ThreadBase>();

    public static void removeDownThread(ThreadBase th)
    {
        lock (downThreads)
        {
            downThreads.Remove(th);
        }
    }
}
