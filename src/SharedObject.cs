using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Small values kept on the device (PlayerPrefs) under sharedObjectKey, the product, channel and
/// SSF (and, once in game, role and server) they belong to. The keys stored so far are listed
/// under ios_key, the game's record on the device, so getGameInfo can show them all.
/// </summary>
public class SharedObject
{
    public static string ios_key = "_sharedObject";
    public static string sharedObjectKey = string.Empty;

    static string fullKey(string key)
    {
        return sharedObjectKey + "_" + key;
    }

    static List<string> keys()
    {
        string s = PlayerPrefs.GetString(ios_key, string.Empty);
        return new List<string>(s.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries));
    }

    static void saveKeys(List<string> list)
    {
        PlayerPrefs.SetString(ios_key, string.Join(",", list.ToArray()));
        PlayerPrefs.Save();
    }

    public static void setValue(string key, string value)
    {
        string k = fullKey(key);
        PlayerPrefs.SetString(k, value);
        List<string> list = keys();
        if (!list.Contains(k))
        {
            list.Add(k);
        }
        saveKeys(list);
    }

    public static void remove(string key)
    {
        string k = fullKey(key);
        PlayerPrefs.DeleteKey(k);
        List<string> list = keys();
        list.Remove(k);
        saveKeys(list);
    }

    /// <summary>Every stored value as "key=value", joined by ";".</summary>
    public static string getGameInfo()
    {
        List<string> list = keys();
        for (int i = 0; i < list.Count; i++)
        {
            list[i] = list[i] + "=" + PlayerPrefs.GetString(list[i], string.Empty);
        }
        return string.Join(";", list.ToArray());
    }
}
