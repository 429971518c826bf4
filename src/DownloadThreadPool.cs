using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Runs HTTP downloads to files on DownloadFile worker threads, at most maxThread at a time; the
/// loaders beyond that wait their turn. A worker leaves the pool when its download ended
/// (DownloadFile.killThread), and the next waiting loader starts on the main thread.
/// </summary>
public class DownloadThreadPool
{
    public const int maxThread = 4;

    static readonly object sync = new object();
    static readonly List<DownloadFile> running = new List<DownloadFile>();
    static readonly List<SandyLoader> waiting = new List<SandyLoader>();
    static int mainThreadId = -1;
    static int index;

    public static void add(SandyLoader loader)
    {
        mainThreadId = Thread.CurrentThread.ManagedThreadId;
        lock (sync)
        {
            if (waiting.IndexOf(loader) == -1)
            {
                waiting.Add(loader);
            }
        }
        startNext();
    }

    /// <summary>The download of loader failed: it no longer waits, and its slot goes to the next.</summary>
    public static void downloadError(SandyLoader loader)
    {
        lock (sync)
        {
            waiting.Remove(loader);
        }
        SandyDebug.LogWarning("download error,", loader.url);
        startNext();
    }

    /// <summary>Called by a worker when it stops, from its own thread or the main thread.</summary>
    public static void removeDownThread(DownloadFile file)
    {
        lock (sync)
        {
            running.Remove(file);
        }
        if (Thread.CurrentThread.ManagedThreadId == mainThreadId)
        {
            startNext();
        }
    }

    static void startNext()
    {
        while (true)
        {
            SandyLoader loader;
            DownloadFile file;
            lock (sync)
            {
                if (waiting.Count == 0 || running.Count >= maxThread)
                {
                    return;
                }
                loader = waiting[0];
                waiting.RemoveAt(0);
                if (loader.isDispose || loader.child_Dispose_b)
                {
                    continue;
                }
                file = new DownloadFile();
                file.downThreadIndex = ++index;
                running.Add(file);
            }
            loader.startDownload(file);
            file.startThread(file.HandleLog);
        }
    }
}
