using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;

/// <summary>
/// The worker threads of the client: the two log writers (outLog.txt, outWarning.txt), the gzip
/// writer of chat logs, the report sender, the unzippers (unzip), the patch CRC check and the
/// release of the Lua byte cache. Results reach the main thread through queues drained every frame.
/// </summary>
public class ThreadManager
{
    /// <summary>While set, unzip workers running too long are stopped (off during the patch CRC check and downloads).</summary>
    public static bool checkTimeoutEnabled = true;

    private static ThreadManager _instance;

    public static ThreadManager Instance()
    {
        if (_instance == null)
        {
            _instance = new ThreadManager();
        }
        return _instance;
    }

    public WriteLogThread writeLogThread;
    public WriteLogThread writeLogThread2;
    public WriteGzipLogThread writeLogThread3;
    public SendHttpThread sendHttp;
    public UnZipThread unzip = new UnZipThread();

    private ThreadBase crcThread;
    private ThreadBase delDictThread;
    private RequestMessageQueue crcQueue;
    private int frameId = -1;

    public void init()
    {
        if (writeLogThread == null)
        {
            writeLogThread = new WriteLogThread(SandyLuaUtil.getCachePath() + "/outLog.txt");
        }
        if (writeLogThread2 == null)
        {
            writeLogThread2 = new WriteLogThread(SandyLuaUtil.getCachePath() + "/outWarning.txt");
        }
        if (frameId < 0)
        {
            frameId = TimeManager.Instance().addFrameListener(onFrame, "ThreadManager");
            TimeManager.Instance().skipPause(frameId, true);
        }
    }

    private void onFrame(params object[] args)
    {
        unzip.checkTimeout();
        if (crcQueue != null)
        {
            crcQueue.Update();
        }
    }

    public void startSendHttp()
    {
        if (sendHttp == null)
        {
            sendHttp = new SendHttpThread();
        }
    }

    public void startWriteLog3()
    {
        if (writeLogThread3 == null)
        {
            writeLogThread3 = new WriteGzipLogThread();
        }
    }

    /// <summary>
    /// Checks the downloaded packages of appVer against the CRCs of the patch list on a worker;
    /// Loading1.afterPKg_CRC then gets the number of packages that do not match (0: all good).
    /// </summary>
    public void pkgCRC_check(string appVer)
    {
        string dir = SandyServices.cacheFold + "/update/" + appVer;
        List<string> files = new List<string>();
        List<string> crcs = new List<string>();
        if (SandyIO.exitDir(dir))
        {
            foreach (string f in Directory.GetFiles(dir, "*.pkg"))
            {
                files.Add(f);
                crcs.Add(SandyCore.patches.getCRC(Path.GetFileNameWithoutExtension(f)));
            }
        }
        if (crcQueue == null)
        {
            crcQueue = new RequestMessageQueue(this);
            crcQueue.name = "pkgCRC_check";
            crcQueue.queueFun = afterCRC;
        }
        ThreadBase th = new ThreadBase();
        crcThread = th;
        th.startThread(() =>
        {
            int bad = 0;
            for (int i = 0; i < files.Count; i++)
            {
                if (th.thread == null)
                {
                    return;
                }
                try
                {
                    if (!string.IsNullOrEmpty(crcs[i]) && crcs[i] != fileCRC(files[i]))
                    {
                        bad++;
                    }
                }
                catch (Exception e)
                {
                    ThreadBase.trace("pkgCRC_check", files[i], e.Message);
                    bad++;
                }
            }
            crcQueue.push(new RequestMessage(th, bad));
        });
    }

    private static string fileCRC(string path)
    {
        ElviLix.CRC32 crc32 = new ElviLix.CRC32();
        byte[] buffer = new byte[1024 * 1024];
        using (FileStream fs = File.OpenRead(path))
        {
            int n;
            while ((n = fs.Read(buffer, 0, buffer.Length)) > 0)
            {
                crc32.Update(buffer, n);
            }
        }
        return crc32.Final();
    }

    private void afterCRC(IRequestMessage f, object data)
    {
        if (f != crcThread)
        {
            return;
        }
        crcThread = null;
        Loading.Instance().ld1.afterPKg_CRC((int)data);
    }

    /// <summary>
    /// Once the game runs, the Lua chunk bytes are no longer needed (RegisterFunc has compiled
    /// them into package.preload): a worker empties SandyLuaInit.luacache.
    /// </summary>
    public void startDelDict()
    {
        if (delDictThread != null && delDictThread.thread != null)
        {
            return;
        }
        ThreadBase th = new ThreadBase();
        delDictThread = th;
        th.startThread(() =>
        {
            Dictionary<string, byte[]> cache = SandyLuaInit.luacache;
            if (cache != null)
            {
                lock (cache)
                {
                    cache.Clear();
                }
            }
            th.killThread();
        });
    }

    public void close()
    {
        if (frameId >= 0)
        {
            TimeManager.Instance().removeFrameListener(frameId);
            frameId = -1;
        }
        if (writeLogThread != null) writeLogThread.killThread();
        if (writeLogThread2 != null) writeLogThread2.killThread();
        if (writeLogThread3 != null) writeLogThread3.killThread();
        if (sendHttp != null) sendHttp.killThread();
        if (crcThread != null) crcThread.killThread();
        if (delDictThread != null) delDictThread.killThread();
        unzip.closeAll();
        writeLogThread = null;
        writeLogThread2 = null;
        writeLogThread3 = null;
        sendHttp = null;
        crcThread = null;
        delDictThread = null;
    }
}

/// <summary>
/// A worker that takes jobs from a queue and sleeps while it is empty; killThread ends it once
/// the jobs queued before are done.
/// </summary>
public abstract class QueueThread<T> : ThreadBase
{
    private Queue<T> jobs = new Queue<T>();
    private bool running = true;

    protected QueueThread()
    {
        startThread(loop);
    }

    protected void push(T job)
    {
        lock (jobs)
        {
            jobs.Enqueue(job);
            Monitor.Pulse(jobs);
        }
    }

    private void loop()
    {
        while (true)
        {
            T job;
            lock (jobs)
            {
                while (jobs.Count == 0 && running)
                {
                    Monitor.Wait(jobs);
                }
                if (jobs.Count == 0)
                {
                    return;
                }
                job = jobs.Dequeue();
            }
            try
            {
                run(job);
            }
            catch (Exception e)
            {
                trace(GetType().Name, e.Message);
            }
        }
    }

    protected abstract void run(T job);

    public override void killThread()
    {
        lock (jobs)
        {
            running = false;
            Monitor.Pulse(jobs);
        }
        base.killThread();
    }
}

/// <summary>Appends each pushed line to its log file.</summary>
public class WriteLogThread : QueueThread<string>
{
    public string path;

    public WriteLogThread(string path)
    {
        this.path = path;
    }

    public void pushLog(string text)
    {
        push(text);
    }

    protected override void run(string text)
    {
        SandyIO.CreateFile(path, text, true, true);
    }
}

/// <summary>Writes each pushed text, gzip-compressed, to its file (replacing it); SandyLuaIO.readChatLog reads it back.</summary>
public class WriteGzipLogThread : QueueThread<KeyValuePair<string, string>>
{
    public void pushLog(string path, string txt)
    {
        push(new KeyValuePair<string, string>(path, txt));
    }

    protected override void run(KeyValuePair<string, string> job)
    {
        using (FileStream fs = new FileStream(job.Key, FileMode.Create, FileAccess.Write))
        using (System.IO.Compression.GZipStream gs = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Compress))
        using (StreamWriter writer = new StreamWriter(gs))
        {
            writer.Write(job.Value);
        }
    }
}

/// <summary>
/// Sends each pushed report to its "url": the other entries as form fields, POSTed when
/// "submitType" is "post", else as the query of a GET.
/// </summary>
public class SendHttpThread : QueueThread<IDictionary<string, string>>
{
    private static HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) };

    public void pushLog(IDictionary<string, string> data)
    {
        push(data);
    }

    protected override void run(IDictionary<string, string> data)
    {
        string url = data["url"];
        string submitType;
        data.TryGetValue("submitType", out submitType);
        Dictionary<string, string> fields = new Dictionary<string, string>();
        foreach (KeyValuePair<string, string> kv in data)
        {
            if (kv.Key != "url" && kv.Key != "submitType")
            {
                fields[kv.Key] = kv.Value ?? string.Empty;
            }
        }
        HttpResponseMessage res;
        if (submitType == "post")
        {
            res = client.PostAsync(url, new FormUrlEncodedContent(fields)).Result;
        }
        else
        {
            string query = new FormUrlEncodedContent(fields).ReadAsStringAsync().Result;
            res = client.GetAsync(url + (url.IndexOf('?') == -1 ? "?" : "&") + query).Result;
        }
        res.Dispose();
    }
}
