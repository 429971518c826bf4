/*
 * Exposes per-build version values as static members. Most forward to PackConfig,
 * GameLoading.productCode or the SDK. Upload URL and report version are cached lazily. Language
 * handling resolves a code once from PlayerPrefs for one product code and saves any new choice.
 * getSDKLanguage maps each known product code to a language string.
 */
using UnityEngine;

/// <summary>
/// 对于特殊版本
/// 用来区分当前属于相应个体的版本的参数
/// </summary>
public class SandyVer
{
    public static int logRec = 0;
    public static bool bIsSkipDownloadPatches = false;
    public static bool bIsDelayInitSDK = false;

    public static string soundPKG_url
    {
        get
        {
            return PackConfig.GetInstance().soundPKG_url;
        } 
    }

    public static string resPkg_url
    {
        get
        {
            return PackConfig.GetInstance().resPkg_url;
        }
    }
    

    public static int isInter
    {
        get
        {
            // Maps the is_International flag to 1 or 0.
            return PackConfig.GetInstance().is_International ? 1 : 0;
        }
    }

    public static int checkOBB
    {
        get
        {
            // Returns the pack mode's enum number, so Android_OBB reads as 2.
            return (int)PackConfig.GetInstance().n_Pack_Mode;
        }
    }

    public static string code_name
    {
        get
        {
            return GameLoading.productCode;
        }
    }

    public static string getBuglyId()
    {
        return GameLoading.sdk.GetBuglyID();
    }

    public static bool isCN()
    {
        // True only for the exact string "cn/"; the empty default gives false.
        return res_v == "cn/";
    }

    public static string updatelog_url
    {
        get
        {
            // An empty value, including one set through the setter, makes the next get reload
            // Log_Report_URL from PackConfig.
            if (string.IsNullOrEmpty(_strLogUploadUrl))
            {
                _strLogUploadUrl = PackConfig.GetInstance().Log_Report_URL;
            }
            return _strLogUploadUrl;
        }
        set
        {
            _strLogUploadUrl = value;
        }
    }

    public static string report_url = "http://report.example/collect/game/mobileConfigV2.do";
    private static string _strLogUploadUrl = string.Empty;


    public static string pfcode = "mys_appstore";

    private static string _strReportVersion = string.Empty;
    public static string reportVersion
    {
        get
        {
            // An empty value likewise makes the next get ask the SDK again.
            if (string.IsNullOrEmpty(_strReportVersion))
            {
                _strReportVersion = GameLoading.sdk.GetVersion();
            }
            return _strReportVersion;
        }
        set
        {
            _strReportVersion = value;
        }
    }

    public static string productid
    {
        get
        {
            return "30";
        }
    }

    public static string productName
    {
        get
        {
            return PackConfig.GetInstance().Product_Name;
        }
    }

    public static int luaVersion
    {
        get
        {
            return PackConfig.GetInstance().luaVersion;
        }
    }

    public static string res_v = string.Empty;

    private static string lan_v = null;
    private static readonly string app_default_language_key = "app_default_language_key";

    /// <summary>
    /// Resolves once and caches in lan_v. For "APCG_us_cn" it uses the saved PlayerPrefs language,
    /// or saves "en" if none is stored; every other code caches an empty string. After that, only
    /// setLang changes it.
    /// </summary>
    public static string getLang()
    {
        if (lan_v == null)
        {
            if (code_name == "APCG_us_cn")
            {
                string language = PlayerPrefs.GetString(app_default_language_key);
                if (string.IsNullOrEmpty(language))
                {
                    SandyVer.setLang("en");
                }
                else 
                {
                    lan_v = language;
                }
            }
            else 
            {
                lan_v = string.Empty;
            }
        }
        return lan_v;
    }

    public static void setLang(string strLanguage)
    {
        SandyDebug.Log("---setLang--" + strLanguage);
        lan_v = strLanguage;
        //把设置的语言， 保存到玩家平台
        PlayerPrefs.SetString(app_default_language_key, lan_v);
        // PlayerPrefs.Save writes the preference out now, so the choice outlives an abrupt exit.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 获取 SDK 下载资源用的语言
    /// 可以根据实际情况重新设定
    /// </summary>
    /// <returns></returns>
    public static string getSDKLanguage()
    {
        // Unknown codes fall through to an empty string; only "APCG_us_cn" depends on the saved
        // language.
        return code_name == "APCG_us_cn" ? getLang() : code_name == "APCG_cn_cn" ? "cn" : code_name == "APCG_kr_kr" ? "kr" :
            code_name == "APCG_tw_tw" ? "tw" : code_name == "APCG_ja_jp" ? "jp" : code_name == "APCG_vn_vn" ? "vn" : code_name == "APCG_th_th" ? "th" : string.Empty;
    }

    public static bool luaFromEXP
    {
        get
        {
            return PackConfig.GetInstance().Read_Lua_From_Exp;
        }
    }
}
