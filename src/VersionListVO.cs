/*
 * Holds the client's version and configuration values, filled either from an AppConfig XML text by
 * parser or from a JSON text by parserJson. parser reads attributes of the local config. The write
 * methods copy chosen values from SandyCore state, rebuild the XML from cachexml in getXML and
 * persist it through VersionControl.write. parserJson reads server settings, may swap in
 * review-specific hosts, upgrades URLs to https, pushes func_open numbers into many static
 * switches through isOpen, and builds service URLs in SandyServices. check_app_version compares
 * this instance's APPVERSION with another instance's app_version.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using UnityEngine;

public class VersionListVO
{
    /// <summary>
    /// When true, parser replaces APPVERSION with the SDK's version outside test builds.
    /// </summary>
    public bool isInPack;
    /// <summary>
    /// Text last passed to parser or parserJson; getXML reloads it as XML, so it must still hold
    /// the XML from parser for the write methods to succeed.
    /// </summary>
    public string cachexml;
    
    public string PC = string.Empty;
    public string OPR;
    public string SSF;
    public string INNER;
    public string PRODUCTCODE;
    public string PRODUCTID = string.Empty;
    public string PLUGIN;
    private string _APPVERSION;
    public string RESVERSION;

    public string CLIENTCONF;
    public string[] clientConf_a;
    
    /// <summary>
    /// Set to -1 by parser when the attribute is missing or empty; writeToCacheAfterUpdate later
    /// replaces it.
    /// </summary>
    public int res_v;
    public int myv;
    public string sound_version = string.Empty;
    

    public string img_upload_url = "https://voice.gamestudio.example";
    public string img_download_url = "https://voicecdn.gamestudio.example";

    
    public bool forceLog;
    public int downRes_version;
    public int exp_crc_checked;
    public string pkgCrc_obb_main;
    public string pkgSize_obb_patch;
    public string pkgCrc_obb_patch;
    public string pkgSize_obb_main;
    public string pkgCrc = string.Empty;
    public string pkgSize = string.Empty;
    public string luaCrc = string.Empty;

    public string res_url;
    public string cache_res_url;
    public string update_type;
    public string gam_server_list;
    public string bulletin_date;
    public string version_bulletin;
    public string server_list_version;
    public string domain_proxy;
    public string res_version;
    public string domain_dyn_conf;
    public string review_status;
    public string pre_status;
    public string func_open;
    public string app_download_url;
    public string[] cdns;
    public int logRec;
    public string domain_gam;
    public string crash_domain;
    public string enable_pay;
    public string tickling_state;
    public string share_state;
    public string app_comment_url;
    public string voice_upload_url;
    public string gvoice_state;
    public string voice_state;
    public string domain_login_record;
    public string soundPKG_url;
    public string soundPKG_v;
    public string server_list_sid_3;
    public string server_list_sid_5;
    public string domain_login_record_3;
    public string domain_login_record_5;
    public string area_tip_type;
    public int toolbar_type;
    public string log_upload_url;
    public string sh_version_list;
    public string[] sh_version_list_a;
    public int downResPKG_v;
    public string downResPKG_url;

    public string app_version = string.Empty;
    public string setCDN_url = string.Empty;
    public string open_https = "0";
    public string review_open_state = string.Empty;
    public string serverlist_group = string.Empty;
    public string server_list_sid = string.Empty;
    public string report_fullcollect = string.Empty;
    public string report_patch = string.Empty;
    public string report_start = string.Empty;
    public string report_exception = string.Empty;
    public string report_page_event = string.Empty;
    public string shareVideoUrl = string.Empty;
    /// <summary>
    /// Starts true, and parserJson reassigns it from func_open once app_version is non-empty.
    /// </summary>
    public bool new_lua_loader = true;
    public string twitter_callback_url = string.Empty;
    public string fb_permissions = string.Empty;
    public string customer_email = string.Empty;
    public string uke_url = string.Empty;
    public string uke_mk = string.Empty;
    public string uke_appid = string.Empty;

    /// <summary>
    /// Only isInPack is set here; every other field keeps its initializer until parser or
    /// parserJson runs.
    /// </summary>
    public VersionListVO(bool _isInPack)
    {
        isInPack = _isInPack;
    }
    public string APPVERSION
    {
        get { return _APPVERSION; }
        set { _APPVERSION = value; }
    }

    /// <summary>
    /// PC, OPR, SSF, INNER, PRODUCTCODE, PRODUCTID, PLUGIN, APPVERSION and CLIENTCONF are read
    /// without a null check, so a missing one throws; nothing here catches, so malformed XML or a
    /// non-numeric number field also throws. On success the result is true.
    /// </summary>
    public bool parser(string s)
    {
        SandyDebug.Log("AppConfig.xml ",s);
        cachexml = s;

        XmlDocument xml = new XmlDocument();
        // A null XmlResolver keeps LoadXml from resolving external resources, such as a DTD, that
        // the text refers to.
        xml.XmlResolver = null;
        
        xml.LoadXml(s);
        // The indexer finds a child element named AppConfig; with any other root name, root is
        // null and the next line throws.
        XmlElement root = xml["AppConfig"];

        PC = root.Attributes["PC"].Value;
        OPR = root.Attributes["OPR"].Value;
        SSF = root.Attributes["SSF"].Value;
        INNER = root.Attributes["INNER"].Value;
        PRODUCTCODE = root.Attributes["PRODUCTCODE"].Value;
        PRODUCTID = root.Attributes["PRODUCTID"].Value;

        // The four obb values are left unchanged when their attribute is absent, unlike the fields
        // below, which reset to a default.
        if (root.Attributes["pkgCrc_obb_main"] != null)
        {
            pkgCrc_obb_main = root.Attributes["pkgCrc_obb_main"].Value;
        }

        if (root.Attributes["pkgCrc_obb_patch"] != null)
        {
            pkgCrc_obb_patch = root.Attributes["pkgCrc_obb_patch"].Value;
        }

        if (root.Attributes["pkgSize_obb_main"] != null)
        {
            pkgSize_obb_main = root.Attributes["pkgSize_obb_main"].Value;
        }

        if (root.Attributes["pkgSize_obb_patch"] != null)
        {
            pkgSize_obb_patch = root.Attributes["pkgSize_obb_patch"].Value;
        }

        if (root.Attributes["sound_version"] == null)
        {
            sound_version = string.Empty;
        }
        else
        {
            sound_version = root.Attributes["sound_version"].Value;
        }

        if (root.Attributes["pkgCrc"] == null)
        {
            pkgCrc = string.Empty;
        }
        else
        {
            pkgCrc = root.Attributes["pkgCrc"].Value;
        }

        // Only a missing attribute gives 0; a present but empty or non-numeric value makes
        // int.Parse throw.
        if (root.Attributes["exp_crc_checked"] == null)
        {
            exp_crc_checked = 0;
        }
        else
        {
            exp_crc_checked = int.Parse(root.Attributes["exp_crc_checked"].Value);
        }

        if (root.Attributes["luaCrc"] == null)
        {
            luaCrc = string.Empty;
        }
        else
        {
            luaCrc = root.Attributes["luaCrc"].Value;
        }

        if (root.Attributes["pkgSize"] == null)
        {
            pkgSize = string.Empty;
        }
        else
        {
            pkgSize = root.Attributes["pkgSize"].Value;
        }


        // Only the integer 1 turns forceLog on: "1" gives true, "0" or "2" give false, an empty
        // value gives false, and a non-numeric value throws.
        if (root.Attributes["log"] == null || string.IsNullOrEmpty(root.Attributes["log"].Value))
        {
            forceLog = false;
        }
        else
        {
            forceLog = (int.Parse(root.Attributes["log"].Value) == 1 ? true : false);
        }

        PLUGIN = root.Attributes["PLUGIN"].Value;
        APPVERSION = root.Attributes["APPVERSION"].Value;

        // The SDK version replaces the XML value only for the packaged config, outside test
        // builds, with an SDK present; reportVersion is set afterwards, so it carries whichever
        // value was kept.
        if (!SandyCore.IsTest && GameLoading.sdk != null )
        {
			if (isInPack) {
				APPVERSION = GameLoading.sdk.GetVersion ();
			}
        }

        SandyVer.reportVersion = APPVERSION;

        CLIENTCONF = root.Attributes["CLIENTCONF"].Value;
        // CLIENTCONF "a,b" gives {"a","b"}; an empty CLIENTCONF gives a single empty entry.
        clientConf_a = CLIENTCONF.Split(new char[]{','});

        // res_v falls back to -1 on a missing or empty attribute, whereas myv and downRes below
        // fall back to 0 only when missing, and an empty value for either throws in int.Parse.
        if ((root.Attributes["res_v"] == null) || string.IsNullOrEmpty(root.Attributes["res_v"].Value))
        {
            res_v = -1;
        }
        else
        {
            res_v = int.Parse(root.Attributes["res_v"].Value);
        }

        if ((root.Attributes["res_version"] == null) || string.IsNullOrEmpty(root.Attributes["res_version"].Value))
        {
            res_version = string.Empty;
        }
        else
        {
            res_version = root.Attributes["res_version"].Value;
        }

        if ((root.Attributes["server_list_version"] == null) || string.IsNullOrEmpty(root.Attributes["server_list_version"].Value))
        {
            server_list_version = string.Empty;
        }
        else
        {
            server_list_version = root.Attributes["server_list_version"].Value;
        }


        if (root.Attributes["myv"] == null)
        {
            myv = 0;
        }
        else
        {
            myv = int.Parse(root.Attributes["myv"].Value);
        }

        if (root.Attributes["downRes"] == null)
        {
            downRes_version = 0;
        }
        else
        {
            downRes_version = int.Parse(root.Attributes["downRes"].Value);
        }

        SandyDebug.Log("cl_pc",PC,luaCrc);
        SandyDebug.Log("cl_PRODUCTCODE",PRODUCTCODE);
        SandyDebug.Log("cl_PRODUCTID",PRODUCTID);
        SandyDebug.Log("cl_CLIENTCONF",CLIENTCONF);
        SandyDebug.Log("cl_APPVERSION",APPVERSION);
        SandyDebug.Log("cl_res_v",res_v);
        SandyDebug.Log("cl_res_version",res_version);
        SandyDebug.Log("pkgCrc",pkgCrc);
        SandyDebug.Log("pkgSize",pkgSize);
        SandyDebug.Log("downRes_version",downRes_version);
        SandyDebug.Log("obb_main",pkgCrc_obb_main);
        SandyDebug.Log("obb_path",pkgCrc_obb_patch);



        return true;
    }

    /// <summary>
    /// res_v becomes the patch set's MaxVersion unless n is positive or force is set, in which case
    /// n is stored: n = 0 with force = true stores 0, while n = 0 without force keeps MaxVersion.
    /// Returns whether the XML was written.
    /// </summary>
    public bool writeToCacheAfterUpdate(int n = 0, bool force = false)
    {
        res_v = SandyCore.patches.MaxVersion;
        if (n > 0 || force)
        {
            res_v = n;
        }
        return writeXML();
    }

    /// <summary>
    /// Writes the rebuilt file. An empty result means building the XML failed, and nothing is written.
    /// </summary>
    private bool writeXML()
    {
        string xml = getXML();
        if (string.IsNullOrEmpty(xml))
        {
            return false;
        }
        VersionControl.write(xml);
        return true;
    }

    /// <summary>
    /// Reloads cachexml, overwrites the version attributes with the current field values and
    /// serializes the result. Any exception is logged and yields an empty string, for example when
    /// cachexml holds the JSON from parserJson, or when a field used here is null and its ToString
    /// throws.
    /// </summary>
    private string getXML()
    {
        try
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.LoadXml(cachexml);

            XmlElement root = xml["AppConfig"];

            // APPVERSION must already exist in the cached XML, or the catch below returns empty.
            // The other four attributes are added when missing.
            root.SetAttribute("res_v", res_v.ToString());
            root.Attributes["APPVERSION"].Value = APPVERSION.ToString();
            root.SetAttribute("res_version", res_version.ToString());
            root.SetAttribute("server_list_version", server_list_version.ToString());
            root.SetAttribute("sound_version", sound_version.ToString());
            

            // myv is only updated when already present and is never added, whereas downRes and
            // exp_crc_checked below are added when missing.
            if (root.Attributes["myv"] != null)
            {
                root.Attributes["myv"].Value = myv.ToString();
            }

            if (root.Attributes["downRes"] == null)
            {
                root.SetAttribute("downRes",downRes_version.ToString());
            }
            else
            {
                root.Attributes["downRes"].Value = downRes_version.ToString();
            }


            if (root.Attributes["exp_crc_checked"] == null)
            {
                root.SetAttribute("exp_crc_checked", exp_crc_checked.ToString());
            }
            else
            {
                root.Attributes["exp_crc_checked"].Value = exp_crc_checked.ToString();
            }



            return ConvertUtils.ConvertXmlToString(xml);
        }
        catch (Exception e)
        {
            SandyDebug.LogWarning(e.ToString());
        }
        return string.Empty;
    }

    /// <summary>
    /// Copies the sound package version from SandyCore.httpVersion into this instance and rewrites
    /// the cache; the bool from writeXML is not passed on.
    /// </summary>
    public void writeSoundPkgVersion()
    {
        sound_version = SandyCore.httpVersion.soundPKG_v;
        writeXML();
    }


    /// <summary>
    /// Same pattern for the downloaded resource package version, taken from
    /// httpVersion.downResPKG_v.
    /// </summary>
    public void writeDownResPkgVersion()
    {
        downRes_version = SandyCore.httpVersion.downResPKG_v;
        writeXML();
    }

    /// <summary>
    /// Stores httpVersion's res_version and returns whether the rewrite succeeded.
    /// </summary>
    public bool writeToCacheAfterUpdate2()
    {
        res_version = SandyCore.httpVersion.res_version;
        return writeXML();
    }

    /// <summary>
    /// Stores httpVersion's server_list_version and rewrites the cache without reporting the
    /// result.
    /// </summary>
    public void writeToCacheAfterUpdate3()
    {
        server_list_version = SandyCore.httpVersion.server_list_version;
        writeXML();
    }

    /// <summary>
    /// Sets exp_crc_checked to 1, so the next parser run reads 1 from the rewritten XML.
    /// </summary>
    public void writeToCacheAfterUpdate4()
    {
        exp_crc_checked = 1;
        writeXML();
    }

    /// <summary>
    /// True when v's app_version is newer than this instance's APPVERSION, or equal to it when sam
    /// is true.
    /// </summary>
    public bool check_app_version(VersionListVO v,bool sam = false)
    {
        return checkVer(APPVERSION,v.app_version,sam);
    }

    //本地版本,服务器版本
    private bool checkVer(string cl,string sl,bool sam = false)
    {
        string[] cl_a = cl.Split('.');
        string[] sl_a = sl.Split('.');

        // Only the first three dot-separated parts count, compared part by part with the first
        // part most significant.
        // A version with fewer than three parts, or a non-numeric part, throws here.
        int v = 0;
        for (int i = 2; i >= 0; i--)
        {
            int c = int.Parse(sl_a[i]).CompareTo(int.Parse(cl_a[i]));
            if (c != 0)
            {
                v = c;
            }
        }
        // Local 1.2.3 against server 1.3.0 gives c = -1 at part 2 and c = 1 at part 1, and part 0
        // is equal, so v ends as 1 and the result is true. Local 1.2.3 against 1.2.3 leaves v at
        // 0, which is true only with sam.
        if (v > 0)
        {
            return true;
        }
        else if (sam && (v == 0))
        {
            return true;
        }

        return false;
    }

    //从业务端传过来的版本信息
    public bool parserJson(string s)
    {
        // Replaces cachexml with the JSON text, so getXML can no longer rebuild XML from this
        // instance. An empty app_version returns false before any later field is touched; the
        // other false results come from the XCurl check below, and a bad number makes int.Parse
        // throw.
        cachexml = s;
        SandyDebug.Log("clientConf.json", s);
        SimpleJSON.JSONNode json = SimpleJSON.JSON.Parse(s);

        app_version = json["app_version"].Value;
        if (string.IsNullOrEmpty(app_version))
        {
            //无效
            return false;
        }


        //版本检测cdn域名
        serverlist_group = json["serverlist_group"].Value;
        //指定服务器组
        server_list_sid = json["server_list_sid"].Value;

        cache_res_url = json["res_url"].Value;
        res_url = json["res_url"].Value;
        if (res_url.IndexOf("http://") == -1 && SandyCore.IsTest && res_url.IndexOf("https://") == -1)
        {
            res_url = "http://" + res_url;
        }

        gvoice_state = json["gvoice_state"].Value;
        voice_state = json["voice_state"].Value;

        sh_version_list = json["sh_version_list"].Value;
        // A list "1.0.1,1.0.2" becomes two entries, which IsApppInReview matches exactly.
        sh_version_list_a = sh_version_list.Split(',');
        
        update_type = json["update_type"].Value;
        gam_server_list = json["gam_server_list"].Value;
        bulletin_date = json["bulletin_date"].Value;
        version_bulletin = json["version_bulletin"].Value;
        server_list_version = json["server_list_version"].Value;
        res_version = json["res_version"].Value;
        domain_proxy = json["domain_proxy"].Value;
        crash_domain = json["crash_domain"].Value;
        review_status = json["review_status"].Value;
        pre_status = json["pre_status"].Value;

        func_open = json["func_open"].Value;
        domain_dyn_conf = json["domain_dyn_conf"].Value;
        domain_gam = json["domain_gam"].Value;
        app_download_url = json["app_download_url"].Value;
        open_https = json["open_https"].Value;
        review_open_state = json["review_open_state"].Value;
        tickling_state = json["tickling_state"].Value;
        share_state= json["share_state"].Value;
        app_comment_url = json["app_comment_url"].Value;
        domain_login_record = json["domain_login_record"].Value;
        voice_upload_url = json["voice_upload_url"].Value;
        server_list_sid_3 = json["server_list_sid_3"].Value;
        server_list_sid_5 = json["server_list_sid_5"].Value;

        // Each uke field is assigned only when its key does not compare equal to null; otherwise
        // it keeps its previous value.
        if (json["uke_url"] != null)
        {
            uke_url = json["uke_url"].Value;
        }

        if (json["uke_mk"] != null)
        {
            uke_mk = json["uke_mk"].Value;
        }

        if(json["uke_appid"] != null)
        {
            uke_appid = json["uke_appid"].Value;
        }

        domain_login_record_3 = json["domain_login_record_3"].Value;
        domain_login_record_5 = json["domain_login_record_5"].Value;
        area_tip_type = json["area_tip_type"].Value;

        string cdns_str = json["cdn_list"].Value;
        

        // A toolbar_type that is not an integer string makes int.Parse throw.
        toolbar_type = int.Parse(json["toolbar_type"].Value);

        report_start = json["report_start"].Value;//启动埋点开关
        report_patch = json["report_patch"].Value;//启动更新埋点开关
        report_fullcollect = json["report_fullcollect"].Value; //report_fullcollect全量压缩上报  0关闭    1.打点数据读取完成后上报    2.游戏切入后台时上报    3.上报过程中切入后台就继续  4.上报过程中切入后台就重新上报
        report_exception = json["report_exception"].Value; //exception异常上报  0关闭    1开启   2 程序异常先缓存至下一次启动上报 3.立即执行上报
        report_page_event = json["report_page_event"].Value; //page_event关键行为打点开关   0关闭    1开启
        twitter_callback_url = json["twitter_callback_url"].Value; //twitter登录回调URL

        shareVideoUrl = json["share_video_url"].Value;
        
        log_upload_url = json["log_upload_url"].Value;
        // An empty log_upload_url leaves SandyVer.updatelog_url unchanged.
        if (!string.IsNullOrEmpty(log_upload_url))
        {
            SandyVer.updatelog_url = log_upload_url;
        }

        fb_permissions = json["fb_permissions"].Value;
        customer_email = json["customer_email"].Value;

        string review_cdns_str = string.Empty;

        review_cdns_str = json["review_cdn_list"].Value;
        // Review mode applies on iPhone only when review_cdn_list is non-empty, the client's
        // APPVERSION is in httpVersion's review version list, and review_open_state is exactly
        // "1". It then swaps the CDN list, domain_proxy and both res_url fields for their review
        // values. This check runs before review_open_state is defaulted below, so an empty state
        // never enables it.
        if (ToolUtils.isIphone() && review_cdns_str != null && review_cdns_str != string.Empty && SandyCore.httpVersion.IsApppInReview(SandyCore.clientVersion.APPVERSION)
            && review_open_state == "1")
        {
            cdns_str = review_cdns_str;

            domain_proxy = json["review_domain_proxy"].Value;

            cache_res_url = json["review_res_url"].Value;
            res_url = json["review_res_url"].Value;
            if (res_url.IndexOf("http://") == -1 && SandyCore.IsTest && res_url.IndexOf("https://") == -1)
            {
                res_url = "http://" + res_url;
            }
        }

        // open_https must end up numeric, because it is parsed with int.Parse twice below; an
        // empty value becomes "0".
        if ((open_https == null) || (open_https == string.Empty))
        {
            open_https = "0";
        }

        if ((review_open_state == null) || (review_open_state == string.Empty))
        {
            review_open_state = "0";
        }


        soundPKG_url = json["voicepkg_url"].Value;
        soundPKG_v = json["voicepkg_version"].Value;

        string resPKG_v = string.Empty;
        // downResPKG_v changes only when respkg_version is present: an empty value gives 0, a
        // number is parsed, and an absent key leaves the previous value.
        if (json["respkg_version"] != null)
        {
            resPKG_v = json["respkg_version"].Value;
            if (string.IsNullOrEmpty(resPKG_v))
            {
                downResPKG_v = 0;
            }
            else
            {
                downResPKG_v = int.Parse(resPKG_v);
            }
        }

        if (json["respkg_url"] != null)
        {
            downResPKG_url = json["respkg_url"].Value;
        }


        // On PC the package URLs come from SandyVer, and the sound version becomes a new random
        // number from 0 to 9999 on each parse, replacing the JSON values.
        if (ToolUtils.isPC())
        {
            //测试
            soundPKG_url = SandyVer.soundPKG_url;
            downResPKG_url = SandyVer.resPkg_url;
            soundPKG_v = UnityEngine.Random.Range(0, 10000).ToString();

        }

        if (int.Parse(open_https) == 1)
        {
            if (SandyServices.clientConfURL.IndexOf("http://") > -1)
            {
                SandyServices.clientConfURL = SandyServices.clientConfURL.Replace("http://", "https://");
            }
            if (res_url.IndexOf("http://") > -1)
            {
                res_url = res_url.Replace("http://", "https://");
            }
            if (domain_proxy.IndexOf("http://") > -1)
            {
                domain_proxy = domain_proxy.Replace("http://", "https://");
            }
            if (domain_dyn_conf.IndexOf("http://") > -1)
            {
                domain_dyn_conf = domain_dyn_conf.Replace("http://", "https://");
            }
            if (domain_gam.IndexOf("http://") > -1)
            {
                domain_gam = domain_gam.Replace("http://", "https://");
            }
            if (app_download_url.IndexOf("http://") > -1)
            {
                app_download_url = app_download_url.Replace("http://", "https://");
            }
            if (cdns_str.IndexOf("http://") > -1)
            {
                cdns_str = cdns_str.Replace("http://", "https://");
            }
            if (voice_upload_url.IndexOf("http://") > -1)
            {
                voice_upload_url = voice_upload_url.Replace("http://", "https://");
            }
            if (crash_domain.IndexOf("http://") > -1)
            {
                crash_domain = crash_domain.Replace("http://", "https://");
            }
            if (domain_login_record.IndexOf("http://") > -1)
            {
                domain_login_record = domain_login_record.Replace("http://", "https://");
            }

            if (soundPKG_url.IndexOf("http://") > -1)
            {
                soundPKG_url = soundPKG_url.Replace("http://", "https://");
            }
            if (domain_login_record_3.IndexOf("http://") > -1)
            {
                domain_login_record_3 = domain_login_record_3.Replace("http://", "https://");
            }
            if (domain_login_record_5.IndexOf("http://") > -1)
            {
                domain_login_record_5 = domain_login_record_5.Replace("http://", "https://");
            }
        }

        // cdns is replaced only when the list is non-empty, so an empty cdn_list keeps any earlier
        // array for getCDN.
        if (!string.IsNullOrEmpty(cdns_str))
        {
            cdns = cdns_str.Split(',');
        }

        // resPKG_v is reused for log_rec, so the sl_log line below shows log_rec when present and
        // respkg_version otherwise.
        if (json["log_rec"] != null)
        {
            resPKG_v = json["log_rec"].Value;
            if (string.IsNullOrEmpty(resPKG_v))
            {
                logRec = 0;
            }
            else
            {
                logRec = int.Parse(resPKG_v);
            }
        }

        SandyVer.logRec = logRec;
        // Each isOpen call tests one enum member's number against func_open. flag_122 overrides
        // flag_66, so new_lua_loader is true only when the first is listed and the second is not.
        // Switches assigned with a negation are turned off by listing their number.
        new_lua_loader = isOpen((int)(U3dObjectEnum.flag_66));
        if (isOpen((int)(U3dObjectEnum.flag_122))
            )
        {
            new_lua_loader = false;
        }
        
        GameReport.toggle_1 = !isOpen((int)(U3dObjectEnum.flag_74));

        TimeManager.flag2 = isOpen((int)(U3dObjectEnum.flag_75));
        EffectInfoEditor.flag = !isOpen((int)(U3dObjectEnum.flag_83));
        SandyVer.bIsSkipDownloadPatches =
            isOpen((int)(U3dObjectEnum.flag_1000));
        SandyVer.bIsDelayInitSDK =
            (isOpen((int)(U3dObjectEnum.flag_1001)));
        // This runs before the assignment below, so it logs the previous userCURL value.
        SandyDebug.Log("VersionListVO.parserJson  new_lua_loader : "
            ,this.new_lua_loader,", SandyLoadPKGManager.userCURL : ",
            SandyLoadPKGManager.userCURL);
        SandyLoadPKGManager.userCURL = isOpen((int)(U3dObjectEnum.flag_84));

        StringUtils.flag2 = isOpen((int)(U3dObjectEnum.flag_85));
        StringUtils.flag3 = isOpen((int)(U3dObjectEnum.flag_86));
        StringConcat.flag3 = !isOpen((int)(U3dObjectEnum.flag_91));
        SandyLoaderPKGCURL.flag1 = isOpen((int)(U3dObjectEnum.flag_92));
        UpdateVerControl.flag3 = isOpen((int)(U3dObjectEnum.flag_93));
        BundleGroupLoader.flag1 = !isOpen((int)(U3dObjectEnum.flag_94));
        SandyLoaderPKGCURL.userNewBool = !isOpen((int)(U3dObjectEnum.flag_95));
        UpdateVerControl.flag5 = !isOpen((int)(U3dObjectEnum.flag_97));
        SandyLoader.load_flag3 = !isOpen((int)(U3dObjectEnum.flag_98));
        SandyVideo.flag11 = isOpen((int)(U3dObjectEnum.flag_99));
        SandyLoaderPKGCURL.flag2 = !isOpen((int)(U3dObjectEnum.flag_102));
        SandyImage.downloadNeedCompress = isOpen((int)(U3dObjectEnum.flag_105));
        SDK.flag33 = isOpen((int)(U3dObjectEnum.flag_107));
        SandyLoaderPKGCURL.flag3 = !isOpen((int)(U3dObjectEnum.flag_108));
        SandyComponent.flag_11 = !isOpen((int)(U3dObjectEnum.flag_110));
        SandyScrollContainerBase.flag12 = isOpen((int)(U3dObjectEnum.flag_112));
        BundleGroupLoader.flag2 = !isOpen((int)(U3dObjectEnum.flag_116));
        SandyLuaBinder.flag1 = isOpen((int)(U3dObjectEnum.flag_117));
        SDK.flag6 = isOpen((int)(U3dObjectEnum.flag_121));
        Loading1.flag9 = !isOpen((int)(U3dObjectEnum.flag_123));
        // Saved game data is cleared only on a first install with flag_72 listed.
        if (isOpen((int)(U3dObjectEnum.flag_72)) && Loading.isFirstInstall
            )
        {
            GameSaveData.clear();
        }
        //检查libxcurl.so版本
        if (SandyLoadPKGManager.userCURL)
        {
            try
            {
                SandyDebug.Log("xcurl version", XCurl.GetDownloaderVersion());
                if (XCurl.GetDownloaderVersion() != 100007)
                {
                    SandyDebug.LogError("XCurl error",
                                        XCurl.GetDownloaderVersion());
                    return false;
                }
            }
            catch (Exception)
            {
                SandyConfirmWinData data = new SandyConfirmWinData();
                data.info = "xcurl dll not find";
                SandyPopupwinManager.Instance().openPopupwin(data);
                return false;
            }
        }
        // Reached only when the XCurl check passed or was skipped.
        UpdateReportSwitch();

        // On PC these two switches are forced on after all func_open checks.
        if (ToolUtils.isPC())
        {
            new_lua_loader = true;
            TimeManager.flag2 = true;
        }


        //服务器列表服务器
        SandyServices.serverListURL = SandyServices.clientConfURL + "/version/" + SandyCore.packclientVersion.PRODUCTCODE + "/client/" + serverlist_group + "/" + SandyCore.packclientVersion.SSF + "/server_list.zip";
        // Both server list URLs take PRODUCTCODE and SSF from SandyCore.packclientVersion rather
        // than this instance. With clientConfURL "X", code "P", group "g" and SSF "S", this gives
        // "X/version/P/client/g/S/server_list.json".
        SandyServices.serverListURL2 = SandyServices.clientConfURL + "/version/" + SandyCore.packclientVersion.PRODUCTCODE + "/client/" + serverlist_group + "/" +SandyCore.packclientVersion.SSF + "/server_list.json";
        SandyServices.loginURL = "http://" + domain_proxy + "/" + SandyCore.packclientVersion.PRODUCTCODE + "/" + SandyCore.packclientVersion.PC + "/login.do";
        if (int.Parse(open_https) == 1)
        {
            // Same login path as above with https, chosen when open_https is 1.
            SandyServices.loginURL = "https://" + domain_proxy + "/" + SandyCore.packclientVersion.PRODUCTCODE + "/" + SandyCore.packclientVersion.PC + "/login.do";
        }
        // clientConfURL "X" gives "X/dynData/".
        SandyServices.serverdynDataURL = SandyServices.clientConfURL + "/dynData/";//动态数据



        SandyDebug.Log("sl_app_version:",app_version);
        SandyDebug.Log("sl_res_url:",res_url);
        SandyDebug.Log("sl_res_version:",res_version);
        SandyDebug.Log("sl_serverListURL:",SandyServices.serverListURL);
        SandyDebug.Log("sl_loginURL:",SandyServices.loginURL);
        SandyDebug.Log("sl_domain_dyn_conf",domain_dyn_conf);
        SandyDebug.Log("sl_cdn",cdns_str);
        SandyDebug.Log("sl_log",resPKG_v);
        SandyDebug.Log("sl_domain_gam",domain_gam);
        SandyDebug.Log("server_list_sid",server_list_sid);
        SandyDebug.Log("new_lua_loader",new_lua_loader);
        SandyDebug.Log("isopen67",isOpen(67));
        SandyDebug.Log("isopen68",isOpen(68));
        SandyDebug.Log("server_list_sid_3",server_list_sid_3);
        SandyDebug.Log("server_list_sid_5",server_list_sid_5);
        SandyDebug.Log("domain_login_record_3",domain_login_record_3);
        SandyDebug.Log("domain_login_record_5",domain_login_record_5);
        SandyDebug.Log("area_tip_type",area_tip_type);
        // The SDK's jar version is logged only when an SDK instance exists.
        if (GameLoading.sdk != null)
        {
            SandyDebug.Log("sdk version", GameLoading.sdk.getAppJarVersion());
        }

        return true;
    }

    /// <summary>
    /// Exact string match against the comma-split review list; call only after parserJson has
    /// filled sh_version_list_a, since the array is null before that.
    /// </summary>
    public bool IsApppInReview(string v)
    {
        for(int i=0;i<sh_version_list_a.Length;i++)
        {
            if(sh_version_list_a[i] == v)
            {
                return true;
            }
        }
        return false;
    }

    //是否开启某一功能
    Dictionary<int,int> open_sa;
    /// <summary>
    /// Builds the set of positive numbers in func_open on first use and reuses it afterwards, so
    /// later changes to func_open are not seen. For "66,0,84,84" the set is {66, 84}: 0 is dropped
    /// and the duplicate is added once, so isOpen(84) is true and isOpen(0) is false. An empty
    /// func_open returns false without building the set, and a non-numeric entry throws.
    /// </summary>
    public bool isOpen(int n)
    {
        if(string.IsNullOrEmpty(func_open))
        {
            return false;
        }

        if(open_sa == null)
        {
            //仅一次
            open_sa = new Dictionary<int, int>();
            string[] sa = func_open.Split(',');
            for(int i=0;i<sa.Length;i++)
            {
                if(int.Parse(sa[i]) > 0)
                {
                    if(!open_sa.ContainsKey(int.Parse(sa[i])))
                    {
                        open_sa.Add(int.Parse(sa[i]),int.Parse(sa[i]));
                    }
                }
            }
        }

        return open_sa.ContainsKey(n);
    }

    /// <summary>
    /// Returns the second '$'-separated part of the n-th CDN entry, so "x$host" gives "host". A
    /// null array, an n at or past the end, or an empty entry gives an empty string; a non-empty
    /// entry without '$' makes a[1] throw.
    /// </summary>
    public string getCDN(int n)
    {

        if (cdns != null && cdns.Length > n && !string.IsNullOrEmpty(cdns[n]))
        {
            string[] a = cdns[n].Split('$');

            return a[1];
        }

        return string.Empty;
    }
    /// <summary>
    /// 根据传过来的打点开关重新设置打点类切换
    /// </summary>
    private void UpdateReportSwitch()
    {
        // Each switch is on only for the exact string "1", so the exception modes 2 and 3 turn it
        // off. Startup collection also passes false as its second argument.
        SandyDebug.Log("== UpdateReportSwitch == report_start:",report_start," | report_patch:",report_patch," | report_exception:",report_exception," | report_page_event:",report_page_event);
        // 启动上报开关
        bool isStartupOpen = (report_start == "1");
        ElviLix.CollectionManager.SetStartupCollectionSwitch(isStartupOpen, false);
        // 启动更新埋点开关
        bool isPatchOpen = (report_patch == "1");
        ElviLix.CollectionManager.SetPatchCollectionSwitch(isPatchOpen);
        // 异常开关
        bool isExceptionOpen = (report_exception == "1");
        ElviLix.CollectionManager.SetExceptionCollectionSwitch(isExceptionOpen);
        // 关键行为打点开关
        bool isPageEventOpen = (report_page_event == "1");
        ElviLix.CollectionManager.SetPageEventSwitch(isPageEventOpen);

        //report_fullcollect全量压缩上报  0关闭    1.打点数据读取完成后上报    2.游戏切入后台时上报    3.上报过程中切入后台就继续  4.上报过程中切入后台就重新上报
        bool isFullCollectOpen = (report_fullcollect == "4");
        // Only mode "4" enables full collection; modes 1 to 3 pass false, just like 0.
        ElviLix.CollectionManager.SetFullCollectionSwitch(isFullCollectOpen);
    }
}
