using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the unzip workers and keeps those that are running; a worker removes itself when it
/// ends. While ThreadManager.checkTimeoutEnabled is set, a worker still running after timeout
/// seconds is stopped and its loader gets an error.
/// </summary>
public class UnZipThread
{
    class Worker
    {
        public ThreadBase th;
        public RequestMessageQueue errorCall;
        public float start;
    }

    private static List<Worker> downThreads = new List<Worker>();
    public static float timeout = 60f;

    public static void removeDownThread(ThreadBase th)
    {
        lock (downThreads)
        {
            downThreads.RemoveAll(w => w.th == th);
        }
    }

    static void add(ThreadBase th, RequestMessageQueue errorCall)
    {
        Worker w = new Worker();
        w.th = th;
        w.errorCall = errorCall;
        w.start = Time.realtimeSinceStartup;
        lock (downThreads)
        {
            downThreads.Add(w);
        }
    }

    /// <summary>Unpacks the zip file at url into the folder clientURL.</summary>
    public void unzip(string url, string clientURL, RequestMessageQueue progressCall, RequestMessageQueue completeCall, RequestMessageQueue errorCall)
    {
        UnzipToFolder th = new UnzipToFolder();
        th.zipPath = url;
        th.folder = clientURL;
        th.completeCall = completeCall;
        th.errorCall = errorCall;
        add(th, errorCall);
        th.startThread(th.unzip);
    }

    /// <summary>Unpacks the loader's bytes (lua.zip) into a dictionary of chunk bytes.</summary>
    public void unzipToCache(string url, RequestMessageQueue progressCall, RequestMessageQueue completeCall, RequestMessageQueue errorCall, SandyLoader loader)
    {
        UnzipToCache th = new UnzipToCache();
        th.streamBytes = loader.getBytes();
        th.Password = loader.resData.Password;
        th.completeCall = completeCall;
        th.errorCall = errorCall;
        loader.clearCacheBytes();
        add(th, errorCall);
        th.startThread(th.unzip);
    }

    /// <summary>Unpacks the loader's bytes (lua.zip) into compiled Lua functions.</summary>
    public void unzipToCacheNew(string url, RequestMessageQueue progressCall, RequestMessageQueue completeCall, RequestMessageQueue errorCall, SandyLoader loader)
    {
        UnzipToCacheNew th = new UnzipToCacheNew();
        th.clientURL = url;
        th.streamBytes = loader.getBytes();
        th.Password = loader.resData.Password;
        th.progressCall = progressCall;
        th.completeCall = completeCall;
        th.errorCall = errorCall;
        loader.clearCacheBytes();
        add(th, errorCall);
        th.startThread(th.unzip);
    }

    public void checkTimeout()
    {
        if (!ThreadManager.checkTimeoutEnabled)
        {
            return;
        }
        List<Worker> late = new List<Worker>();
        lock (downThreads)
        {
            foreach (Worker w in downThreads)
            {
                if (Time.realtimeSinceStartup - w.start > timeout)
                {
                    late.Add(w);
                }
            }
        }
        foreach (Worker w in late)
        {
            w.th.killThread();
            removeDownThread(w.th);
            if (w.errorCall != null)
            {
                w.errorCall.push(new RequestMessage(w.th, "unzip timeout"));
            }
        }
    }

    public void closeAll()
    {
        List<Worker> all;
        lock (downThreads)
        {
            all = new List<Worker>(downThreads);
        }
        foreach (Worker w in all)
        {
            w.th.killThread();
        }
        lock (downThreads)
        {
            downThreads.Clear();
        }
    }
}
