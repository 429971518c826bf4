/*
 * Builds an HTTP POST from fields, files and headers gathered beforehand, sends it, and turns the
 * answer into one event. Exactly one request is under way at a time, because post and
 * sendPostByThread both call stop first. Either path starts a poll coroutine that calls Update
 * each frame until the request reference or the thread reference is cleared. Update then calls
 * finish, which picks the error event or the complete event. The form lists survive a send, so the
 * same form can be posted again until ClearForm.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine.Networking;

/// <summary>
/// An HTTP POST for Lua: fields, files and headers are gathered, then post (UnityWebRequest) or sendPostByThread (a
/// worker thread) sends them, as a url-encoded form, or as multipart/form-data when binary data was added. The answer
/// comes back as onCompleteEvent (data: the body text, data2: key) or onErrorEvent (data: the error, data2: key).
/// </summary>
public class SandyHttp : RalreLinMonoBehaviour
{
    /// <summary>Handed back with the events, so that a listener can tell its requests apart.</summary>
    public string key;

    /// <summary>
    /// A list rather than a dictionary, so a name may repeat and keeps its place in the body.
    /// </summary>
    private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
    private readonly List<FormFile> files = new List<FormFile>();
    /// <summary>
    /// Keyed by name, so adding the same header again replaces its value.
    /// </summary>
    private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

    private UnityWebRequest req;
    private Task task;
    private Thread thread;
    private bool threadDone;
    private string threadText;
    private string threadError;

    internal class FormFile
    {
        public string field;
        public byte[] bytes;
        public string fileName;
    }

    public void ClearForm()
    {
        fields.Clear();
        files.Clear();
        headers.Clear();
    }

    public void AddHeader(string name, string value)
    {
        headers[name] = value;
    }

    public void AddField(string name, string value)
    {
        fields.Add(new KeyValuePair<string, string>(name, value));
    }

    /// <summary>
    /// Returns the first field with that name, or null when none matches.
    /// </summary>
    public string GetField(string name)
    {
        foreach (KeyValuePair<string, string> f in fields)
        {
            if (f.Key == name)
            {
                return f.Value;
            }
        }
        return null;
    }

    public void AddBinaryData(string field, byte[] bytes, string fileName)
    {
        files.Add(new FormFile { field = field, bytes = bytes, fileName = fileName });
    }

    /// <summary>
    /// Reads the whole file into memory at once; a missing path throws here, before anything is
    /// sent.
    /// </summary>
    public void AddFilePath(string field, string path, string fileName)
    {
        AddBinaryData(field, File.ReadAllBytes(path), fileName);
    }

    public void post(string url)
    {
        stop();
        string contentType;
        byte[] body = formBody(fields, files, out contentType);
        req = new UnityWebRequest(url, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(body));
        // Set before the custom headers, so a Content-Type passed to AddHeader overrides it.
        req.SetRequestHeader("Content-Type", contentType);
        foreach (KeyValuePair<string, string> h in headers)
        {
            req.SetRequestHeader(h.Key, h.Value);
        }
        req.Send();
        task = new Task(poll());
    }

    /// <summary>The same POST, sent by a worker thread (System.Net) instead of the engine.</summary>
    public void sendPostByThread(string url)
    {
        stop();
        string contentType;
        byte[] body = formBody(fields, files, out contentType);
        // The worker gets its own copy of the headers, so AddHeader or ClearForm on the main
        // thread never touches the dictionary it reads.
        Dictionary<string, string> hs = new Dictionary<string, string>(headers);
        threadDone = false;
        thread = new Thread(() =>
        {
            string text = null, error = null;
            try
            {
                HttpWebRequest web = (HttpWebRequest)WebRequest.Create(url);
                web.Method = "POST";
                web.ContentType = contentType;
                // Milliseconds, so thirty seconds.
                web.Timeout = 30000;
                foreach (KeyValuePair<string, string> h in hs)
                {
                    web.Headers[h.Key] = h.Value;
                }
                using (Stream s = web.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                using (WebResponse resp = web.GetResponse())
                using (StreamReader reader = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
            }
            catch (System.Exception e)
            {
                error = e.Message;
            }
            threadText = text;
            threadError = error;
            // Set last: Update reads the text and error only once it sees this flag.
            threadDone = true;
        });
        // A background thread does not keep the process alive on quit.
        thread.IsBackground = true;
        thread.Start();
        task = new Task(poll());
    }

    private IEnumerator poll()
    {
        // Ends once Update has cleared both references, that is, after the answer was reported or
        // stop dropped the request.
        while (req != null || thread != null)
        {
            yield return null;
            Update();
        }
        task = null;
    }

    /// <summary>Hands a finished answer to the listeners, on the main thread.</summary>
    public override void Update()
    {
        if (req != null && req.isDone)
        {
            UnityWebRequest r = req;
            // Cleared before finish, so a listener that calls post from its handler is not torn
            // down by stop, and r is disposed only here.
            req = null;
            if (r.isError || r.responseCode >= 400)
            {
                // With an empty error text, a 404 answer reports "HTTP 404".
                finish(null, string.IsNullOrEmpty(r.error) ? "HTTP " + r.responseCode : r.error);
            }
            else
            {
                finish(r.downloadHandler.text, null);
            }
            r.Dispose();
        }
        if (thread != null && threadDone)
        {
            thread = null;
            finish(threadText, threadError);
        }
    }

    private void finish(string text, string error)
    {
        if (error != null)
        {
            trace("SandyHttp error", key, error);
            dispatchEvent(new SandyEvent(SandyEventEnum.onErrorEvent, error, key));
        }
        else
        {
            dispatchEvent(new SandyEvent(SandyEventEnum.onCompleteEvent, text, key));
        }
    }

    /// <summary>Drops the request under way; its answer is not reported.</summary>
    public void stop()
    {
        if (req != null)
        {
            req.Dispose();
            req = null;
        }
        // Only the reference is dropped; the worker still runs to its end, but nothing polls its
        // flag any more.
        thread = null;
        if (task != null)
        {
            task.Stop();
            task = null;
        }
    }

    public override void Dispose()
    {
        stop();
        ClearForm();
        base.Dispose();
    }

    /// <summary>The request body of a form: url-encoded, or multipart/form-data when there are files.</summary>
    internal static byte[] formBody(List<KeyValuePair<string, string>> fields, List<FormFile> files, out string contentType)
    {
        if (files.Count == 0)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> f in fields)
            {
                // Joins pairs with '&': fields a=1 and b="x y" give "a=1&b=x+y"; no fields give an
                // empty body.
                if (sb.Length > 0)
                {
                    sb.Append('&');
                }
                sb.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
            }
            contentType = "application/x-www-form-urlencoded";
            return Encoding.UTF8.GetBytes(sb.ToString());
        }
        // The boundary is taken from the current clock ticks in hex.
        string boundary = "----SandyHttp" + System.DateTime.Now.Ticks.ToString("x");
        contentType = "multipart/form-data; boundary=" + boundary;
        MemoryStream ms = new MemoryStream();
        // Fields come first, then files; each part opens with "--" plus the boundary, and the body
        // closes with the boundary followed by "--".
        foreach (KeyValuePair<string, string> f in fields)
        {
            writeText(ms, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
        }
        foreach (FormFile f in files)
        {
            writeText(ms, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.field + "\"; filename=\"" + f.fileName +
                "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            ms.Write(f.bytes, 0, f.bytes.Length);
            writeText(ms, "\r\n");
        }
        writeText(ms, "--" + boundary + "--\r\n");
        return ms.ToArray();
    }

    private static void writeText(MemoryStream ms, string s)
    {
        byte[] b = Encoding.UTF8.GetBytes(s);
        ms.Write(b, 0, b.Length);
    }
}
