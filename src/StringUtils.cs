/*
 * General string helpers for the game. Concatenation goes through StringConcat, either the cached
 * concat6 or the plain concat1, chosen by flag3. Splitting on one char goes through
 * StringSplitter's shared buffer when flag2 is set. The URL helpers build on that split to pull
 * out file names and extensions. The file also normalises slashes in paths and URLs,
 * percent-encodes bytes, and checks strings for particular characters.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Text;
using UnityEngine;

public class StringUtils
{
    public StringUtils()
    {
    }


    /// <summary>
    /// A size limit read by both StringConcat caches: concat6 clears once it holds more keys than
    /// this, and ToLower clears once it holds this many entries.
    /// </summary>
    public static int cache_str_len = 1000;



    /// <summary>
    /// Chooses the cached concat6 path in appendString; this flag is separate from
    /// StringConcat.flag3, which controls ToLower.
    /// </summary>
    public static bool flag3 = true;
    /// <summary>
    /// When true, split returns the shared StringSplitter buffer instead of a new array from
    /// string.Split.
    /// </summary>
    public static bool flag2 = true;

    //拼接字符串的效率      <  <                < 
    //              concat() + StringBuilder + StringBuilder+append
    public static string appendString(params string[] args)
    {
        if (StringUtils.flag3)
        {
            return StringConcat.concat6(args);
        }
        return StringConcat.concat1(args);
    }

    public static string[] toStringArray(ArrayList a)
    {
        // Every element must be a string or null, otherwise ToArray throws InvalidCastException.
        return (string[])a.ToArray(typeof(string));
    }

    public static bool isChinaChar(string s)
    {
        // True when s holds at least one character in the range U+4E00 to U+9FA5; a new Regex is
        // built on every call.
        Regex reg = new Regex(@"[\u4e00-\u9fa5]+");
        Match mth = reg.Match(s);

        if ((mth.Length > 0))
        {
            return true;
        }

        return false;
    }

    public static string[] splitStr(string s)
    {
        // Each UTF-16 code unit becomes its own string, so a character outside the Basic
        // Multilingual Plane comes back as two halves.
        string[] arr = new string[s.Length];

        for (int i = 0; i < s.Length; i++)
        {
            arr[i] = s.Substring(i, 1);
        }

        return arr;
    }

    public static string[] splitNewline(string s)
    {
        // Only "\r\n" splits here; a lone "\n" stays inside its piece.
        string[] arr = s.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
        return arr;
    }





    /// <summary>
    /// 标准使用
    /// </summary>
    public static string[] split(string s, char ch)
    {
        // SafeSplit(string, char) sizes the shared buffer to the piece count, so the array
        // returned has exactly the pieces. Any later StringSplitter call overwrites it, and
        // StringSplitter.init must have run first.
        if (StringUtils.flag2 == true)
        {
            StringSplitter.SafeSplit(s, ch);
            //返回值只能使用到下一次调用这个函数之前
            return StringSplitter.buffer;
        }
        char[] splitChar = new char[1];
        splitChar[0] = ch;
        return s.Split(splitChar);
    }

    // file://www.baidu.com/abc/ddd/bbb/dd.mp3?aa=cc  ->  dd
    public static string getNameByURL(string url)
    {
        string[] arr = null;
        if (url.IndexOf("?") != -1)
        {
            arr = split(url, '?');
            // arr[0] is read at once because the next split reuses the same shared array.
            url = arr[0];
        }

        if (url.IndexOf("/") != -1)
        {
            arr = split(url, '/');
            // arr.Length - 1 is the last piece because both split paths return an array sized to
            // the piece count.
            string filename = arr[arr.Length - 1];

            if (filename.IndexOf(".") != -1)
            {
                arr = split(filename, '.');
            }
            else
            {
                return filename;
            }
            url = arr[0];
            return url;
        }

        return url;
    }


    /// <summary>
    /// Returns the text after the last '.' of the final path segment, but only when getTypes lists
    /// it, compared case-sensitively; "a/b.PNG" gives "", and a URL with no '/' gives "" even when
    /// it has an extension.
    /// </summary>
    public static string getTypeByURL(string u)
    {
        string url = u;
        string[] arr = null;
        if (url.IndexOf("?") != -1)
        {
            arr = split(url, '?');
            url = arr[0];
        }

        if (url.IndexOf("/") != -1)
        {
            arr = split(url, '/');
            string filename = arr[arr.Length - 1];

            if (filename.IndexOf(".") != -1)
            {
                arr = split(filename, '.');
            }
            else
            {
                return string.Empty;
            }
            url = arr[arr.Length - 1];

            if (getTypes().IndexOf(url) != -1)
            {
                return url;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Filled on the first getTypes call; later calls return the same list.
    /// </summary>
    private static ArrayList types = new ArrayList();
    private static ArrayList getTypes()
    {
        if (types.Count == 0)
        {
            types.Add("jpg");
            types.Add("png");
            types.Add("swf");
            types.Add("assetbundle");
            types.Add("mp3");
            types.Add("mp4");
            types.Add("ogg");
            types.Add("txt");
            types.Add("xml");
            types.Add("json");
            types.Add("zip");
            types.Add("lua");
            types.Add("pkg");
            types.Add("amr");
        }
        return types;
    }

    public static bool isHTTP(string s)
    {
        if (s.IndexOf("http://") != -1)
        {
            return true;
        }
        if (s.IndexOf("https://") != -1)
        {
            return true;
        }
        if (s.IndexOf("www.") != -1)
        {
            return true;
        }
        return false;
    }

    public static bool isAssetBundle(string s)
    {
        // Goes through getTypeByURL, so the URL needs a '/' before the file name for its extension
        // to be seen.
        string type = StringUtils.getTypeByURL(s);
        if (type == "unity3d" || type == "assetbundle")
        {
            return true;
        }
        return false;
    }

    public static string remove(string s, int a, int b)
    {
        // b is a character count; when a + b runs past the end, String.Remove throws
        // ArgumentOutOfRangeException.
        return s.Remove(a, b);
    }

    public static string GetFirstUpperStr(string s)
    {
        if (string.IsNullOrEmpty(s) == false)
        {
            if (s.Length > 1)
            {
                // char.ToUpper uses the current culture; the rest of the string is left as it is.
                return char.ToUpper(s[0]) + s.Substring(1);
            }
            else
            {
                return char.ToUpper(s[0]).ToString();
            }
        }
        return s;
    }

    //2个以上'/'变为一个'/'，使用在后台传来的数据上
    public static string remove2Line(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return s;
        }

        s = removeNewline(s);

        if (s.IndexOf("http://https://") != -1)
        {
            s = s.Replace("http://https://", "https://");
        }
        if (s.IndexOf("http://") != -1)
        {
            string ss = s.Substring(0, 7);
            s = s.Substring(7);
            s = s.Replace("//", "/");
            s = ss + s;
            return s;
        }
        if (s.IndexOf("https://") != -1)
        {
            string ss = s.Substring(0, 7);
            s = s.Substring(7);
            s = s.Replace("//", "/");
            s = ss + s;
            return s;
        }
        if (s.IndexOf("jar:file:///") != -1)
        {
            string ss = s.Substring(0, 12);
            s = s.Substring(12);
            s = s.Replace("//", "/");
            s = ss + s;
            return s;
        }
        if (s.IndexOf("file:////") != -1)
        {
            s = s.Replace("file:////", "file:///");
        }
        if (ToolUtils.isMacEditor() || ToolUtils.isIphone())
        {
            if (s.IndexOf("file:///") == -1 && s.IndexOf("file://") != -1)
            {
                s = s.Replace("file://", "file:///");
            }
        }
        if (s.IndexOf("file:///") != -1)
        {
            string ss = s.Substring(0, 8);
            s = s.Substring(8);
            s = s.Replace("//", "/");
            s = ss + s;
            return s;
        }
        s = s.Replace("//", "/");
        return s;
    }


    public static string removeNewline(string s)
    {
        return s.Replace("\n", string.Empty).Replace("\t", string.Empty).Replace("\r", string.Empty);
    }

    public static string getSysSep()
    {
        // Returns "/" only on the Mac editor and iPhone; Android and every other platform get a
        // backslash.
        if (ToolUtils.isMacEditor() || ToolUtils.isIphone())
        {
            return "/";
        }
        else
        {
            return "\\";
        }
    }


    public static string UrlEncode(string str)
    {
        return UrlEncode(str, "UTF-8");
    }
    /// <summary>
    /// Encodes every byte, letters and digits included, as '%' plus two lowercase hex digits; "é"
    /// in UTF-8 gives "%c3%a9".
    /// </summary>
    public static string UrlEncode(string str, string encode)    //将字符串进行URL编码
    {
        StringBuilder sb = new StringBuilder();
        byte[] byStr = System.Text.Encoding.GetEncoding(encode).GetBytes(str);

        for (int i = 0; i < byStr.Length; i++)
        {
            sb.Append(@"%" + System.Convert.ToString(byStr[i], 16).PadLeft(2, '0'));
        }
        return (sb.ToString());
    }



    //string.Replace(oldStr,newStr)
    public static string replaceStr(string str, string oldStr, string newStr)
    {
        return str.Replace(oldStr, newStr);
    }

    public static bool containsEmoji(string source)
    {
        return UGUITools.containsEmoji(source);
    }
}
