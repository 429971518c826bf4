/// <summary>
/// The cached version file, and where the newest copy of a packaged file is: inside a downloaded
/// update package, loose in the cache folder, or else in the package itself.
/// </summary>
public class VersionControl
{
    public static string getXMLPath()
    {
        return SandyLuaUtil.getCachePath() + "/config/version.xml";
    }

    public static void write(string xml)
    {
        SandyIO.CreateFile(getXMLPath(), xml, false, false);
    }

    /// <summary>
    /// url is a packaged path, either full or relative to the package folder. When an update
    /// package holds it, flag is set and the loader is handed the package entry (url is returned
    /// as it is); when the cache holds a loose copy, that path is returned.
    /// </summary>
    public static string checkNewUIFile(string url, ISandyLoader loader, ref bool flag)
    {
        string key = url;
        string game = SandyServices.getGamePathURL();
        if (key.StartsWith(game))
        {
            key = key.Substring(game.Length);
        }
        key = key.TrimStart('/');
        UpdateVerFile file = UpdateVerControl.getFile(key);
        if (file != null)
        {
            flag = true;
            if (loader != null)
            {
                loader.setVerFile(file);
            }
            return url;
        }
        string cached = SandyServices.cacheFold + "/" + key;
        if (!string.IsNullOrEmpty(SandyServices.cacheFold) && SandyIO.exitFile(cached))
        {
            return cached;
        }
        return url;
    }
}
