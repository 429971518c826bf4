/*
 * Joins string arrays in several ways and keeps two caches that can return the same string
 * instance for repeated input. concat2 and concat3 write into static StringBuilders that all
 * callers share, and each turns its builder into a new string before returning. concat3, concat5
 * and concat6 drop empty entries first. concat6 stores results in str_cache, keyed by the first
 * argument, with one StringConcatData for each distinct filtered array. ToLower keeps a map from
 * each input to its lowercase result. Each cache is emptied all at once when it passes the size in
 * StringUtils.cache_str_len.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;


public class StringConcat
{
    private static System.Text.StringBuilder builder = new StringBuilder(1024);
    private static System.Text.StringBuilder my_stringbuilder = new StringBuilder();
    /// <summary>
    /// Holds one list per first argument; the size check in concat6 counts these keys, not the
    /// cached combinations inside the lists.
    /// </summary>
    public static Dictionary<string, List<StringConcatData>> str_cache = new Dictionary<string, List<StringConcatData>>();

    private static Dictionary<string, string> tolower_cache = new Dictionary<string, string>();

    /// <summary>
    /// When false, ToLower skips its cache and calls string.ToLower directly; this flag is separate
    /// from StringUtils.flag3.
    /// </summary>
    public static bool flag3 = true;


    public StringConcat()
    {
    }

    public static string concat1(params string[] args)
    {
        string ret = string.Empty;
        for (int i = 0; i < args.Length; i++)
        {
            ret += args[i];
        }
        return ret;
    }


    public static string concat2(params string[] args)
    {

        // Clearing the shared builder first keeps the previous call's text out of this result.
        builder.Remove(0, builder.Length);
        builder.Length = 0;

        for (int i = 0; i < args.Length; i++)
        {
            builder.Append(args[i]);
        }
        return builder.ToString();
    }

    public static string concat3(string[] args)
    {
        if (args.Length == 0)
        {
            return string.Empty;
        }
        int objInd = 0;
        int j = 0;
        for (j = 0; j < args.Length; j++)
        {
            // Null entries pass this test, and StringBuilder.Append of null adds nothing, so they
            // contribute no text.
            if (args[j] != string.Empty)
            {
                objInd++;
            }
        }
        string[] array = new string[objInd];
        int k = 0;
        int i = 0;
        for (i = 0; i < args.Length; i++)
        {
            if (args[i] != string.Empty)
            {
                array[k] = args[i];
                k++;
            }
        }
        // A single argument comes back as is, even when it is empty or has surrounding spaces that
        // the Trim below would remove.
        if (args.Length == 1)
        {
            return args[0];
        }
        my_stringbuilder.Length = 0;
        for (int l = 0; l < array.Length; l++)
        {
            my_stringbuilder.Append(array[l]);
        }
        string ret = GarbageFreeString(my_stringbuilder);
        // Trim acts only on the joined text, so {" a", "b "} gives "ab", while spaces inside the
        // text stay.
        ret = ret.Trim();
        return ret;
    }



    public static string concat5(params string[] args)
    {
        if (args.Length == 0)
        {
            return string.Empty;
        }
        int objInd = 0;
        int j = 0;
        for (j = 0; j < args.Length; j++)
        {
            if (args[j] != string.Empty)
            {
                objInd++;
            }
        }
        string[] array = new string[objInd];
        int k = 0;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] != string.Empty)
            {
                array[k] = args[i];
                k++;
            }
        }
        if (args.Length == 1)
        {
            return args[0];
        }
        string str3 = string.Join(string.Empty, array);
        return str3;
    }

    public static string GarbageFreeString(StringBuilder sb)
    {
        string ret = sb.ToString();
        return ret;
    }

    //字符串缓存
    public static string concat6(params string[] args)
    {
        if (str_cache.Count > StringUtils.cache_str_len)
        {
            str_cache.Clear();
        }

        if (args.Length == 0)
        {
            return string.Empty;
        }
        int objInd = 0;
        int j = 0;
        for (j = 0; j < args.Length; j++)
        {
            if (args[j] != string.Empty)
            {
                objInd++;
            }
        }
        string[] array = new string[objInd];
        int k = 0;
        int i = 0;
        for (i = 0; i < args.Length; i++)
        {
            if (args[i] != string.Empty)
            {
                array[k] = args[i];
                k++;
            }
        }
        if (args.Length == 1)
        {
            return args[0];
        }
        // Filtering does not change the key: {"a", "", "b"} and {"a", "b"} both look in the "a"
        // list and match the same entry, giving "ab".
        string key = args[0];


        List<StringConcatData> list = null;

        if (str_cache.ContainsKey(key))
        {
            list = str_cache[key];
        }
        else
        {
            list = new List<StringConcatData>();
            str_cache.Add(key, list);
        }

        int lenlist = list.Count;
        for (int m = 0; m < lenlist; m++)
        {
            StringConcatData data = list[m];
            // check compares the filtered arrays entry by entry with ordinal string equality, so a
            // hit returns the very string instance stored earlier.
            if (data.check(array))
            {
                return data.concatstr;
            }
        }
        StringConcatData data2 = new StringConcatData();
        data2.key = key;
        data2.array = array;
        // concat2 uses the shared builder but returns a new string, so later calls do not change
        // the cached value.
        data2.concatstr = concat2(array);
        list.Add(data2);
        return data2.concatstr;
    }




    //s.ToLower()，内存占用是一样的，但相同的字符串可以返回同一个ToLower()后的引用，字符串越长，越占时间
    public static string ToLower(string s)
    {
        // With the cache off, a null s throws from ToLower instead of being returned.
        if (StringConcat.flag3 == false)
        {
            return s.ToLower();
        }
        if (string.IsNullOrEmpty(s))
        {
            return s;
        }

        // Unlike concat6, this clears when the count reaches the limit, so at most cache_str_len
        // entries are kept.
        if (tolower_cache.Count >= StringUtils.cache_str_len)
        {
            tolower_cache.Clear();
        }
        if (tolower_cache.ContainsKey(s))
        {
            return tolower_cache[s];
        }
        else
        {
            // string.ToLower uses the current culture, and the cached result keeps whatever
            // culture was active when it was first stored.
            string snew = s.ToLower();

            tolower_cache.Add(s, snew);
            return snew;
        }


    }
}







public class StringConcatData
{
    public string key;
    public string[] array;
    public string concatstr;

    public StringConcatData()
    {
    }


    /// <summary>
    /// Returns true only for arrays of equal length whose entries are all equal as strings; key is
    /// not compared here.
    /// </summary>
    public bool check(string[] tmp_a)
    {
        if (array.Length == tmp_a.Length)
        {
            bool flag = true;
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] != tmp_a[i])
                {
                    flag = false;
                    break;
                }
            }
            if (flag)
            {
                return true;
            }
        }
        return false;
    }
}
