using System.Reflection;

/// <summary>
/// The texts the start shows (popups, labels, buttons). Init gives every text its value; no
/// language table ships with the project, so each text is its own key ("s10" reads "s10").
/// </summary>
public class SandyLang
{
    public static string s1;
    public static string s2;
    public static string s3;
    public static string s4;
    public static string s5;
    public static string s6;
    public static string s7;
    public static string s8;
    public static string s9;
    public static string s10;
    public static string s11;
    public static string s12;
    public static string s13;
    public static string s14;
    public static string s15;
    public static string s16;
    public static string s17;
    public static string s18;
    public static string s19;
    public static string s21;
    public static string s22;
    public static string s23;
    public static string s31;
    public static string s32;
    public static string s33;
    public static string s34;
    public static string s35;
    public static string s36;
    public static string s37;
    public static string s38;
    public static string s39;
    public static string s40;
    public static string s41;
    public static string s77;
    public static string s92;
    public static string s203;
    public static string s204;
    public static string s311;
    public static string s700;
    public static string s701;
    public static string s702;
    public static string s703;

    public static void Init()
    {
        foreach (FieldInfo f in typeof(SandyLang).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (f.FieldType == typeof(string))
            {
                f.SetValue(null, f.Name);
            }
        }
    }
}
