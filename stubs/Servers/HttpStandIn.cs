// Stand-in for the game's HTTP servers (not part of this project: the config host, the CDN lines, the server-list host
// and the report collectors): listens on 127.0.0.1, serves a folder tree as static files (GET and HEAD, Range
// requests, no compression) and records every POST (path and body) in Posts; a POST gets the file at its path, or an
// empty 200 when there is none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// Start listens on loopback and reads back the bound port, so a port of 0 becomes the real one,
/// then starts an accept thread; Stop closes the listener, which makes AcceptTcpClient throw and
/// ends that loop. Each connection gets its own thread and a single request: serve reads the head
/// up to the blank line, parses headers case-insensitively, reads a POST body by Content-Length or
/// chunked encoding, adds it to Posts under a lock and then calls onPost. The unescaped path,
/// without its query, counts as found only when it resolves to a file inside root, and every
/// response carries Connection: close.
/// </summary>
public class HttpStandIn
{
    public class Post
    {
        public string path;
        public string body;
    }

    readonly string root;
    int port;
    TcpListener listener;

    /// <summary>The POSTs received, oldest first (lock it to read while the server runs).</summary>
    public readonly List<Post> Posts = new List<Post>();

    /// <summary>Called with each POST as it arrives (on the connection's thread).</summary>
    public Action<Post> onPost;

    /// <param name="port">0: a free loopback port, read from Port after Start.</param>
    public HttpStandIn(string root, int port)
    {
        this.root = Path.GetFullPath(root);
        this.port = port;
    }

    public int Port
    {
        get { return port; }
    }

    public void Start()
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        new Thread(acceptLoop) { IsBackground = true, Name = "HttpStandIn " + port }.Start();
    }

    public void Stop()
    {
        if (listener != null)
        {
            listener.Stop();
            listener = null;
        }
    }

    void acceptLoop()
    {
        TcpListener l = listener;
        while (true)
        {
            TcpClient client;
            try { client = l.AcceptTcpClient(); }
            catch (Exception) { return; }
            new Thread(() => serve(client)) { IsBackground = true }.Start();
        }
    }

    void serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream s = client.GetStream();
                string[] lines = readHead(s).Split(new[] { "\r\n" }, StringSplitOptions.None);
                string[] first = lines[0].Split(' ');
                Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 1; i < lines.Length; i++)
                {
                    int colon = lines[i].IndexOf(':');
                    if (colon > 0) headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                }
                string method = first[0];
                string path = Uri.UnescapeDataString(first[1].Split('?')[0]);
                if (method == "POST")
                {
                    Post post = new Post { path = path, body = Encoding.UTF8.GetString(readBody(s, headers)) };
                    lock (Posts) Posts.Add(post);
                    if (onPost != null) onPost(post);
                }
                string file = Path.GetFullPath(Path.Combine(root, path.TrimStart('/')));
                bool found = file.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(file);
                if (method == "POST" && !found)
                    respond(s, "200 OK", null, new byte[0], true);
                else if (method != "GET" && method != "HEAD" && method != "POST")
                    respond(s, "405 Method Not Allowed", null, new byte[0], true);
                else if (!found)
                    respond(s, "404 Not Found", null, Encoding.UTF8.GetBytes("not found: " + path), true);
                else
                    serveFile(s, file, headers, method != "HEAD");
            }
            catch (IOException) { }
            catch (SocketException) { }
        }
    }

    void serveFile(NetworkStream s, string file, Dictionary<string, string> headers, bool withBody)
    {
        byte[] bytes = File.ReadAllBytes(file);
        string range;
        if (!headers.TryGetValue("Range", out range) || !range.StartsWith("bytes="))
        {
            respond(s, "200 OK", "Accept-Ranges: bytes\r\n", bytes, withBody);
            return;
        }
        string[] ends = range.Substring(6).Split(',')[0].Split('-');
        long from, to = bytes.Length - 1;
        if (ends[0] == "")
        {
            from = Math.Max(0, bytes.Length - long.Parse(ends[1]));
        }
        else
        {
            from = long.Parse(ends[0]);
            if (ends[1] != "") to = Math.Min(to, long.Parse(ends[1]));
        }
        if (from >= bytes.Length || from > to)
        {
            respond(s, "416 Range Not Satisfiable", "Content-Range: bytes */" + bytes.Length + "\r\n", new byte[0], withBody);
            return;
        }
        byte[] part = new byte[to - from + 1];
        Array.Copy(bytes, from, part, 0, part.Length);
        respond(s, "206 Partial Content", "Accept-Ranges: bytes\r\nContent-Range: bytes " + from + "-" + to + "/" + bytes.Length + "\r\n", part, withBody);
    }

    static void respond(Stream s, string status, string extraHeaders, byte[] body, bool withBody)
    {
        string head = "HTTP/1.1 " + status + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length +
            "\r\n" + (extraHeaders ?? "") + "Connection: close\r\n\r\n";
        byte[] h = Encoding.ASCII.GetBytes(head);
        s.Write(h, 0, h.Length);
        if (withBody) s.Write(body, 0, body.Length);
        s.Flush();
    }

    static string readHead(Stream s)
    {
        List<byte> head = new List<byte>();
        while (true)
        {
            int b = s.ReadByte();
            if (b < 0) throw new IOException("connection closed in the request head");
            head.Add((byte)b);
            int n = head.Count;
            if (n >= 4 && head[n - 4] == '\r' && head[n - 3] == '\n' && head[n - 2] == '\r' && head[n - 1] == '\n')
                return Encoding.ASCII.GetString(head.ToArray(), 0, n - 4);
        }
    }

    static byte[] readBody(Stream s, Dictionary<string, string> headers)
    {
        string value;
        MemoryStream body = new MemoryStream();
        if (headers.TryGetValue("Content-Length", out value))
        {
            copy(s, body, long.Parse(value));
        }
        else if (headers.TryGetValue("Transfer-Encoding", out value) && value.Contains("chunked"))
        {
            while (true)
            {
                string sizeLine = readLine(s);
                long size = Convert.ToInt64(sizeLine.Split(';')[0].Trim(), 16);
                if (size == 0)
                {
                    while (readLine(s) != "") { }
                    break;
                }
                copy(s, body, size);
                readLine(s);
            }
        }
        return body.ToArray();
    }

    static void copy(Stream from, Stream to, long count)
    {
        byte[] buffer = new byte[8192];
        while (count > 0)
        {
            int n = from.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
            if (n <= 0) throw new IOException("connection closed in the request body");
            to.Write(buffer, 0, n);
            count -= n;
        }
    }

    static string readLine(Stream s)
    {
        StringBuilder line = new StringBuilder();
        int b;
        while ((b = s.ReadByte()) >= 0 && b != '\n')
        {
            if (b != '\r') line.Append((char)b);
        }
        return line.ToString();
    }
}
