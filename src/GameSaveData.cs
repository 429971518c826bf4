using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The game's saved values, one "key=value" line each in gameSave.txt in the cache folder:
/// parser1 reads them at the start, setValue writes them back, clear wipes them (a first install
/// with the server's switch on). omCode is the channel code the SDK reports at init.
/// </summary>
public class GameSaveData
{
    public static string omCode = string.Empty;
    static Dictionary<string, string> data = new Dictionary<string, string>();

    static string path()
    {
        return SandyLuaUtil.getCachePath() + "/gameSave.txt";
    }

    public static void parser1()
    {
        data.Clear();
        if (!SandyIO.exitFile(path()))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(path(), Encoding.UTF8))
        {
            int i = line.IndexOf('=');
            if (i > 0)
            {
                data[line.Substring(0, i)] = line.Substring(i + 1);
            }
        }
    }

    public static string getValue(string key)
    {
        string v;
        return data.TryGetValue(key, out v) ? v : string.Empty;
    }

    public static void setValue(string key, string value)
    {
        data[key] = value;
        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, string> kv in data)
        {
            lines.Add(kv.Key + "=" + kv.Value);
        }
        SandyIO.writeLines(lines, path());
    }

    public static void clear()
    {
        data.Clear();
        SandyIO.DeleteFile(path());
    }
}
