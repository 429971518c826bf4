/*
 * Makes sure a verified copy of the exp.pkg package for the current app version is on disk, then
 * hands it to the patch loader. init resets state and calls start_checkCrc. If the file is
 * missing, or its MD5 does not match the expected pkgCrc, the code downloads it through a single
 * SandyLoadPKGManager; otherwise it goes straight to endCheck2. Loader events drive the flow:
 * progress updates the label and bar, errors open a retry or quit dialog, and completion loads the
 * patches. The popup ids confirmWin_n5 and confirmWin_n6 hold -1 when no dialog is open, and
 * loadEndBool blocks retries once the package is accepted.
 */
using UnityEngine;
using System.Collections;

using ElviLix;
using System.IO;
using System;
using System.Globalization;

using System.Security.Cryptography;


/*
 *游戏初始化
 */

public class Loading4 : RalreLinMonoBehaviour {

	/// <summary>
	/// Owner of the label, the progress bar and ld1, which supplies the CDN, the disk check, the
	/// error dialogs and loadPatches.
	/// </summary>
	public Loading loading;

	SandyLoader loader = null;
	/// <summary>
	/// Created on the first download only; later downloads reuse it with a new URL so that its
	/// event listeners are not registered twice.
	/// </summary>
	SandyLoadPKGManager loaderPKG = null;

    /// <summary>
    /// Download attempt counter used in traces; try_downNewRes sets it back to 1 before _downNewRes
    /// increments it.
    /// </summary>
    int __downNewRes_total = 0;

    string currdownloadCacheURL;
    string currdownloadName;
    ResTempData downNewRes_data;

	/// <summary>
	/// Set once the package is verified or fully downloaded; try_downNewRes then does nothing.
	/// </summary>
	bool loadEndBool = false;
	
	static public bool bIsLoadingExp = false;
	
	/// <summary>
	/// Popup id of the retry dialog (showErrorCon3), or -1 when none is open.
	/// </summary>
	int confirmWin_n5 = -1;

	/// <summary>
	/// Popup id of the disk-full quit dialog (showErrorCon1233), or -1 when none is open.
	/// </summary>
	int confirmWin_n6 = -1;

    int progressUploadSetp = 0;

    float preFreshTime = 0f;
    /// <summary>
    /// Minimum number of seconds between label refreshes on the throttled progress path.
    /// </summary>
    float progressFreshTime = 1f;

    private bool showPicRound_ed_bool = false;

    /// <summary>
    /// Values used by the once-a-minute speed report in qonLoaderProgress; resetPkgDown clears them
    /// at the start of each fresh download.
    /// </summary>
    private float nLastPatchReportTime;
    private int pkgDownSize = 0;
    private int pkgSizeDelta = 0;

    /// <summary>
    /// Static, so the count of error-13 auto-retries carries over to every instance for the life of
    /// the process.
    /// </summary>
    private static int error13_total = 0;

    private System.IO.FileStream m_CurrentStream;

    /// <summary>
    /// Entry point: sets the static loading flag, clears the CDN index and starts the local package
    /// check.
    /// </summary>
    public void init() {
        bIsLoadingExp = true;
        Loading1.cdn_index = -1;
        start_checkCrc();
    }

    private string getCDN()
    {
        return loading.ld1.getCDN();
    }

    /// <summary>
    /// With no CDN available the download cannot start, so ld1 shows its error dialog instead.
    /// </summary>
    public void downNewRes()
    {
        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.downNewRes", "", "");

        if (string.IsNullOrEmpty(getCDN()))
        {
            loading.ld1.showErrorCon2();
            return ;
        }

        openDownloadConfirm();
    }

    private void openDownloadConfirm()
    {
        // Each app version gets its own folder; when that folder does not exist yet, the whole exp
        // folder is cleared first, which removes packages left by other versions.
        string exp_path = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION;
        if (!SandyIO.exitDir(exp_path))
        {
            SandyIO.DeleteDir(SandyServices.cacheFold + "/exp/", false);
        }

        SandyIO.createDirectory(exp_path);

        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.openDownloadConfirm", "", "");

		// flag_101 decides whether the user must confirm the download; the dialog shows pkgSize
		// divided by 1024 and rounded to two places, so "153600" displays as 150.
		if (SandyCore.httpVersion.isOpen (U3dObjectEnum.flag_101)) {
			SandyConfirmWinData data = new SandyConfirmWinData ();
			data.okBtnClickCall = _downNewRes;
			data.info = SandyLang.s5 + Math.Round ((int.Parse (SandyCore.packclientVersion.pkgSize) / 1024f), 2) + SandyLang.s6;
			data.okBtn_label = SandyLang.s39;
			data.noBtn_label = SandyLang.s21;
			data.noBtnClickCall = loading.ld1.quitGame;
			openConfirm (data);
		} else {
			_downNewRes ();
		}        
    }

    void updateCurrDownloadExpUrl()
    {
		string headStr = "";
		// open_https equal to "1" selects https; any other number selects http.
		if (int.Parse (SandyCore.httpVersion.open_https) == 1) {
			headStr = "https://";
		} else {
			headStr = "http://";
		}

        if (SandyCore.IsTest == false)
        {
			// The timestamp query (e.g. "?v=20240101120000" in invariant culture) makes every
			// request URL different. When IsTest is true and isTest2 is false, the URL keeps its
			// previous value.
			currdownloadCacheURL = headStr + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + SandyCore.packclientVersion.APPVERSION + "/" + "exp" + ".pkg" + "?v=" + System.DateTime.Now.ToString("yyyyMMddHHmmss", DateTimeFormatInfo.InvariantInfo);
        }

		// Test builds replace the URL with a fixed one.
		if (SandyCore.isTest2) {

			if(ToolUtils.isAndroid())
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/exp.pkg";
			}
			else if(ToolUtils.isIphone())
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/exp.pkg";
			}
			else
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/exp.pkg";
			}
	
        }

        currdownloadCacheURL = StringUtils.remove2Line(currdownloadCacheURL);
    }


	/// <summary>
	/// Starts or restarts the exp.pkg download. It returns false only when the disk check fails;
	/// the bool return and object parameter match the dialog button callback.
	/// </summary>
	private bool _downNewRes(object nm2 = null)
	{
        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4._downNewRes1", "", "");

        // Shows the line switch button; changeDomain and try_downNewRes check whether it is
        // visible.
        SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.SetActive(true);

        SandyIO.createDirectory(SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION);
        

        progressUploadSetp = 0;

		loadEndBool = false;

        currdownloadName = "exp" + ".pkg";

		// checkDiskFull gets pkgSize divided by 1024 using integer division, so "153600" becomes
		// 150.
		if(!loading.ld1.checkDiskFull(int.Parse(SandyCore.packclientVersion.pkgSize) / 1024))
		{
            SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4._downNewRes2", "", "");

			return false;
		}

        loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")" , false);
		
		if(Loading.getProgressBool())
		{
			loading.setBarValue(0.1f, false);
		}

        updateCurrDownloadExpUrl();

        ElviLix.CollectionManager.OnPatchDownloadStart(currdownloadName, currdownloadCacheURL, CollectionData.DataTypeEnum.DataTypeGame);

		// Repeat attempt: the existing loader and its request data are pointed at the new URL and
		// reset. Listeners, resetPkgDown and the attempt counter are left unchanged on this path.
		if(loaderPKG != null)
		{
            downNewRes_data.url = currdownloadCacheURL;

            if (UpdateManager.instan != null)
			{
				UpdateManager.instan.RemoteUrl = currdownloadCacheURL;
            }
            if (loaderPKG.pkgCURL != null)
            {
                loaderPKG.pkgCURL.url = currdownloadCacheURL;
            }

			loaderPKG.Reset();

            return true;
		}

		loaderPKG = new SandyLoadPKGManager();
		// Listeners are cleared before subscribing, so each event has exactly one handler here.
		loaderPKG.removeAllEventListener();
		loaderPKG.addEventListener(SandyEventEnum.onProgressEvent, qonLoaderProgress);
		loaderPKG.addEventListener(SandyEventEnum.onCompleteEvent, qonAllComplete);
		loaderPKG.addEventListener(SandyEventEnum.onErrorEvent, qonLoadError2);

        loaderPKG.addEventListener(SandyEventEnum.onCheckCrcProgressEvent, qonCrcLoaderProgress);
        loaderPKG.addEventListener(SandyEventEnum.startCrcCheckEvent, onStartCheckCrc);
        loaderPKG.addEventListener(SandyEventEnum.OnDownloadCompleteEvent, qonDownloadComplete);

        // The local target path is stored globally; qonAllComplete later reads the file size from
        // it.
        Services.clientUpdatePackURL = getLocalPath();

        downNewRes_data = SandyUITools.createDeleteData();
        downNewRes_data.url = currdownloadCacheURL;
        Loading4.trace("downNewRes", __downNewRes_total, downNewRes_data.url);
        downNewRes_data.clientURL = Services.clientUpdatePackURL;
        // The loader checks the downloaded file against this expected CRC; a mismatch arrives as
        // error_crc_code in qonLoadError2.
        downNewRes_data.crc = SandyCore.packclientVersion.pkgCrc;
        downNewRes_data.checkURLBool = false;

        downNewRes_data.isEXP = true;
        GameReport.gameReportDataByDefault("81", "");

        SandyLuaIO.gameStartReport(StartupContants.expPkg_start_load);

        SandyLuaIO.gameCustomBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, GameCustomBehaviourContants.beh_downPKG, currdownloadCacheURL, "", "");

        SDKEventManager.AppflyerTrackSelfDefine("update_exp_start");

        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4._downNewRes3", "", "");
        resetPkgDown();
        __downNewRes_total++;
		loaderPKG.load(downNewRes_data);

        return true;
	}

    void onStartCheckCrc(SandyEvent evt)
    {
        loading.setLabelText(SandyLang.s203, false);
    }

    void resetPkgDown()
    {
        nLastPatchReportTime = 0f;
        pkgDownSize = 0;
        pkgSizeDelta = 0;
    }

    /// <summary>
    /// Download progress handler. data is the speed, data3 the fraction done, data6 the seconds
    /// left, and data4, data5, data7 and data8 feed the minute report. A negative speed skips
    /// everything.
    /// </summary>
    void qonLoaderProgress(SandyEvent evt)
	{
		int speed = (int)evt.data;
		// The fraction is truncated, not rounded: 0.456 becomes "45%".
		string progress = (int)((float)evt.data3 * 100) + "%";
        string tarinTime = "";
        if (evt.data6 != null)
        {
            long s = (long)evt.data6;
            int second = System.Convert.ToInt32(s);
            // Above an hour a fixed phrase is shown. Exactly 3600 seconds takes the minute branch
            // as 60 minutes 0 seconds, and 125 seconds becomes 2 minutes 5 seconds.
            if (second > 3600)
            {
                tarinTime = SandyLang.s703 + SandyLang.s700;
            }
            else if (second >= 60)
            {
                int minute1 = second / 60;
                int second1 = second - minute1 * 60;
                tarinTime = SandyLang.s703 + minute1 + SandyLang.s701 + second1 + SandyLang.s702;
            }
            else
            {
                tarinTime = SandyLang.s703 + second + SandyLang.s702;
            }
        }

        if (speed >= 0)
		{
			try
			{			
                // For this code name the label changes only when there is time-left text, and at
                // most once per progressFreshTime, because preFreshTime records the last refresh.
                if(SandyVer.code_name == "APCG_ja_jp")
				{
                    float nowTime = SandyTimeUtils.getRealTime();
                    float preFreshSpace = nowTime - preFreshTime;
                    if (string.IsNullOrEmpty(tarinTime) == false)
                    {
                        if (preFreshTime == 0f || preFreshSpace > progressFreshTime)
                        {
                            loading.setLabelText(SandyLang.s7 + "...   " + tarinTime, false, progress);
                            preFreshTime = SandyTimeUtils.getRealTime();
                        }
                    }
				}
				else
				{		
					// These three code names show the speed in k/s; the others show the time left,
					// or only the percentage while the speed is 0.
					if(SandyVer.code_name == "APCG_kr_kr" || SandyVer.code_name == "APCG_vn_vn" || SandyVer.code_name == "APCG_th_th")
					{
                        loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")  / " + progress + " / " + speed + "k/s");	
					}
					else
					{
                        if (speed <= 0)
                        {
                            loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")  " + progress);
                        }
                        else
                        {
                            loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")  / " + progress + " / " + tarinTime);
                        }
					}
				}

				// Data is arriving again, so any open retry or quit dialog is closed.
				if(speed > 0)
				{
					if(confirmWin_n5 > -1)
					{
						SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
						confirmWin_n5 = -1;
					}

					closeConfirmWin6();	
				}

				float f = (float)evt.data3;
				loading.setBarValue(f, false);

                SandyUIRoot.root.getUILoading().showPicRound();
                SandyUIRoot.root.getUILoading().playBGSound();

            }
			catch (Exception e)
			{
                SandyDebug.Log("Loading1.qonLoaderProgress exception. ", e.ToString());
			}
            try
            {
                string nPatchId = (string)evt.data4;
                int nPatchSize = (int)evt.data5;
                int speedI = (int)evt.data7;
                int speedDelta = (int)evt.data8;
                float fTime = SandyTimeUtils.getRealTime();
                // At most once every 60 seconds, while the package size and speedI are positive,
                // the speedDelta values summed since the last report are divided by 60 and
                // rounded. The report string is "average:percent:speedI:size". Because
                // resetPkgDown sets the time to 0, the first report comes once getRealTime reaches
                // 60.
                if (fTime - nLastPatchReportTime >= 60.0f && nPatchSize>0 && speedI>0)
                {
                    pkgSizeDelta += speedDelta;
                    float fNum = System.Convert.ToSingle(pkgSizeDelta) / 60.0f;
                    double dNum = Math.Round(fNum);
                    string strSpeedInfo = dNum + ":" + Mathf.FloorToInt((float)evt.data3 * 100) + ":" + speedI + ":" + nPatchSize;
                    nLastPatchReportTime = fTime;
                    pkgDownSize = speedI;
                    SandyDebug.Log("strPatchId : " + nPatchId + ", nPatchSize : "+nPatchSize+", strSpeedInfo : " + strSpeedInfo);
                    CollectionManager.OnPatchDownloadProgress(nPatchId, nPatchSize, strSpeedInfo);
                    GameReport.gameReportDataByDefault("82", evt.data2.ToString());
                    SandyLuaIO.gameStartReport(StartupContants.expPkg_load_progress);
                    
                    SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.qonLoaderProgress", "", strSpeedInfo);
                    
                    pkgSizeDelta = 0;
                }else if (speedDelta > 0)
                {
                    pkgSizeDelta += speedDelta;
                }

            }catch(Exception e)
            {
                SandyDebug.Log("Loading4.qonLoaderProgress exception. ", e.ToString());
            }

            progressUploadSetp = 0;
		}
	}

	/// <summary>
	/// Download error handler; evt.data3 carries the error code and evt.data2 an optional detail.
	/// </summary>
	void qonLoadError2(SandyEvent evt)
	{
        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.qonLoadError2", "", "");

        if (evt != null && loaderPKG != null)
        {
            Loading4.trace("Loading4,qonLoadError2", loaderPKG.getError());
            string url = loaderPKG.url;
            string curloaderError = loaderPKG.getError();
            if (curloaderError == null) curloaderError = "";
            // The reported error string puts the event details in front of the loader error, e.g.
            // data2 "x", code 13 and error "timeout" give "x|13|timeout".
            if (evt.data2 != null && evt.data3 != null)
                curloaderError = evt.data2.ToString() + "|" + evt.data3.ToString() + "|" + curloaderError;
            else if (evt.data3 != null)
                curloaderError = evt.data3.ToString() + "|" + curloaderError;
            SandyLuaIO.gameNetworkExceptionReport(NetBehaviourExceptionContants.net_patches_request, curloaderError, url);
            CollectionManager.OnPatchDownloadError(url, url, curloaderError);
        }
		// A full disk stops the loader and offers only the quit dialog, with no retry.
		if((int)evt.data3 == ErrorEnum.error_fullDisk_code)
		{
            GameReport.gameReportDataByDefault("83", "");
            SandyLuaIO.gameStartReport(StartupContants.expPkg_load_error);
            if (loaderPKG != null)
            {
                loaderPKG.shutDown();
            }
			showErrorCon1233();
            return;
		}
        
        // Error 13 retries automatically with a domain change twice per process; the third
        // occurrence falls through to the retry dialog.
        if ((int)evt.data3 == 13)
        {
            Loading4.trace("download pkg2 err2222333");
            error13_total++;

            if (error13_total <= 2)
            {
                try_downNewRes();
                return;
            }
        }
		
		string str2 = loaderPKG.getError();
        // A CRC failure is reported separately but still ends in the same retry dialog.
        if ((int)evt.data3 == ErrorEnum.error_crc_code)
        {
            CollectionManager.OnPatchCrcValidFail(str2, true);
            GameReport.gameReportDataByDefault("85", "");
            SandyLuaIO.gameStartReport(StartupContants.expPkg_crc_error);
        }

        Loading4.trace("download44 pkg err", __downNewRes_total, str2);
		showErrorCon3(loaderPKG.url);
	}

    /**
     * crc 验证
     **/
    void qonCrcLoaderProgress(SandyEvent evt)
    {	
		// Called both by loader events and directly by CheckCrc; data2 is the percentage text and
		// data3 the fraction. Exceptions from UI updates are swallowed.
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.qonCrcLoaderProgress", "", "");

        if ((float)evt.data3 >= 0)
        {
            try
			{
                loading.setLabelText(SandyLang.s77 + "(" + currdownloadName + ")  / " + evt.data2);
                loading.setBarValue((float)evt.data3, false);
                SandyUIRoot.root.getUILoading().showPicRound();
                SandyUIRoot.root.getUILoading().playBGSound();

				if(confirmWin_n5 > -1)
				{
					SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
					confirmWin_n5 = -1;
				}

				closeConfirmWin6();
			}
			catch (Exception)
			{
			
			}
        }
    }

    /// <summary>
    /// Opens the retry dialog only when none is open, so repeated errors do not stack dialogs.
    /// </summary>
    void showErrorCon3(string url = "")
	{
		if(confirmWin_n5 >= 0) return;
		
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.showErrorCon3", "", "");
		
		SandyConfirmWinData data = new SandyConfirmWinData();
		data.okBtnClickCall = try_downNewRes;
		data.info = SandyLang.s8;
		data.okBtn_label = SandyLang.s2;
		data.btnType = 1;
		openConfirm(data);
		
		confirmWin_n5 = data.popId;

        Loading4.trace("Loading4.showErrorCon3 confirmWin_n5 : ", confirmWin_n5);
        SandyLuaIO.gameCustomBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, GameCustomBehaviourContants.beh_downPKG_error, url, "", "");
	}

	/// <summary>
	/// Retry action: switches to another domain, refreshes the line panel when it is visible,
	/// clears both popup ids so later errors can open new dialogs, then restarts the download.
	/// </summary>
	private bool try_downNewRes(object obj = null)
	{
        if (loadEndBool) return true;
        CollectionManager.OnPatchDownloadRetry();
        Loading1.forceChangeDomain();
        if(SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.activeSelf)
        {
            SandyUIRoot.Instance().getUILoading().RefreshXianLuPanel();
        }
        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.try_downNewRes", "", "");
		
		confirmWin_n5 = -1;
        __downNewRes_total = 1;
		
		confirmWin_n6 = -1;

        _downNewRes();

		return true;
	}
	
	
	/// <summary>
	/// Disk-full dialog; its only button quits the game.
	/// </summary>
	void showErrorCon1233()
	{
		if(confirmWin_n6 >= 0) return;
		
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.showErrorCon1233", "", "");
		
		SandyConfirmWinData data = new SandyConfirmWinData();
		data.okBtnClickCall = quitGame;
		data.info = SandyLang.s9;
		data.okBtn_label = SandyLang.s3;
		data.btnType = 1;
		openConfirm(data);
		
		confirmWin_n6 = data.popId;
	}
	
	private bool quitGame(object obj)
	{
        Loading4.trace("Loading4.quitGame");

        // Deletes the whole exp cache, not just the current version folder, before quitting.
        SandyIO.DeleteDir(SandyServices.cacheFold + "/exp", false);
		
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.quitGame", "", "");
		
		confirmWin_n5 = -1;
		confirmWin_n6 = -1;

        Application.Quit();
		
		return true;
	}

	void closeConfirmWin6()
	{
		if(confirmWin_n6 > -1)
		{
			SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n6);
			confirmWin_n6 = -1;
		}
	}
	
	/// <summary>
	/// Reports the finished transfer; data5 divided by 1024 is passed as the size. Verification and
	/// loading happen in qonAllComplete.
	/// </summary>
	void qonDownloadComplete(SandyEvent evt)
	{
        CollectionManager.OnPatchDownloadFinish(currdownloadCacheURL, (long)evt.data5/1024, currdownloadCacheURL);
        GameReport.gameReportDataByDefault("84", "");
        SandyLuaIO.gameStartReport(StartupContants.expPkg_load_complete);
	}

	void qonAllComplete(SandyEvent evt)
    {
        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.qonAllComplete", "", "");
        // A file shorter than 5 bytes counts as a failed download and opens the retry dialog
        // without marking the load finished.
        long lenth = (long)SandyIO.getFileSize(Services.clientUpdatePackURL);
        if (lenth < 5L)
        {
            showErrorCon3("file down size not correct");
            return;
        }
        loadEndBool = true;
        if(confirmWin_n5 > -1)
		{
			SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
			confirmWin_n5 = -1;
		}
			
		closeConfirmWin6();
		SDKEventManager.AppflyerTrackSelfDefine("update_exp_end");
        SandyLuaIO.gameStartReport(StartupContants.expPkg_crc_suc);
        
        OnPatchInstallSuccess();

		// Same finishing steps as endCheck2: update the cached version, parse the package path and
		// load the patches.
		SandyCore.clientVersion.writeToCacheAfterUpdate4();

        UpdateVerControl.parserPath(getLocalPath(), true);
        loading.ld1.loadPatches(true);
	}
    void start_checkCrc()
    {
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.start_checkCrc", "", "");
		
		if(System.IO.File.Exists(getLocalPath()) == false)
		{
			endCheck1();
			return;
		}
		
		if(loadEndBool == false)
		{
			loading.setBarValue(0.1f, false);
		}
	
		loading.setLabelText(SandyLang.s204, true);

        // The MD5 check runs when flag_102 is open or exp_crc_checked is 0. Otherwise the file is
        // accepted as it is, and endCheck2 runs after a 0.1 second timer.
        if (SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_102) || SandyCore.clientVersion.exp_crc_checked == 0)
        {
            currdownloadName = "exp" + ".pkg";
            // The hash runs as a coroutine wrapped in task so that endCheck1 or endCheck2 can stop
            // it.
            task = new Task(CheckCrc(getLocalPath()));
        }
        else
        {
			
			GameReport.gameReportDataByDefault("86", "");
            SandyLuaIO.gameStartReport(StartupContants.expPkg_crc_suc);

			setTimeout(new TimerData.setFunction(later_endCheck2), 0.1f, "Loading4");
        }
    }

	
	void later_endCheck2(params object[] args)
	{
		endCheck2();
	}

    /// <summary>
    /// Same path as the download target: cacheFold/exp/APPVERSION/exp.pkg.
    /// </summary>
    string getLocalPath()
    {
        return SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/exp" + ".pkg";
    }

    string crcInMease;
    SandyEvent crcPropressEvt = null;

    /**
     * crc验证
     **/
    IEnumerator CheckCrc(string patch)
    {
        SandyDebug.Log("XCurlDownloade CheckCrc start");
        if (!File.Exists(patch))
            yield break;
        int bufferSize = 1024 * 1024 * 5;
        byte[] buffer = new byte[bufferSize];
        Stream inputStream = File.Open(patch, FileMode.Open, FileAccess.Read, FileShare.Read);
        HashAlgorithm hashAlgorithm = new MD5CryptoServiceProvider();
        int readLength = 0; //每次读取长度
        byte[] output = new byte[bufferSize];
        int n = 0;
        long readLen = 0;
        while ((readLength = inputStream.Read(buffer, 0, buffer.Length)) > 0)
        {
            hashAlgorithm.TransformBlock(buffer, 0, readLength, output, 0);
            readLen += readLength;

            if (crcPropressEvt == null)
                crcPropressEvt = new SandyEvent(SandyEventEnum.onCheckCrcProgressEvent, null);

            // Progress is rounded to two places: 10 MB read of 40 MB gives 0.25 and "25%".
            double progress = Math.Round(Convert.ToDouble(readLen) / Convert.ToDouble(inputStream.Length), 2);
            crcPropressEvt.data2 = ((int)(progress * 100)) + "%";
            crcPropressEvt.data3 = Convert.ToSingle(progress);
            qonCrcLoaderProgress(crcPropressEvt);
            n++;
            if (n % 5 == 0)
                yield return null;
        }

        // An empty final block completes the hash after all data went through TransformBlock.
        hashAlgorithm.TransformFinalBlock(buffer, 0, 0);
        string md5 = BitConverter.ToString(hashAlgorithm.Hash);
        hashAlgorithm.Clear();
        inputStream.Close();
        // BitConverter gives uppercase pairs separated by dashes, so after Replace the value is 32
        // uppercase hex characters, compared case-sensitively with pkgCrc.
        md5 = md5.Replace("-", "");
        SandyDebug.Log("XCurlDownloade CheckCrc end");

        crcInMease = md5;

        if (crcInMease != SandyCore.packclientVersion.pkgCrc)
        {
            GameReport.gameReportDataByDefault("85", "");
            SandyLuaIO.gameStartReport(StartupContants.expPkg_crc_error);
            Loading4.trace("5>>loading4>>", patch, crcInMease, SandyCore.packclientVersion.pkgCrc);
            // A mismatching file is deleted and downloaded again through endCheck1.
            SandyIO.DeleteFile(patch);
            endCheck1();
        }
        else
        {  
			GameReport.gameReportDataByDefault("86", "");
            SandyLuaIO.gameStartReport(StartupContants.expPkg_crc_suc);
            endCheck2();
        }
    }

    /// <summary>
    /// Local package missing or invalid: stops the hash task and starts the download flow.
    /// </summary>
    private void endCheck1()
    {
        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.endCheck1", "", "");
        if (task != null)
        {
            task.Stop();
        }
        task = null;
        
        downNewRes();
    }

    Task task = null;

    /// <summary>
    /// Package accepted without a download: marks the load finished, stops the hash task and loads
    /// the patches from the local file.
    /// </summary>
    private void endCheck2()
    {
        loadEndBool = true;

        if (task != null)
        {
            task.Stop();
        }
        task = null;

        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.endCheck2", "", "");

        SandyCore.clientVersion.writeToCacheAfterUpdate4();
		UpdateVerControl.parserPath (getLocalPath(), true);
		loading.ld1.loadPatches(true);
    }
    void OnPatchInstallSuccess()
    {
        CollectionManager.OnPatchInstallSuccess();
    }

    /// <summary>
    /// Line switch request. It restarts the download only when a loader exists and the line button
    /// is visible, both of which _downNewRes sets up.
    /// </summary>
    public void changeDomain()
    {
        SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading4.changeDomain", "", "");
        CollectionManager.OnPatchDownloadSwitchLine();
        if(loaderPKG != null)
        {
            if(SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.activeSelf)
            {
                _downNewRes();
            }           
        }
        
    }
}
