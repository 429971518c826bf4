using System;
using UnityEngine;

public class SandyMathUtils
{
    /// <summary>A package size in KB as text: "512KB", or "1.5MB" above 1000 KB.</summary>
    public static string toPKGSize(int kb)
    {
        if (kb > 1000)
        {
            return Math.Round(kb / 1024.0, 2) + "MB";
        }
        return kb + "KB";
    }

    public static float shortToFloat(short n)
    {
        return n;
    }

    public static short floatToShort(float f)
    {
        return (short)Mathf.Clamp(Mathf.RoundToInt(f), short.MinValue, short.MaxValue);
    }

    /// <summary>"x,y,z" (or Vector3's "(x, y, z)") to a Vector3; missing parts are 0.</summary>
    public static Vector3 strtoVector3(string s)
    {
        Vector3 v = Vector3.zero;
        if (string.IsNullOrEmpty(s))
        {
            return v;
        }
        string[] arr = s.Trim('(', ')', ' ').Split(',');
        for (int i = 0; i < arr.Length && i < 3; i++)
        {
            float f;
            if (float.TryParse(arr[i].Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
            {
                v[i] = f;
            }
        }
        return v;
    }
}
