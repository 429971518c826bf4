// Stand-in for UnityEngine.Networking (UnityWebRequest, its download and upload handlers); Unity is not part of this project.
// The request runs as a Transfer (WWW.cs): real HTTP or a file read off the main thread; the download
// handler is fed and the request finishes on the main thread, at the start of a frame, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>();
        Transfer transfer;
        UnityWebRequestAsyncOperation operation;
        bool disposed;

        public UnityWebRequest() { method = "GET"; }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; }
        /// <summary>Seconds; 0 waits as long as it takes.</summary>
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET", new DownloadHandlerBuffer(), null);
        }

        public static UnityWebRequest GetTexture(string uri, bool nonReadable)
        {
            return new UnityWebRequest(uri, "GET", new DownloadHandlerTexture(!nonReadable), null);
        }

        public void SetRequestHeader(string name, string value) { requestHeaders[name] = value; }

        public string GetResponseHeader(string name)
        {
            if (transfer == null || !transfer.done) return null;
            foreach (KeyValuePair<string, string> h in transfer.responseHeaders)
                if (string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)) return h.Value;
            return null;
        }

        public AsyncOperation Send() { return SendWebRequest(); }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; its field cannot be altered");
            operation = new UnityWebRequestAsyncOperation(this);
            transfer = new Transfer { url = url, method = method, timeoutSeconds = timeout };
            foreach (KeyValuePair<string, string> h in requestHeaders) transfer.headers[h.Key] = h.Value;
            if (uploadHandler != null)
            {
                transfer.body = uploadHandler.data;
                if (!string.IsNullOrEmpty(uploadHandler.contentType) && !requestHeaders.ContainsKey("Content-Type"))
                    transfer.headers["Content-Type"] = uploadHandler.contentType;
            }
            DownloadHandler dh = downloadHandler;
            if (dh != null)
            {
                transfer.onData = piece => dh.Feed(piece);
            }
            transfer.onDone = () =>
            {
                if (dh != null && !isNetworkError) dh.Finish();
                operation.Complete();
            };
            transfer.Start();
            return operation;
        }

        public bool isDone { get { return transfer != null && transfer.done; } }
        public bool isNetworkError { get { return isDone && transfer.networkError; } }
        /// <summary>True on a network error; an HTTP error status is not one (see responseCode).</summary>
        public bool isError { get { return isNetworkError; } }
        public long responseCode { get { return isDone ? transfer.responseCode : 0; } }

        /// <summary>Null when there was no error; "HTTP/1.1 404 Not Found" for an HTTP error status.</summary>
        public string error
        {
            get
            {
                if (!isDone) return null;
                if (transfer.networkError) return transfer.error;
                if (transfer.responseCode >= 400) return "HTTP/1.1 " + transfer.responseCode + " " + transfer.reason;
                return null;
            }
        }

        public float downloadProgress { get { return transfer == null ? -1f : transfer.progress; } }

        public void Abort()
        {
            if (transfer != null && !transfer.done) transfer.Abort();
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            Abort();
            if (downloadHandler != null) downloadHandler.Dispose();
            if (uploadHandler != null) uploadHandler.Dispose();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public UnityWebRequest webRequest { get; private set; }
    }

    /// <summary>Takes the data of a request; a subclass overrides ReceiveData to handle it piece by piece.</summary>
    public class DownloadHandler : IDisposable
    {
        public bool isDone { get; private set; }
        public byte[] data { get { return GetData(); } }
        public string text { get { return GetText(); } }

        protected virtual byte[] GetData() { return null; }

        protected virtual string GetText()
        {
            byte[] b = GetData();
            if (b == null) return null;
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }

        protected virtual bool ReceiveData(byte[] data, int dataLength) { return true; }

        internal virtual void Feed(byte[] piece) { ReceiveData(piece, piece.Length); }

        internal void Finish() { isDone = true; }

        public virtual void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        readonly MemoryStream kept = new MemoryStream();

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            kept.Write(data, 0, dataLength);
            return true;
        }

        protected override byte[] GetData() { return kept.ToArray(); }
    }

    /// <summary>Hands each piece of data to ReceiveData; with a preallocated buffer the pieces are copied into it.</summary>
    public class DownloadHandlerScript : DownloadHandler
    {
        readonly byte[] buffer;

        public DownloadHandlerScript() { }
        public DownloadHandlerScript(byte[] preallocatedBuffer) { buffer = preallocatedBuffer; }

        internal override void Feed(byte[] piece)
        {
            if (buffer == null || buffer.Length == 0)
            {
                ReceiveData(piece, piece.Length);
                return;
            }
            for (int at = 0; at < piece.Length; at += buffer.Length)
            {
                int n = Math.Min(buffer.Length, piece.Length - at);
                Array.Copy(piece, at, buffer, 0, n);
                if (!ReceiveData(buffer, n)) return;
            }
        }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        readonly MemoryStream kept = new MemoryStream();
        /// <summary>
        /// Stored but never applied in this stub: the texture built below stays readable either
        /// way, whereas in Unity a non-readable download keeps no CPU copy of the pixels.
        /// </summary>
        readonly bool readable;
        Texture2D tex;

        public DownloadHandlerTexture() : this(true) { }
        public DownloadHandlerTexture(bool readable) { this.readable = readable; }

        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            kept.Write(data, 0, dataLength);
            return true;
        }

        protected override byte[] GetData() { return kept.ToArray(); }

        public Texture2D texture
        {
            get
            {
                if (tex == null && isDone)
                {
                    tex = new Texture2D(2, 2);
                    tex.LoadImage(kept.ToArray());
                }
                return tex;
            }
        }

        /// <summary>The texture a GetTexture request downloaded; throws when the request has no texture handler.</summary>
        public static Texture2D GetContent(UnityWebRequest www)
        {
            DownloadHandlerTexture dh = www.downloadHandler as DownloadHandlerTexture;
            if (dh == null) throw new InvalidOperationException("The UnityWebRequest has no DownloadHandlerTexture");
            return dh.texture;
        }
    }

    public class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
            contentType = "application/octet-stream";
        }
    }
}
