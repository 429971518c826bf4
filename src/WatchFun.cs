using System.Diagnostics;

/// <summary>Times a piece of work: start, then stop(name) logs the milliseconds since start.</summary>
public class WatchFun
{
    private static Stopwatch watch = new Stopwatch();

    public static void start()
    {
        watch.Reset();
        watch.Start();
    }

    public static void stop(string name)
    {
        watch.Stop();
        long ms = watch.ElapsedMilliseconds;
        SandyDebug.profileLog("WatchFun", name, ms + "ms");
    }
}
