/*
 * Drives the startup loading sequence as a MonoBehaviour. Start records the instance as the static
 * one. startGame then runs once per process: it deletes the cached client config, creates the five
 * stage objects with a back-reference to this instance, and starts stage three through ld3.init().
 * The stages report back through setLabelText and setBarValue, which forward to GameMain's loading
 * UI. changeDomain sends a new CDN address to whichever stage is loading. The CDN choice list
 * appears only after both onCDNsParserOK and onLoginUIOK have been called, in either order.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class Loading : SandyMonoBehaviour
{
    private static Loading s_Loading;
    private static bool _isFirstInstall;
    private static bool inited;

    private static float barValue_n = 0.0f;

    private bool m_cdnOK;
    private bool m_loginUIOK;

    public Loading2 ld2;

    public Loading1 ld1;

    public Loading3 ld3;

    public Loading4 ld4;

    public Loading5 ld5;

    public Loading()
    {
    }

    /// <summary>
    /// Returns false only when code_name is "APCG_kr_kr" and the platform is not Android; every
    /// other case returns true.
    /// </summary>
    public static bool getProgressBool()
    {
        if (SandyVer.code_name != "APCG_kr_kr")
        {
            return true;
        }
        if (ToolUtils.isAndroid())
        {
            return true;
        }
        return false;
    }

    //static
    public static Loading Instance()
    {
        // Returns null until some instance's Start has run; each later Start replaces it.
        return s_Loading;
    }

    public static bool isFirstInstall
    {
        get { return _isFirstInstall; }
        set {
            _isFirstInstall = value;
            // Mirrors the value into SandyLuaIO so that the Lua side sees the same first-install
            // state.
            SandyLuaIO.isFirstInstall = value;
        }
    }

    private FileStream m_CurrentStream;

    public virtual void Start()
    {
        // Set before the started check, so even a repeated Start refreshes the static reference.
        s_Loading = this;

        if (started)
        {
            return;
        }

        trace("Loading start");
        base.startMono();

        GameMain.s_StartupManagerStart = true;
    }


    public void startGame()
    {
        // The flag is static, so a second Loading instance cannot restart the sequence.
        if (inited)
        {
            return;
        }
        inited = true;

        SandyIO.DeleteFile(SandyLuaUtil.getCachePath() + "/clientConf.json");

        trace(Time.time, "--startGame---");
        trace("SandyCore",SandyCore.forcePC);
        startLoading();
    }

    private void startLoading()
    {
        // If ld1 is already set, for example through its public field, no stage is created and
        // ld3.init is not called.
        if (ld1 != null)
        {
            return;
        }

        if (ld1 == null)
        {
            ld1 = new Loading1();
            ld1.loading = this;
        }

        if (ld2 == null)
        {
            ld2 = new Loading2();
            ld2.loading = this;
        }

        if (ld3 == null)
        {
            ld3 = new Loading3();
            ld3.loading = this;
        }

        if (ld4 == null)
        {
            ld4 = new Loading4();
            ld4.loading = this;
        }

        if (ld5 == null)
        {
            ld5 = new Loading5();
            ld5.loading = this;
        }

        // Only stage three is started here; the other stages only get their back-reference.
        ld3.init();
    }

    public void Update()
    {
    }

    public int getSelectXianLuIndex()
    {
        return GameMain.Instance().getSelectXianLuIndex();
    }

    public void setLabelText(string s, bool stopTweenBool = false, string progress="")
    {
		GameMain.Instance().addUILoadingInfo(s, stopTweenBool, progress);
    }

    public void setBarValue(float n, bool tween = true)
    {
        // Out-of-range values are clamped before tweening over 0.5, so 1.3 becomes 1 and -0.2
        // becomes 0.
        if (n < 0)
        {
            n = 0;
        } else if (n > 1)
        {
            n = 1;
        }

		GameMain.Instance ().setUILoadingProgress(n, tween, 0.5f);
    }

    public static void removeAllCache()
    {
        trace("removeAllCache");
        
        // Clears cached config, update, Lua and ploy data so that they are fetched again.
        SandyIO.DeleteDir(SandyLuaUtil.getCachePath() + "/config", false);
        SandyIO.DeleteDir(SandyLuaUtil.getCachePath() + "/update", false);
        SandyIO.DeleteFile(SandyLuaUtil.getCachePath() + "/lua.zip");
        SandyIO.DeleteFile(SandyLuaUtil.getCachePath() + "/ploy.zip");
        SandyIO.DeleteFile(SandyLuaUtil.getCachePath() + "/ploy/ployMenu.xml");
        SandyIO.DeleteDir(SandyLuaUtil.getCachePath() + "/ploy/ploy", true);
    }

    public void enterGame()
    {
        GameMain.Instance().StartLuaLoading();
		ThreadManager.checkTimeoutEnabled = true;

        // The delayed dictionary cleanup starts only when the server-side flag_70 switch is open.
        if (SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_70))
        {
			ThreadManager.Instance().startDelDict(); 
        }

        barValue_n = -1;

        GameReport.gameReportData(ElviLix.StartupContants.before_switch_login_ui.ToString());
        SandyLuaIO.gameStartReport(ElviLix.StartupContants.before_switch_login_ui);

        // Stores the running app version under "version" before the main Lua is loaded.
        SharedObject.setValue("version", SandyCore.clientVersion.APPVERSION);
        ResManager.laterDisposeResBool = true;

        if (SandyClickUI.instance != null)
        {
            SandyClickUI.instance.startLoad();
        }

        GameMain.Instance().loadMainLua();
    }

    public void changeDomain(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return;
        }
        trace("changeDomain", s);
        SandyCore.httpVersion.setCDN_url = s;

        // Priority order: a running Loading4 load takes the new domain first, then Loading5, and
        // otherwise ld1.
        if (Loading4.bIsLoadingExp)
        {
            ld4.changeDomain();
        }
        else if (Loading5.bIsLoadingExp)
        {
            ld5.changeDomain();
        }
        else
        {
            ld1.changeDomain();
        }
    }

    public void onCDNsParserOK()
    {
        m_cdnOK = true;

        checkShowCBByCDN();
    }

    public void onLoginUIOK()
    {
        m_loginUIOK = true;

        checkShowCBByCDN();
    }

    public void checkShowCBByCDN() {
        // Whichever of the two callbacks arrives second shows the list; the first one returns
        // here.
        if (!m_cdnOK || !m_loginUIOK)
        {
            return;
        }

        SandyUIRoot.Instance().getUILoading().hideAllCB();

        // Hides any old entries first, then shows one per CDN, so three CDNs show entries 0, 1 and
        // 2.
        for (int i = 0; i < SandyCore.httpVersion.cdns.Length; i++)
        {
            SandyUIRoot.Instance().getUILoading().showCB(i);
        }
    }

    public void showBB()
    {
        SandyUIRoot.Instance().getUILoading().showBB();
    }


  public void startCheckCrc_obb_main(string localPath)
    {
        // Runs as a coroutine, so hashing a large file is spread over frames instead of blocking
        // one.
        StartCoroutine(CheckCrc_obb_main(localPath));
    }
IEnumerator CheckCrc_obb_main(string patch)
    {            

            SandyDebug.Log("CheckCrc_obb_main CheckCrc start");
            // Reads in 2 MB chunks and yields one frame after every fifth read; a 23 MB file takes
            // 12 reads and yields after reads 5 and 10.
            int size = 1024 * 1024 * 2;
            byte[] bytes = new byte[size];

            m_CurrentStream = new FileStream(patch, FileMode.Open, FileAccess.Read);

            ElviLix.CRC32 crc32 = new ElviLix.CRC32();

            int bytesRead = 0;
            long fileLen = m_CurrentStream.Length;
            long readLen = 0;
            int n = 0;
            // Read returns 0 only at end of file, which ends the loop.
            while ((bytesRead = m_CurrentStream.Read(bytes, 0, size)) > 0)
            {
                readLen += bytesRead;
                // Only bytesRead bytes are hashed, because the last chunk is usually shorter than
                // the buffer.
                crc32.Update(bytes, bytesRead);
                n++;
                if (n % 5 == 0)
                {
                    yield return null;
                }
            }

            // The stream is closed and the field cleared before the result is handed to stage
            // three.
            m_CurrentStream.Close();
            m_CurrentStream = null;
            //验证

            SandyDebug.Log("CheckCrc_obb_main CheckCrc end");

            string downfileCrc = crc32.Final();
            // Stage three receives the checksum as a string from Final and does the comparison.
            ld3.endCheckCrc_obb_main(downfileCrc);

            

    }
}
