using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;

/// <summary>
/// Cache paths, the network type, and the unpacking of compressed data the project ships
/// (gzip, or zlib, told apart by the gzip header).
/// </summary>
public class SandyLuaUtil
{
    /// <summary>The cache folder; GameMain.initApp sets it (persistentDataPath, or the SDK's on Android).</summary>
    public static string _cachePath = string.Empty;
    /// <summary>Where downloaded pictures go (the SD card on Android, else the cache folder).</summary>
    public static string imgCachePath = string.Empty;

    public static string getCachePath()
    {
        if (string.IsNullOrEmpty(_cachePath))
        {
            return Application.persistentDataPath;
        }
        return _cachePath;
    }

    public static bool IsWifi
    {
        get { return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork; }
    }

    /// <summary>Text shipped compressed as base64 of gzip/zlib data, back to UTF-8 text.</summary>
    public static string Decompress(string s)
    {
        return Encoding.UTF8.GetString(unpack(Convert.FromBase64String(s)));
    }

    /// <summary>gzip/zlib bytes unpacked; null when they are not valid compressed data.</summary>
    public static byte[] deCompressBytes(byte[] bytes)
    {
        try
        {
            return unpack(bytes);
        }
        catch (Exception e)
        {
            SandyDebug.LogWarning("deCompressBytes", e.Message);
            return null;
        }
    }

    static byte[] unpack(byte[] bytes)
    {
        using (MemoryStream input = new MemoryStream(bytes))
        using (MemoryStream output = new MemoryStream())
        {
            bool gzip = bytes.Length > 1 && bytes[0] == 0x1f && bytes[1] == 0x8b;
            using (Stream s = gzip ? (Stream)new GZipStream(input, CompressionMode.Decompress) : new ZLibStream(input, CompressionMode.Decompress))
            {
                s.CopyTo(output);
            }
            return output.ToArray();
        }
    }
}
