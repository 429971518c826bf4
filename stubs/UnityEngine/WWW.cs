// Stand-in for UnityEngine's WWW, WWWForm and AudioType (Unity is not part of this project), and the
// transfer both WWW and UnityEngine.Networking.UnityWebRequest run on.
//
// Transfers are real: http(s) through System.Net.Http, file:// (or a plain path) read from disk, both on
// a worker thread. What the engine reports on the main thread in Unity (data handed to a download
// handler, isDone, the result) is posted to MainThreadQueue, which PlayerHost.Frame runs at the start of
// every frame; so a request finishes on a frame boundary, in order with its data.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    public enum AudioType
    {
        UNKNOWN = 0,
        ACC = 1,
        AIFF = 2,
        IT = 10,
        MOD = 12,
        MPEG = 13,
        OGGVORBIS = 14,
        S3M = 17,
        WAV = 20,
        XM = 21,
        XMA = 22,
        VAG = 23,
        AUDIOQUEUE = 24
    }

    /// <summary>Work handed from worker threads to the main thread; PlayerHost.Frame runs it.</summary>
    internal static class MainThreadQueue
    {
        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

        internal static void Post(Action a) { queue.Enqueue(a); }

        internal static void Run()
        {
            Action a;
            while (queue.TryDequeue(out a))
            {
                try { a(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }

    /// <summary>One request on a worker thread. Callbacks (onData, onDone) run on the main thread.</summary>
    internal sealed class Transfer
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        internal string url;
        internal string method = "GET";
        internal byte[] body;
        internal readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        internal int timeoutSeconds;
        /// <summary>Set: each piece of data goes to it (main thread) and nothing is kept here.</summary>
        internal Action<byte[]> onData;
        internal Action onDone;

        long received;
        long total = -1;
        readonly CancellationTokenSource cts = new CancellationTokenSource();
        volatile bool aborted;

        // results, set on the main thread just before onDone
        internal bool done;
        internal byte[] data = new byte[0];
        internal long responseCode;
        internal string reason = string.Empty;
        internal string error;
        internal bool networkError;
        internal readonly Dictionary<string, string> responseHeaders = new Dictionary<string, string>();

        internal long bytesReceived { get { return Interlocked.Read(ref received); } }

        internal float progress
        {
            get
            {
                if (done) return 1f;
                long t = Interlocked.Read(ref total);
                return t > 0 ? Mathf.Clamp01((float)bytesReceived / t) : 0f;
            }
        }

        internal void Start()
        {
            System.Threading.Tasks.Task.Run(() => Run());
        }

        internal void Abort()
        {
            aborted = true;
            cts.Cancel();
        }

        void Run()
        {
            MemoryStream kept = onData == null ? new MemoryStream() : null;
            long code = 0;
            string why = string.Empty, err = null;
            bool netErr = false;
            Dictionary<string, string> heads = new Dictionary<string, string>();
            try
            {
                if (timeoutSeconds > 0) cts.CancelAfter(timeoutSeconds * 1000);
                if (IsLocal(url))
                    ReadFile(kept);
                else
                    code = ReadHttp(kept, heads, out why);
            }
            catch (Exception e)
            {
                netErr = true;
                if (aborted) err = "Request aborted";
                else if (e is OperationCanceledException) err = "Request timeout";
                else err = e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + LocalPath(url) : Message(e);
            }
            byte[] all = kept != null ? kept.ToArray() : new byte[0];
            MainThreadQueue.Post(() =>
            {
                if (aborted && err == null) { netErr = true; err = "Request aborted"; }
                data = all;
                responseCode = code;
                reason = why;
                error = err;
                networkError = netErr;
                foreach (KeyValuePair<string, string> h in heads) responseHeaders[h.Key] = h.Value;
                done = true;
                if (onDone != null) onDone();
            });
        }

        static string Message(Exception e)
        {
            while (e.InnerException != null) e = e.InnerException;
            return e.Message;
        }

        internal static bool IsLocal(string u)
        {
            return u != null && (u.StartsWith("file:", StringComparison.OrdinalIgnoreCase) || !u.Contains("://"));
        }

        internal static string LocalPath(string u)
        {
            if (u.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                u = u.Substring(5);
                while (u.StartsWith("//")) u = u.Substring(1);
                if (u.Length > 2 && u[0] == '/' && u[2] == ':') u = u.Substring(1);
            }
            return Uri.UnescapeDataString(u);
        }

        void ReadFile(MemoryStream kept)
        {
            using (FileStream f = File.OpenRead(LocalPath(url)))
            {
                Interlocked.Exchange(ref total, f.Length);
                Pass(f, kept);
            }
        }

        long ReadHttp(MemoryStream kept, Dictionary<string, string> heads, out string why)
        {
            HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(method), url);
            if (body != null) req.Content = new ByteArrayContent(body);
            foreach (KeyValuePair<string, string> h in headers)
            {
                if (string.IsNullOrEmpty(h.Value)) continue;
                if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                {
                    req.Content.Headers.Remove(h.Key);
                    req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            }
            using (HttpResponseMessage res = client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, cts.Token).GetAwaiter().GetResult())
            {
                why = res.ReasonPhrase ?? string.Empty;
                foreach (KeyValuePair<string, IEnumerable<string>> h in res.Headers) heads[h.Key] = string.Join(", ", h.Value);
                foreach (KeyValuePair<string, IEnumerable<string>> h in res.Content.Headers) heads[h.Key] = string.Join(", ", h.Value);
                long? len = res.Content.Headers.ContentLength;
                if (len.HasValue) Interlocked.Exchange(ref total, len.Value);
                using (Stream s = res.Content.ReadAsStreamAsync(cts.Token).GetAwaiter().GetResult())
                    Pass(s, kept);
                return (long)res.StatusCode;
            }
        }

        void Pass(Stream s, MemoryStream kept)
        {
            byte[] buf = new byte[16384];
            int n;
            while ((n = s.ReadAsync(buf, 0, buf.Length, cts.Token).GetAwaiter().GetResult()) > 0)
            {
                if (kept != null) kept.Write(buf, 0, n);
                else
                {
                    byte[] piece = new byte[n];
                    Array.Copy(buf, piece, n);
                    MainThreadQueue.Post(() => { if (!aborted) onData(piece); });
                }
                Interlocked.Add(ref received, n);
            }
        }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, byte[]>> fields = new List<KeyValuePair<string, byte[]>>();
        readonly List<string> fileNames = new List<string>();
        readonly List<string> types = new List<string>();
        readonly string boundary = "----UnityBoundary" + Guid.NewGuid().ToString("N");
        bool multipart;

        public void AddField(string fieldName, string value) { Add(fieldName, Encoding.UTF8.GetBytes(value ?? ""), null, null); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        void Add(string name, byte[] value, string fileName, string type)
        {
            fields.Add(new KeyValuePair<string, byte[]>(name, value));
            fileNames.Add(fileName);
            types.Add(type);
        }

        public byte[] data
        {
            get
            {
                MemoryStream m = new MemoryStream();
                for (int i = 0; i < fields.Count; i++)
                {
                    // Only AddField exists here and nothing sets multipart, so data is always
                    // URL-encoded name=value pairs joined by &; Unity's WWWForm switches to a
                    // multipart body once binary data is added.
                    if (!multipart)
                    {
                        string pair = (i > 0 ? "&" : "") + Uri.EscapeDataString(fields[i].Key) + "=" + Uri.EscapeDataString(Encoding.UTF8.GetString(fields[i].Value));
                        Write(m, pair);
                        continue;
                    }
                    Write(m, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fields[i].Key + "\"");
                    if (fileNames[i] != null) Write(m, "; filename=\"" + fileNames[i] + "\"\r\nContent-Type: " + types[i]);
                    Write(m, "\r\n\r\n");
                    m.Write(fields[i].Value, 0, fields[i].Value.Length);
                    Write(m, "\r\n");
                }
                if (multipart) Write(m, "--" + boundary + "--\r\n");
                return m.ToArray();
            }
        }

        static void Write(MemoryStream m, string s)
        {
            byte[] b = Encoding.UTF8.GetBytes(s);
            m.Write(b, 0, b.Length);
        }
    }

    /// <summary>A download that a coroutine can yield on; it is done from the frame its transfer ended.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly Transfer transfer;
        AssetBundle bundle;
        bool bundleRead;
        Texture2D tex;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            transfer = new Transfer { url = url, method = postData != null ? "POST" : "GET", body = postData };
            if (headers != null)
                foreach (KeyValuePair<string, string> h in headers) transfer.headers[h.Key] = h.Value;
            transfer.Start();
        }

        public string url { get; private set; }
        public override bool keepWaiting { get { return !transfer.done; } }
        public float progress { get { return transfer.progress; } }

        /// <summary>Null when there was no error; otherwise the reason, "404 Not Found" for an HTTP status.</summary>
        public string error
        {
            get
            {
                if (!transfer.done) return null;
                if (transfer.error != null) return transfer.error;
                if (transfer.responseCode >= 400) return transfer.responseCode + " " + transfer.reason;
                return null;
            }
        }

        public byte[] bytes { get { return transfer.done ? transfer.data : new byte[0]; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public Texture2D texture
        {
            get
            {
                if (tex == null)
                {
                    tex = new Texture2D(2, 2);
                    LoadImageIntoTexture(tex);
                    tex.name = Path.GetFileNameWithoutExtension(url);
                }
                return tex;
            }
        }

        /// <summary>
        /// Returns the same readable texture as texture; in Unity this property gives a texture
        /// that cannot be read back on the CPU.
        /// </summary>
        public Texture2D textureNonReadable { get { return texture; } }

        /// <summary>The bundle the downloaded bytes hold (a zip archive), read once; null when they hold none.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                byte[] d = transfer.data;
                // Only data starting with the zip signature PK is read as a bundle here; Unity's
                // WWW reads its own asset bundle format instead.
                if (!bundleRead && transfer.done && d.Length > 4 && d[0] == 'P' && d[1] == 'K')
                {
                    bundleRead = true;
                    bundle = AssetBundle.LoadFromMemory(d);
                }
                return bundle;
            }
        }

        public void LoadImageIntoTexture(Texture2D t)
        {
            if (t != null) t.LoadImage(bytes);
        }

        public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
        {
            // threeD, stream and audioType are ignored and no sound is decoded: the clip only gets
            // a name from the file name in the url, where Unity builds the clip from the
            // downloaded audio.
            if (!transfer.done || bytes.Length == 0) return null;
            AudioClip c = new AudioClip();
            c.name = Path.GetFileNameWithoutExtension(Transfer.IsLocal(url) ? Transfer.LocalPath(url) : new Uri(url).AbsolutePath);
            return c;
        }

        public void Dispose()
        {
            if (!transfer.done) transfer.Abort();
        }
    }
}
