// Stand-in for the native curl download library (libxcurl) that XCurlDownloader and VersionListVO call: the same calls,
// downloading for real over HTTP(S) with System.Net.Http on worker threads. Error codes are curl's (6 host not found,
// 7 no connection, 22 HTTP status >= 400, 23 write error, 28 timeout or below the low-speed limit, 56 receive error).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

public static class XCurl
{
    /// <summary>A task's state as the native library reports it.</summary>
    public struct DownloadTask
    {
        public int started;     // 1 while the server's answer is being received
        public int finished;    // 1 once the whole body is in the file
        public int cancelled;   // 1 asked, 2 done
        public int curlCode;
        public int httpCode;
        public long currSize;
        public long totalSize;
    }

    class Job
    {
        public string url, postData, path;
        public int timeout, lowSpeedLimit, lowSpeedTime;
        public readonly List<string> headers = new List<string>();
        public DownloadTask info;
        public bool running;
        public readonly CancellationTokenSource cancel = new CancellationTokenSource();
    }

    static readonly Dictionary<uint, Job> jobs = new Dictionary<uint, Job>();
    static uint lastId;
    static readonly HttpClient client = new HttpClient(new HttpClientHandler { AutomaticDecompression = System.Net.DecompressionMethods.None })
    {
        Timeout = Timeout.InfiniteTimeSpan
    };

    public static int GetDownloaderVersion()
    {
        return 100007;
    }

    /// <summary>A GET, or a POST of postData when it is not null; timeout in seconds for the whole transfer (0: none).</summary>
    public static uint CreateDownloadTask(string url, string postData, int timeout, string path)
    {
        lock (jobs)
        {
            uint id = ++lastId;
            jobs[id] = new Job { url = url, postData = postData, timeout = timeout, path = path };
            return id;
        }
    }

    /// <summary>header is "Name: value".</summary>
    public static void AddHttpHeader(uint taskId, string header)
    {
        Job job = get(taskId);
        if (job != null) job.headers.Add(header);
    }

    /// <summary>The transfer fails with code 28 when slower than limit bytes/s for time seconds.</summary>
    public static void SetLowSpeedLimit(uint taskId, int limit, int time)
    {
        Job job = get(taskId);
        if (job == null) return;
        job.lowSpeedLimit = limit;
        job.lowSpeedTime = time;
    }

    public static void StartDownloadTask(uint taskId)
    {
        Job job = get(taskId);
        if (job == null) return;
        lock (job) job.running = true;
        new Thread(() => run(job)) { IsBackground = true, Name = "XCurl " + taskId }.Start();
    }

    public static void CancelDownloadTask(uint taskId)
    {
        Job job = get(taskId);
        if (job == null) return;
        lock (job)
        {
            if (job.info.cancelled != 0 || job.info.finished == 1) return;
            job.info.cancelled = job.running ? 1 : 2;
        }
        job.cancel.Cancel();
    }

    public static DownloadTask GetTaskInfo(uint taskId)
    {
        Job job = get(taskId);
        if (job == null) return new DownloadTask();
        lock (job) return job.info;
    }

    static Job get(uint taskId)
    {
        lock (jobs)
        {
            Job job;
            jobs.TryGetValue(taskId, out job);
            return job;
        }
    }

    static void run(Job job)
    {
        int code = 0;
        try
        {
            if (job.timeout > 0) job.cancel.CancelAfter(job.timeout * 1000);
            HttpRequestMessage req = new HttpRequestMessage(job.postData != null ? HttpMethod.Post : HttpMethod.Get, job.url);
            if (job.postData != null)
                req.Content = new StringContent(job.postData, System.Text.Encoding.UTF8, "application/x-www-form-urlencoded");
            foreach (string h in job.headers)
            {
                int colon = h.IndexOf(':');
                if (colon <= 0) continue;
                string name = h.Substring(0, colon).Trim(), value = h.Substring(colon + 1).Trim();
                if (!req.Headers.TryAddWithoutValidation(name, value) && req.Content != null)
                {
                    req.Content.Headers.Remove(name);
                    req.Content.Headers.TryAddWithoutValidation(name, value);
                }
            }
            using (HttpResponseMessage resp = client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, job.cancel.Token).GetAwaiter().GetResult())
            {
                lock (job)
                {
                    job.info.httpCode = (int)resp.StatusCode;
                    job.info.totalSize = resp.Content.Headers.ContentLength ?? 0;
                    job.info.started = 1;
                }
                if ((int)resp.StatusCode >= 400)
                {
                    code = 22;
                    return;
                }
                code = receive(job, resp.Content.ReadAsStreamAsync().GetAwaiter().GetResult());
            }
        }
        catch (OperationCanceledException)
        {
            code = job.cancel.IsCancellationRequested && job.info.cancelled == 0 ? 28 : 0;
        }
        catch (HttpRequestException e)
        {
            SocketException se = e.InnerException as SocketException;
            code = se != null && se.SocketErrorCode == SocketError.HostNotFound ? 6 : 7;
        }
        catch (IOException)
        {
            code = 56;
        }
        finally
        {
            lock (job)
            {
                job.running = false;
                if (job.info.cancelled == 1)
                    job.info.cancelled = 2;
                else if (code != 0)
                {
                    job.info.curlCode = code;
                    job.info.started = 0;
                }
                else if (job.info.started == 1)
                    job.info.finished = 1;
            }
        }
    }

    /// <summary>Writes the body to the task's file; returns 0 or a curl error code.</summary>
    static int receive(Job job, Stream body)
    {
        string dir = Path.GetDirectoryName(job.path);
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
        byte[] buffer = new byte[64 * 1024];
        long windowBytes = 0;
        DateTime windowStart = DateTime.UtcNow;
        FileStream file;
        try { file = new FileStream(job.path, FileMode.Create, FileAccess.Write); }
        catch (IOException) { return 23; }
        catch (UnauthorizedAccessException) { return 23; }
        using (file)
        {
            while (true)
            {
                int n;
                using (CancellationTokenSource readLimit = CancellationTokenSource.CreateLinkedTokenSource(job.cancel.Token))
                {
                    if (job.lowSpeedTime > 0) readLimit.CancelAfter(job.lowSpeedTime * 1000);
                    try { n = body.ReadAsync(buffer, 0, buffer.Length, readLimit.Token).GetAwaiter().GetResult(); }
                    catch (OperationCanceledException)
                    {
                        if (job.cancel.IsCancellationRequested) throw;
                        return 28;
                    }
                }
                if (n == 0) return 0;
                file.Write(buffer, 0, n);
                lock (job) job.info.currSize += n;
                windowBytes += n;
                double seconds = (DateTime.UtcNow - windowStart).TotalSeconds;
                if (job.lowSpeedTime > 0 && seconds >= job.lowSpeedTime)
                {
                    if (windowBytes / seconds < job.lowSpeedLimit) return 28;
                    windowBytes = 0;
                    windowStart = DateTime.UtcNow;
                }
            }
        }
    }
}
