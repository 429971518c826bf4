using System;
using UnityEngine;

/// <summary>
/// Where the game's files and services are. init derives the local places from the package folder
/// (StreamingAssets) and the cache folder; Loading3 and VersionListVO set the remote addresses from
/// the client config.
/// </summary>
public class SandyServices
{
    /// <summary>The cache folder (SandyLuaUtil.getCachePath at init).</summary>
    public static string cacheFold = string.Empty;
    /// <summary>The packaged version file (AppConfig XML), a Resources path.</summary>
    public static string version = "config/version";
    /// <summary>The packaged folder holding lua.zip.</summary>
    public static string lua = string.Empty;
    /// <summary>The packaged folder of the UI asset bundles.</summary>
    public static string ui = string.Empty;

    public static string clientConfURL = string.Empty;
    public static string serverListURL = string.Empty;
    public static string serverListURL2 = string.Empty;
    public static string serverListStr = string.Empty;
    public static string loginURL = string.Empty;
    public static string serverdynDataURL = string.Empty;

    public static void init()
    {
        cacheFold = SandyLuaUtil.getCachePath();
        lua = getGamePathURL() + "/lua";
        ui = getGamePathURL() + "/res/ui";
    }

    /// <summary>The folder the package's files sit in.</summary>
    public static string getGamePathURL()
    {
        return Application.streamingAssetsPath;
    }

    /// <summary>A package or cache URL as a path AssetBundle.LoadFromFile takes ("file://" URLs become local paths).</summary>
    public static string getPhoneUrl(string url)
    {
        if (url.StartsWith("file:"))
        {
            return new Uri(url).LocalPath;
        }
        return url;
    }
}
