using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Files and folders of the cache. Writers create the folders they need; readers of a missing
/// file throw, as File does, so the loaders report the error.
/// </summary>
public class SandyIO
{
    public static bool exitFile(string path)
    {
        return !string.IsNullOrEmpty(path) && File.Exists(path);
    }

    /// <summary>Like exitFile, for a loader URL that may start with "file://".</summary>
    public static bool exitFile2(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }
        if (url.StartsWith("file:"))
        {
            url = new Uri(url).LocalPath;
        }
        return File.Exists(url);
    }

    public static bool exitDir(string path)
    {
        return !string.IsNullOrEmpty(path) && Directory.Exists(path);
    }

    public static void createDirectory(string path)
    {
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
    }

    public static void DeleteFile(string path)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
        }
    }

    /// <summary>Deletes everything under path; keepDir leaves the emptied folder itself in place.</summary>
    public static void DeleteDir(string path, bool keepDir)
    {
        if (!Directory.Exists(path))
        {
            return;
        }
        if (!keepDir)
        {
            Directory.Delete(path, true);
            return;
        }
        foreach (string f in Directory.GetFiles(path))
        {
            File.Delete(f);
        }
        foreach (string d in Directory.GetDirectories(path))
        {
            Directory.Delete(d, true);
        }
    }

    public static string LoadFile(string path)
    {
        return File.ReadAllText(path, Encoding.UTF8);
    }

    public static byte[] readFileByte(string path)
    {
        return File.ReadAllBytes(path);
    }

    public static long getFileSize(string path)
    {
        if (!File.Exists(path))
        {
            return 0;
        }
        return new FileInfo(path).Length;
    }

    /// <summary>Writes text to path (appended when append is set, with a line end when newLine is set).</summary>
    public static void CreateFile(string path, string info, bool append, bool newLine)
    {
        createParent(path);
        if (newLine)
        {
            info += "\n";
        }
        if (append)
        {
            File.AppendAllText(path, info, new UTF8Encoding(false));
        }
        else
        {
            File.WriteAllText(path, info, new UTF8Encoding(false));
        }
    }

    public static void CreateFileByByte(string path, byte[] bytes)
    {
        createParent(path);
        File.WriteAllBytes(path, bytes);
    }

    public static void copyFile(string from, string to)
    {
        createParent(to);
        File.Copy(from, to, true);
    }

    public static void writeLines(List<string> lines, string path)
    {
        createParent(path);
        File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
    }

    /// <summary>Opens a folder in the system's file browser.</summary>
    public static void openFole(string path)
    {
        Application.OpenURL("file:///" + path.Replace('\\', '/').TrimStart('/'));
    }

    static void createParent(string path)
    {
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
        {
            createDirectory(dir);
        }
    }
}
