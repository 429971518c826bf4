using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;

/// <summary>
/// HTTP GET and POST for Lua through UnityWebRequest. A POST sends the fields as a form (multipart when binary data
/// was added), or as a JSON object when isJson is set. The answer comes back as onCompleteEvent (data: the body text,
/// data2: key) or onErrorEvent (data: the error, data2: key).
/// </summary>
public class SandyHttp2 : RalreLinMonoBehaviour
{
    public bool isJson;

    /// <summary>Handed back with the events, so that a listener can tell its requests apart.</summary>
    public string key;

    private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
    private readonly List<SandyHttp.FormFile> files = new List<SandyHttp.FormFile>();
    private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

    private UnityWebRequest req;
    private Task task;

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

    public void AddBinaryData(string field, byte[] bytes, string fileName)
    {
        files.Add(new SandyHttp.FormFile { field = field, bytes = bytes, fileName = fileName });
    }

    public void post(string url)
    {
        string contentType;
        byte[] body;
        if (isJson)
        {
            Dictionary<string, string> obj = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> f in fields)
            {
                obj[f.Key] = f.Value;
            }
            body = System.Text.Encoding.UTF8.GetBytes(LitJson.JsonMapper.ToJson(obj));
            contentType = "application/json";
        }
        else
        {
            body = SandyHttp.formBody(fields, files, out contentType);
        }
        UnityWebRequest r = new UnityWebRequest(url, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(body));
        r.SetRequestHeader("Content-Type", contentType);
        send(r);
    }

    public void gett(string url)
    {
        send(UnityWebRequest.Get(url));
    }

    private void send(UnityWebRequest r)
    {
        if (req != null)
        {
            req.Dispose();
        }
        if (task != null)
        {
            task.Stop();
        }
        req = r;
        foreach (KeyValuePair<string, string> h in headers)
        {
            req.SetRequestHeader(h.Key, h.Value);
        }
        req.Send();
        task = new Task(poll(r));
    }

    private IEnumerator poll(UnityWebRequest r)
    {
        while (!r.isDone)
        {
            yield return null;
        }
        if (req != r)
        {
            yield break;
        }
        req = null;
        task = null;
        if (r.isError || r.responseCode >= 400)
        {
            string error = string.IsNullOrEmpty(r.error) ? "HTTP " + r.responseCode : r.error;
            trace("SandyHttp2 error", key, error);
            dispatchEvent(new SandyEvent(SandyEventEnum.onErrorEvent, error, key));
        }
        else
        {
            dispatchEvent(new SandyEvent(SandyEventEnum.onCompleteEvent, r.downloadHandler.text, key));
        }
        r.Dispose();
    }
}
