using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using UnityEngine;

/// <summary>
/// Holds the files of the parsed .pkg packages (patches, expansion packs, OBB files) and serves them to the loaders.
///
/// The .pkg format (the only place it is written down):
///   a header of text lines, each ending in '\n':
///     "pkg &lt;count&gt;"
///     then &lt;count&gt; lines "&lt;length&gt; &lt;path&gt;": the file's length in bytes and its path relative to the game's
///     root, with '/' separators (e.g. "GameMain.lua" for the Lua module GameMain, "res/ui/gui/scene/gameuipanel.assetbundle");
///   then the files' bytes back to back, in the order of the header.
/// A file's bytes lie at [start, end) counted from the beginning of the .pkg.
/// A package parsed later replaces the files of the same path from earlier ones (patches are parsed in version order).
/// </summary>
public class UpdateVerControl
{
    /// <summary>Order number of the last parsed package; each UpdateVerFile keeps the one of its package.</summary>
    public static int updateVerFile_index;

    /// <summary>Path inside the packages → the newest file of that path.</summary>
    public static Dictionary<string, UpdateVerFile> lst_path = new Dictionary<string, UpdateVerFile>();

    /// <summary>Package path → its open file.</summary>
    public static Dictionary<string, UpdateVerOpenFile> openFiles = new Dictionary<string, UpdateVerOpenFile>();

    /// <summary>Package path → the paths of the files it holds.</summary>
    public static Dictionary<string, List<string>> cache_pkg_list = new Dictionary<string, List<string>>();

    // Switches set from the server's func_open list (VersionListVO) or from Lua; none of the first commit's lines reads them.
    public static bool flag1;
    public static bool flag2;
    public static bool flag3;
    public static bool flag4;
    public static bool flag5;

    public static GZipInputStream dec_gzi;
    public static MemoryStream dec_re;

    private static readonly List<UpdateVerFile> loadedFiles = new List<UpdateVerFile>();

    public static BinaryReader getReader(string pkgPath)
    {
        return getOpenFile(pkgPath).getReader();
    }

    internal static UpdateVerOpenFile getOpenFile(string pkgPath)
    {
        lock (openFiles)
        {
            UpdateVerOpenFile f;
            if (!openFiles.TryGetValue(pkgPath, out f))
            {
                f = new UpdateVerOpenFile(pkgPath);
                openFiles[pkgPath] = f;
            }
            return f;
        }
    }

    public static void closeAll()
    {
        lock (openFiles)
        {
            foreach (UpdateVerOpenFile f in openFiles.Values)
            {
                f.close();
            }
            openFiles.Clear();
        }
    }

    /// <summary>Each frame: closes packages left unread for a while and frees file bytes no loader used lately.</summary>
    public static void Update()
    {
        float dt = Time.deltaTime;
        lock (openFiles)
        {
            foreach (UpdateVerOpenFile f in openFiles.Values)
            {
                f.Update(dt);
            }
        }
        lock (loadedFiles)
        {
            for (int i = loadedFiles.Count - 1; i >= 0; i--)
            {
                UpdateVerFile f = loadedFiles[i];
                f.Update(dt);
                if (f.fileBy == null)
                {
                    loadedFiles.RemoveAt(i);
                }
            }
        }
    }

    internal static void addLoaded(UpdateVerFile f)
    {
        lock (loadedFiles)
        {
            if (!loadedFiles.Contains(f))
            {
                loadedFiles.Add(f);
            }
        }
    }

    public static bool checkIsExist(string path)
    {
        return lst_path.ContainsKey(path.Replace('\\', '/'));
    }

    public static UpdateVerFile getFile(string path)
    {
        UpdateVerFile f;
        lst_path.TryGetValue(path.Replace('\\', '/'), out f);
        return f;
    }

    public static int parserPath(string path, bool reparse = false, bool keepOpen = false)
    {
        if (string.IsNullOrEmpty(path))
        {
            return -1;
        }
        return parser(new FileInfo(path), reparse, keepOpen);
    }

    /// <summary>Drops the package's files (an earlier package's file of the same path is not brought back) and closes it.</summary>
    public static void removePkg(string pkgPath)
    {
        pkgPath = Path.GetFullPath(pkgPath);
        List<string> files;
        if (cache_pkg_list.TryGetValue(pkgPath, out files))
        {
            foreach (string p in files)
            {
                UpdateVerFile f;
                if (lst_path.TryGetValue(p, out f) && f.updateFile == pkgPath)
                {
                    f.Dispose();
                    lst_path.Remove(p);
                }
            }
            cache_pkg_list.Remove(pkgPath);
        }
        lock (openFiles)
        {
            UpdateVerOpenFile of;
            if (openFiles.TryGetValue(pkgPath, out of))
            {
                of.close();
                openFiles.Remove(pkgPath);
            }
        }
    }

    /// <summary>
    /// Reads the package's header and registers its files; returns how many it holds, or -1 when the file is missing or not
    /// a package. A package parsed before is skipped (its count returned) unless reparse is set; keepOpen leaves the
    /// package open for the reads that follow.
    /// </summary>
    public static int parser(FileInfo fi, bool reparse = false, bool keepOpen = false)
    {
        if (fi == null || !fi.Exists)
        {
            return -1;
        }
        string pkgPath = fi.FullName;
        if (cache_pkg_list.ContainsKey(pkgPath))
        {
            if (!reparse)
            {
                return cache_pkg_list[pkgPath].Count;
            }
            removePkg(pkgPath);
        }
        List<UpdateVerFile> files = new List<UpdateVerFile>();
        try
        {
            using (FileStream fs = new FileStream(pkgPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                string[] head = readLine(fs).Split(' ');
                if (head.Length != 2 || head[0] != "pkg")
                {
                    SandyDebug.LogError("UpdateVerControl.parser not a pkg", pkgPath);
                    return -1;
                }
                int count = int.Parse(head[1]);
                for (int i = 0; i < count; i++)
                {
                    string line = readLine(fs);
                    int sp = line.IndexOf(' ');
                    UpdateVerFile f = new UpdateVerFile();
                    f.fileLength = int.Parse(line.Substring(0, sp));
                    f.fullPath = line.Substring(sp + 1);
                    f.updateFile = pkgPath;
                    files.Add(f);
                }
                ulong pos = (ulong)fs.Position;
                foreach (UpdateVerFile f in files)
                {
                    f.start = pos;
                    f.end = pos + (ulong)f.fileLength;
                    pos = f.end;
                }
                if (pos > (ulong)fs.Length)
                {
                    SandyDebug.LogError("UpdateVerControl.parser pkg cut short", pkgPath, pos, fs.Length);
                    return -1;
                }
            }
        }
        catch (System.Exception e)
        {
            SandyDebug.LogError("UpdateVerControl.parser", pkgPath, e.Message);
            return -1;
        }
        updateVerFile_index++;
        List<string> paths = new List<string>(files.Count);
        foreach (UpdateVerFile f in files)
        {
            f.index = updateVerFile_index;
            UpdateVerFile old;
            if (lst_path.TryGetValue(f.fullPath, out old))
            {
                old.Dispose();
            }
            lst_path[f.fullPath] = f;
            paths.Add(f.fullPath);
        }
        cache_pkg_list[pkgPath] = paths;
        if (keepOpen)
        {
            getOpenFile(pkgPath);
        }
        return files.Count;
    }

    private static string readLine(Stream s)
    {
        List<byte> line = new List<byte>();
        int b;
        while ((b = s.ReadByte()) != '\n')
        {
            if (b < 0)
            {
                throw new EndOfStreamException("pkg header cut short");
            }
            line.Add((byte)b);
        }
        return Encoding.UTF8.GetString(line.ToArray());
    }

    public static byte[] Decompress(byte[] data)
    {
        return Decompress(data, 0);
    }

    /// <summary>Un-gzips data; size, when above 0, is the length of the result (read until the stream ends otherwise).</summary>
    public static byte[] Decompress(byte[] data, int size)
    {
        dec_re = new MemoryStream(data);
        dec_gzi = new GZipInputStream(dec_re);
        try
        {
            if (size > 0)
            {
                byte[] result = new byte[size];
                int read = 0;
                int n;
                while (read < size && (n = dec_gzi.Read(result, read, size - read)) > 0)
                {
                    read += n;
                }
                return result;
            }
            MemoryStream outStream = new MemoryStream();
            dec_gzi.CopyTo(outStream);
            return outStream.ToArray();
        }
        finally
        {
            dec_gzi.Close();
            dec_gzi = null;
            dec_re = null;
        }
    }
}
