/*
 * Runs the startup update sequence of a Unity client: it checks the app version, fetches a patch
 * list and a server list, downloads missing resource packages, then unpacks and registers Lua code
 * before calling loading.enterGame. init chooses between a forced app update, the ld4/ld5 loaders
 * and loadPatches. loadPatches starts the server list request and the patch list request side by
 * side, and each has its own 10-second timer, retry counter and error dialog. After the patch list
 * parses, either one full package named 0_<MaxVersion> or numbered packages from res_v + 1 upward
 * are fetched one at a time through SandyLoadPKGManager, and each completion re-enters the chain.
 * Once downloads end, cacheLuaZip loads lua.zip, cacheZip parses the packages in the update
 * folder, and an UnBytesThread reports back through delDictQueue to afterParserLua; the
 * confirmWin_n fields hold the popId of each guarded dialog, or -1, so that dialog is not opened
 * again while it shows.
 */
using DG.Tweening;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Methods that take one object and return bool are passed as okBtnClickCall or noBtnClickCall of
/// SandyConfirmWinData, and several of them are also called directly with null.
/// </summary>
public class Loading1 : RalreLinMonoBehaviour
{
	/// <summary>
	/// Index into httpVersion's CDN list. The value -1 means no entry has been chosen yet, and
	/// getCDN and forceChangeDomain clamp it to 0. It is static, and loadPatches sets it back to
	/// -1.
	/// </summary>
	public static int cdn_index = -1;

	public static bool flag9 = true;

	public Loading loading;

	/// <summary>
	/// Shared by the patch list load and the lua.zip loads. Each new use disposes the previous
	/// loader first.
	/// </summary>
	private SandyLoader loader;

	/// <summary>
	/// Package download manager. Each package start shuts down the old instance and creates a new
	/// one with fresh handlers.
	/// </summary>
	private SandyLoadPKGManager loaderPKG;

	/// <summary>
	/// Number of the incremental package being fetched by _downAllRes, which is res_v + 1 at the
	/// time of the call. changePKG_CDN reuses it to rebuild the URL.
	/// </summary>
	private int currdownloadURL;

	/// <summary>
	/// Remote URL of the package in progress. qonDownloadComplete reports it.
	/// </summary>
	private string currdownloadCacheURL = string.Empty;

	private string currdownloadName = string.Empty;

	/// <summary>
	/// True while the single full package is being fetched and false in incremental mode.
	/// changePKG_CDN, showErrorCon3, qonLoadError2 and qonAllComplete branch on it.
	/// </summary>
	private bool downNewResBool;

	/// <summary>
	/// Set when any package download starts. cacheLuaZip then resets the loading progress to 0
	/// before the Lua stage.
	/// </summary>
	private bool downPitchBool;

	/// <summary>
	/// Count of package requests made. While it is 0 the URL query is res_version; after that it is
	/// a random number, so a retry gets a different query string. The retry paths set it to 1, and
	/// _startDownAllRes sets it back to 0 for each next package.
	/// </summary>
	private int __downNewRes_total;

	private string https_str = string.Empty;

	public string appVer = string.Empty;

	/// <summary>
	/// popId of the forced app update dialog, or -1 when it is not open. The other confirmWin_n
	/// fields follow the same rule: n2 is the patch list error, n3 the missing CDN, n4 the package
	/// check failure, n5 the download retry, n6 the full disk and n7 the Lua zip error.
	/// </summary>
	private int confirmWin_n = -1;

	private int confirmWin_n2 = -1;

	private int confirmWin_n3 = -1;

	private int confirmWin_n4 = -1;

	private int confirmWin_n5 = -1;

	private int confirmWin_n6 = -1;

	private int confirmWin_n7 = -1;

	private ResTempData downNewRes_data;

	private ResTempData loadPatches_data;

	/// <summary>
	/// When true, the cached Patches.xml is ignored and the request carries a random query. It is
	/// set by logRec == 1 and by every patch list retry path.
	/// </summary>
	private bool loadPatches_force;

	/// <summary>
	/// Patch list failures since the last error dialog. When it reaches 2, loadPatches2 or
	/// onLoadError2 resets it and shows showErrorCon1.
	/// </summary>
	private int Patches_loadN;

	/// <summary>
	/// Timer handle for the patch list request. It is cleared on start, on success and on error, so
	/// the 10-second fallback fires only for a request that never answered.
	/// </summary>
	private int patches_time_n;

	private ResTempData downAllRes_data;

	/// <summary>
	/// Keeps cacheZip from running twice. _startDownLoadPKg clears it at the start of each update
	/// pass.
	/// </summary>
	private bool _cacheZip;

	private ResTempData loadServerList_data;

	/// <summary>
	/// Server list retries used so far. qonLoadError3 gives up at 5, and loadServerList switches to
	/// serverListURL2 once the count passes 3.
	/// </summary>
	private int serverlist_loadn;

	/// <summary>
	/// Set after the first server list failure. Later requests then use a random query and finish
	/// through loadServerListEnd22.
	/// </summary>
	private bool force_loadserverList;

	private int serverlist_time_n;

	private SandyLoader serverListLoader;

	/// <summary>
	/// Static, so the low-disk notice in _startDownLoadPKg appears at most once per process.
	/// </summary>
	private static int showDiskTotal;

	private int currDownloadPkgSize;

	private int progressUploadSetp;

	private int checkDiskFullTotal;

	private float progressFreshTime = 1f;

	private bool showPicRound_ed_bool;

	/// <summary>
	/// Real time of the last patch progress report. resetPkgDown sets it to 0, so the first report
	/// for a package comes as soon as SandyTimeUtils.getRealTime reaches 60.
	/// </summary>
	private float nLastPatchReportTime;

	private int pkgDownSize;

	/// <summary>
	/// Sum of evt.data8 values since the last progress report. qonLoaderProgress divides it by 60
	/// to get the reported rate.
	/// </summary>
	private int pkgSizeDelta;

	private float preFreshTime;

	/// <summary>
	/// Static count of error_head_code failures. The first two trigger a silent retry, and later
	/// ones fall through to the retry dialog.
	/// </summary>
	private static int error13_total;

	/// <summary>
	/// Static queue whose queueFun is afterParserLua. UnBytesThread reports completion through it,
	/// and afterParserLua sets it back to null.
	/// </summary>
	public static RequestMessageQueue delDictQueue;

	private UnBytesThread unBytesTh;

	/// <summary>
	/// If APPVERSION is empty, it only logs and stops. When check_app_version passes, update_type
	/// is "1" and noNeedUpdate is false, it shows the forced update dialog and goes no further.
	/// With isInter &gt; 0, an iPhone with checkOBB 1 or an Android device with checkOBB 3 is
	/// handed to loading.ld5 (when isTwoExp) or to loading.ld4, and loadPatches is not called here.
	/// Every other device goes on to loadPatches.
	/// </summary>
	public void init()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.init", string.Empty, string.Empty);
		int check_app_is_need_update = ElviLix.StartupContants.check_app_is_need_update;
		GameReport.gameReportData(check_app_is_need_update.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.check_app_is_need_update);
		if (Loading.getProgressBool())
		{
			GameMain.Instance().setUILoadingProgress(0.4f, true, 2f);
		}
		appVer = SandyCore.packclientVersion.APPVERSION;
		if (string.IsNullOrEmpty(appVer))
		{
			SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.init1", string.Empty, string.Empty);
			SandyDebug.LogError("appVer is null");
		}
		else
		{
			// When check_app_version is false and the packed version differs from
			// httpVersion.app_version, appVer is kept at the packed version. The patch and package
			// URLs built later use that value.
			if (SandyCore.clientVersion.check_app_version(SandyCore.httpVersion, false))
			{
				if (SandyCore.httpVersion.update_type == "1" && !SandyCore.noNeedUpdate)
				{
					GameReport.gameReportData(ElviLix.StartupContants.show_fore_update_dialog.ToString());
					SandyLuaIO.gameStartReport(ElviLix.StartupContants.show_fore_update_dialog);
					confirmNewVerion();
					return;
				}
			}
			else if (SandyCore.packclientVersion != null && !string.IsNullOrEmpty(SandyCore.packclientVersion.APPVERSION) && SandyCore.packclientVersion.APPVERSION != SandyCore.httpVersion.app_version)
			{
				appVer = SandyCore.packclientVersion.APPVERSION;
			}
			if (string.IsNullOrEmpty(appVer))
			{
				SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.init2", string.Empty, string.Empty);
				SandyDebug.LogError("appVer is null2");
			}
			else
			{
				if (SandyVer.isInter > 0)
				{
					trace("1");
					if (ToolUtils.isIphone() && SandyVer.checkOBB == 1)
					{
						if (PackConfig.GetInstance().isTwoExp)
						{
							trace("2");
							loading.ld5.init();
						}
						else
						{
							trace("3");
							loading.ld4.init();
						}
						return;
					}
					if (ToolUtils.isAndroid() && SandyVer.checkOBB == 3)
					{
						if (PackConfig.GetInstance().isTwoExp)
						{
							trace("4");
							loading.ld5.init();
						}
						else
						{
							trace("5");
							loading.ld4.init();
						}
						return;
					}
				}
				loadPatches();
			}
		}
	}

	/// <summary>
	/// Clears the dialog ids so none of them blocks a later dialog, then quits. It returns true
	/// like the other button callbacks.
	/// </summary>
	public bool quitGame(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.quitGame", string.Empty, string.Empty);
		confirmWin_n = -1;
		confirmWin_n2 = -1;
		confirmWin_n3 = -1;
		confirmWin_n6 = -1;
		confirmWin_n7 = -1;
		Application.Quit();
		return true;
	}

	/// <summary>
	/// Opens at most one forced update dialog. OK goes to haveBigVersion, which opens
	/// app_download_url and quits; the other button quits. The message appends
	/// httpVersion.app_version to SandyLang.s11.
	/// </summary>
	private void confirmNewVerion(params object[] args)
	{
		if (confirmWin_n >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.confirmNewVerion", string.Empty, string.Empty);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = haveBigVersion;
		obj.noBtnClickCall = quitGame;
		obj.info = SandyLang.s11 + "," + SandyCore.httpVersion.app_version;
		obj.okBtn_label = SandyLang.s12;
		obj.noBtn_label = SandyLang.s3;
		openConfirm(obj);
		confirmWin_n = obj.popId;
	}

	private bool haveBigVersion(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.haveBigVersion", string.Empty, string.Empty);
		confirmWin_n = -1;
		Application.OpenURL(SandyCore.httpVersion.app_download_url);
		Application.Quit();
		return true;
	}

	/// <summary>
	/// fromPkg only decides whether the progress bar moves to 0.4. bIsLoadingExp on Loading4 and
	/// Loading5 is cleared, and cdn_index is reset to -1 before both requests, so getCDN starts
	/// again from entry 0. loadServerList and loadPatches2 are both asynchronous, so the two
	/// downloads run at the same time.
	/// </summary>
	public void loadPatches(bool fromPkg = false)
	{
		Loading4.bIsLoadingExp = false;
		Loading5.bIsLoadingExp = false;
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadPatches", string.Empty, string.Empty);
		if (fromPkg && Loading.getProgressBool())
		{
			GameMain.Instance().setUILoadingProgress(0.4f, false, 0.5f);
		}
		cdn_index = -1;
		loadServerList();
		loadPatches2();
	}

	/// <summary>
	/// Gets the patch list from one of three sources. The built-in config/Patches resource is used
	/// when isTest3 is set. The cached Patches.xml is used when res_version matches the client and
	/// loadPatches_force is false. Otherwise the list is downloaded. testHotUpdate skips both local
	/// sources.
	/// </summary>
	private void loadPatches2()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadPatches2", string.Empty, string.Empty);
		int before_request_patches_xml = ElviLix.StartupContants.before_request_patches_xml;
		GameReport.gameReportData(before_request_patches_xml.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.before_request_patches_xml);
		clearSetTimeout(patches_time_n);
		string text = SandyLuaUtil.getCachePath() + "/Patches.xml";
		text = StringUtils.remove2Line(text);
		trace("loadPatches2", SandyCore.isTest3, loadPatches_force, SandyCore.httpVersion.res_version, SandyCore.clientVersion.res_version, Patches_loadN);
		// logRec == 1 from the server turns every patch list load into a forced download.
		if (SandyCore.httpVersion.logRec == 1)
		{
			loadPatches_force = true;
		}
		if (!SandyCore.testHotUpdate)
		{
			if (SandyCore.isTest3)
			{
				string s2 = "config/Patches";
				string text2 = (Resources.Load(s2, typeof(TextAsset)) as TextAsset).ToString();
				onLoaderCompleteFromCache(text2);
				return;
			}
			// An empty or missing cache file falls through to the download below.
			if (SandyCore.httpVersion.res_version == SandyCore.clientVersion.res_version && !loadPatches_force)
			{
				string text3 = SandyIO.LoadFile(text);
				trace("loadPatches3", text);
				if (!string.IsNullOrEmpty(text3))
				{
					onLoaderComplete23(text3);
					return;
				}
			}
		}
		// Retry limit. After two failed requests, the counter resets and the user is asked whether
		// to retry, so no request is made here. Trace: the first failure sets the count to 1 and
		// retries, the second sets it to 2, and the next call lands here.
		if (Patches_loadN >= 2)
		{
			Patches_loadN = 0;
			showErrorCon1();
			return;
		}
		SandyIO.DeleteFile(text);
		if (loader != null)
		{
			loader.disposeAndDelCache();
		}
		loader = new SandyLoader();
		loader.removeAllEventListener();
		loader.addEventListener(SandyEventEnum.onCompleteEvent, onLoaderComplete22);
		loader.addEventListener(SandyEventEnum.onErrorEvent, onLoadError2);
		string text4 = SandyCore.httpVersion.res_url + "/" + appVer + "/Patches.xml";
		loadPatches_data = SandyUITools.createDeleteData();
		// A forced load uses a random query, for example Patches.xml?4821. A normal load uses
		// res_version, so its URL changes only when the server version does.
		if (loadPatches_force)
		{
			loadPatches_data.url = text4 + "?" + UnityEngine.Random.Range(1, 10000);
		}
		else
		{
			loadPatches_data.url = text4 + "?" + SandyCore.httpVersion.res_version;
		}
		if (SandyCore.isTest2)
		{
			if (ToolUtils.isAndroid())
			{
				loadPatches_data.url = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/Patches.xml";
			}
			else if (ToolUtils.isIphone())
			{
				loadPatches_data.url = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/Patches.xml";
			}
			else
			{
				loadPatches_data.url = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/Patches.xml";
			}
		}
		loadPatches_data.type = U3dObjectEnum.TextAsset_t;
		// clientURL is where the loader stores the file. It is the same path the cache branch
		// reads and the retry paths delete.
		loadPatches_data.clientURL = text;
		loadPatches_data.checkURLBool = false;
		// If neither completion nor error arrives within 10 seconds, later_load_patches treats it
		// as an error. Both handlers clear the handle.
		patches_time_n = setTimeout(later_load_patches, 10f, "Loading1");
		loader.load(loadPatches_data);
		GameuiPanel.addReportURL(text4);
	}

	/// <summary>
	/// Passes null, so onLoadError2 skips the loader-specific report but still disposes the loader
	/// and counts the failure.
	/// </summary>
	private void later_load_patches(params object[] args)
	{
		onLoadError2(null);
	}

	/// <summary>
	/// OK retries through try_loadPatches with a forced download; the other button quits.
	/// </summary>
	private void showErrorCon1()
	{
		if (confirmWin_n2 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.showErrorCon1", string.Empty, string.Empty);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = try_loadPatches;
		obj.noBtnClickCall = quitGame;
		obj.info = SandyLang.s13;
		obj.okBtn_label = SandyLang.s2;
		obj.noBtn_label = SandyLang.s3;
		openConfirm(obj);
		confirmWin_n2 = obj.popId;
		trace("Loading1.showErrorCon1 okBtn_label : ", SandyLang.s2, ", noBtn_label : ", SandyLang.s3);
	}

	/// <summary>
	/// Reports the loader's error only when its resData is set and the text is non-empty with
	/// haveChinaChar returning false. It then disposes the loader and stops the timer. Below a
	/// count of 2 it retries; at 2 it resets the count and shows the retry dialog.
	/// </summary>
	private void onLoadError2(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.onLoadError2", string.Empty, string.Empty);
		if (evt != null && evt.target != null)
		{
			SandyLoader sandyLoader = evt.target as SandyLoader;
			if (sandyLoader != null)
			{
				trace("Loading1,onLoadError2", sandyLoader.getError());
				if (sandyLoader.resData != null)
				{
					string url = sandyLoader.url;
					string error = sandyLoader.getError();
					if (!string.IsNullOrEmpty(error) && !SandyTextUtils.haveChinaChar(error))
					{
						ElviLix.CollectionManager.OnPatchCrcValidFail(error, false);
						SandyLuaIO.gameNetworkExceptionReport(ElviLix.NetBehaviourExceptionContants.net_patches_request, sandyLoader.getError(), sandyLoader.url);
					}
				}
			}
		}
		if (loader != null)
		{
			loader.disposeAndDelCache();
		}
		clearSetTimeout(patches_time_n);
		GameReport.gameReportData(ElviLix.StartupContants.load_fail_patches_xml.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.load_fail_patches_xml);
		trace("---error---");
		if (Patches_loadN >= 2)
		{
			Patches_loadN = 0;
			showErrorCon1();
			return;
		}
		Patches_loadN++;
		try_loadPatches(null);
	}

	/// <summary>
	/// Shared by the dialog's OK button and onLoadError2, which passes null. Clearing confirmWin_n2
	/// lets the dialog open again on the next failure. The cache file is removed and force is set,
	/// so the next attempt always downloads.
	/// </summary>
	private bool try_loadPatches(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.try_loadPatches", string.Empty, string.Empty);
		confirmWin_n2 = -1;
		SandyIO.DeleteFile(SandyLuaUtil.getCachePath() + "/Patches.xml");
		loadPatches_force = true;
		loadPatches2();
		return true;
	}

	/// <summary>
	/// Built-in resource path. It records the version cache the way the download path does, before
	/// parsing.
	/// </summary>
	private void onLoaderCompleteFromCache(string s)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.onLoaderCompleteFromCache", string.Empty, string.Empty);
		SandyCore.clientVersion.writeToCacheAfterUpdate2();
		onLoaderComplete23(s);
	}

	/// <summary>
	/// If parsing fails, checkPatchError has already started a new forced download, so this only
	/// logs and reports with status 200. On success the text goes to onLoaderComplete23, which runs
	/// checkPatchError on the same text again.
	/// </summary>
	private void onLoaderComplete22(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.onLoaderComplete22", string.Empty, string.Empty);
		GameReport.gameReportData(ElviLix.StartupContants.load_succ_patches_xml.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.load_succ_patches_xml);
		clearSetTimeout(patches_time_n);
		if (!checkPatchError(loader.getText()))
		{
			SandyDebug.Log("onLoaderComplete22 error1");
			string url = loader.url;
			string error = loader.getError();
			SandyLuaIO.gameNetworkExceptionReport(200, error, url);
		}
		else
		{
			if (Loading.getProgressBool())
			{
				GameMain.Instance().setUILoadingProgress(0.5f, true, 0.5f);
			}
			SandyCore.clientVersion.writeToCacheAfterUpdate2();
			onLoaderComplete23(loader.getText());
		}
	}

	/// <summary>
	/// Parses the text into SandyCore.patches, creating the PatchesVO when none exists. A parse
	/// failure counts as a failed request: patches is cleared, the cache removed, force set and
	/// loadPatches2 called before false is returned, so callers must stop after false. Because
	/// loadPatches2 applies the two-failure limit, repeated bad content ends in showErrorCon1.
	/// </summary>
	private bool checkPatchError(string evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.checkPatchError", string.Empty, string.Empty);
		if (SandyCore.patches == null)
		{
			SandyCore.patches = new PatchesVO();
			if (!SandyCore.patches.parser(evt))
			{
				trace("loading1 , checkPatchError", evt);
				Patches_loadN++;
				SandyCore.patches = null;
				SandyIO.DeleteFile(SandyLuaUtil.getCachePath() + "/Patches.xml");
				loadPatches_force = true;
				loadPatches2();
				return false;
			}
		}
		else if (!SandyCore.patches.parser(evt))
		{
			trace("loading2 , checkPatchError", evt);
			Patches_loadN++;
			SandyCore.patches = null;
			SandyIO.DeleteFile(SandyLuaUtil.getCachePath() + "/Patches.xml");
			loadPatches_force = true;
			loadPatches2();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Turns ThreadManager.checkTimeoutEnabled off; cacheLuaZip turns it back on. A MaxVersion of 0
	/// means there are no patches, so the update folder is deleted and the cached res version is
	/// written as 0.
	/// </summary>
	private void onLoaderComplete23(string evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.onLoaderComplete23", string.Empty, string.Empty);
		if (!checkPatchError(evt))
		{
			SandyDebug.Log("onLoaderComplete22 error2");
			return;
		}
		ThreadManager.checkTimeoutEnabled = false;
		GameReport.gameReportData(ElviLix.StartupContants.parse_succ_patches_xml.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.parse_succ_patches_xml);
		trace("+++", SandyCore.patches.MaxVersion, SandyCore.clientVersion.res_v, ToolUtils.isRelease2());
		if (SandyCore.patches.MaxVersion == 0)
		{
			SandyIO.DeleteDir(SandyLuaUtil.getCachePath() + "/update", false);
			SandyCore.clientVersion.writeToCacheAfterUpdate(0, true);
		}
		// Existing packages are CRC-checked when the server version is at least the local one. The
		// >= here against the > in _startDownLoadPKg means MaxVersion 5 with res_v 5 checks the
		// files and then downloads nothing. flag_68 picks PkgCrcQueue over ThreadManager. This
		// method does not continue the chain itself; afterPKg_CRC does so from a CRC result.
		if (SandyCore.patches.MaxVersion >= SandyCore.clientVersion.res_v && SandyCore.patches.MaxVersion > 0 && !SandyCore.noNeedUpdate && SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_76))
		{
			loading.setLabelText(SandyLang.s14 + "...");
			if (SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_68))
			{
				PkgCrcQueue.check(SandyServices.cacheFold + "/update/" + appVer);
			}
			else
			{
				ThreadManager.Instance().pkgCRC_check(appVer);
			}
		}
		else
		{
			_startDownLoadPKg();
		}
	}

	/// <summary>
	/// An n of 0 means the packages passed, and the chain goes on to _startDownLoadPKg. Any other
	/// value reports a failure and shows showErrorCon32, whose only button clears the cache and
	/// quits.
	/// </summary>
	public void afterPKg_CRC(int n)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.afterPKg_CRC", string.Empty, string.Empty);
		if (n == 0)
		{
			ElviLix.CollectionManager.OnPatchCrcValidSucc(currdownloadCacheURL);
			_startDownLoadPKg();
		}
		else
		{
			ElviLix.CollectionManager.OnPatchCrcValidFail(string.Empty, true);
			showErrorCon32();
		}
	}

	/// <summary>
	/// Clears _cacheZip so cacheZip can run in this pass. When nothing newer is available, it goes
	/// straight to cacheLuaZip.
	/// </summary>
	private void _startDownLoadPKg()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1._startDownLoadPKg", string.Empty, string.Empty);
		_cacheZip = false;
		if (SandyCore.patches.MaxVersion > SandyCore.clientVersion.res_v && SandyCore.patches.MaxVersion > 0 && !SandyCore.noNeedUpdate)
		{
			// Shows the low-disk notice only when flag_82 is on, the device is not a PC, and the
			// notice has not appeared yet in this process. The notice only informs, and the
			// download goes ahead. The two platforms scale the freeDiskSpace value differently
			// before comparing it with 300.
			if (SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_82) && !ToolUtils.isPC() && showDiskTotal == 0)
			{
				double num = (double)GameLoading.sdk.freeDiskSpace(false);
				if (ToolUtils.isIphone() && num / 1024.0 / 1024.0 <= 300.0)
				{
					showFreeDisk();
				}
				if (ToolUtils.isAndroid())
				{
					num *= 1024.0;
					if (num <= 300.0)
					{
						showFreeDisk();
					}
				}
			}
			if (Loading.isFirstInstall)
			{
				SDKEventManager.AppflyerTrackSelfDefine("update_1");
			}
			// A client with no resource version gets one full package named 0_<MaxVersion>, for
			// example "0_7" for MaxVersion 7. Otherwise numbered packages are fetched one by one
			// from res_v + 1, for example 4 to 7 when res_v is 3.
			if (SandyCore.clientVersion.res_v <= 0)
			{
				downNewRes(string.Concat((object)"0_", (object)SandyCore.patches.MaxVersion));
			}
			else
			{
				downAllRes();
			}
		}
		else
		{
			cacheLuaZip();
		}
	}

	private void showFreeDisk()
	{
		showDiskTotal++;
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.info = SandyLang.s31;
		obj.btnType = 1;
		openConfirm(obj);
	}

	/// <summary>
	/// A fixed setCDN_url, which forceChangeDomain sets, wins over the list. Otherwise cdn_index is
	/// clamped to 0 and reset to 0 when its entry is empty. The result can still be empty when
	/// entry 0 is empty, and callers answer that with showErrorCon2.
	/// </summary>
	public string getCDN()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.getCDN", string.Empty, string.Empty);
		if (!string.IsNullOrEmpty(SandyCore.httpVersion.setCDN_url))
		{
			return SandyCore.httpVersion.setCDN_url;
		}
		if (cdn_index < 0)
		{
			cdn_index = 0;
		}
		if (string.IsNullOrEmpty(SandyCore.httpVersion.getCDN(cdn_index)))
		{
			cdn_index = 0;
		}
		trace("Loading1.getCDN cdn_index : ", cdn_index);
		return SandyCore.httpVersion.getCDN(cdn_index);
	}

	/// <summary>
	/// Moves to the next CDN entry, wrapping to 0 at the first empty entry, and pins it in
	/// setCDN_url so every later getCDN and changePKG_CDN uses it. Example: with entries at 0 and 1
	/// and cdn_index 1, the index becomes 2, finds no entry and wraps to 0.
	/// </summary>
	public static void forceChangeDomain()
	{
		cdn_index++;
		if (cdn_index < 0)
		{
			cdn_index = 0;
		}
		if (string.IsNullOrEmpty(SandyCore.httpVersion.getCDN(cdn_index)))
		{
			cdn_index = 0;
		}
		SandyCore.httpVersion.setCDN_url = SandyCore.httpVersion.getCDN(cdn_index);
		trace("Loading1.forceChangeDomain cdn_index : ", cdn_index, ", url : ", SandyCore.httpVersion.setCDN_url);
	}

	/// <summary>
	/// Single-button dialog whose button clears the cache and quits through quitGame2.
	/// </summary>
	public void showErrorCon2()
	{
		if (confirmWin_n3 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.showErrorCon2", string.Empty, string.Empty);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = quitGame2;
		obj.info = SandyLang.s10;
		obj.okBtn_label = SandyLang.s3;
		obj.btnType = 1;
		openConfirm(obj);
		confirmWin_n3 = obj.popId;
	}

	/// <summary>
	/// Same single-button form as showErrorCon2, but with message s15 and label s16, and guarded by
	/// confirmWin_n4.
	/// </summary>
	private void showErrorCon32()
	{
		if (confirmWin_n4 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.showErrorCon32", string.Empty, string.Empty);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = quitGame2;
		obj.info = SandyLang.s15;
		obj.okBtn_label = SandyLang.s16;
		obj.btnType = 1;
		openConfirm(obj);
		confirmWin_n4 = obj.popId;
	}

	/// <summary>
	/// Only confirmWin_n4 is reset here. Loading.removeAllCache runs before the quit.
	/// </summary>
	private bool quitGame2(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.quitGame2", string.Empty, string.Empty);
		confirmWin_n4 = -1;
		Loading.removeAllCache();
		Application.Quit();
		return true;
	}

	/// <summary>
	/// Sizes come from the patch list. A size of 0 means there is nothing to fetch, so it jumps to
	/// onUnzipAllComplete. Off Wi-Fi, a size of 10240 or more asks the user first. Smaller sizes,
	/// and any size on Wi-Fi, start the download at once.
	/// </summary>
	public void downNewRes(string nm)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.downNewRes", string.Empty, string.Empty);
		if (string.IsNullOrEmpty(getCDN()))
		{
			showErrorCon2();
			return;
		}
		double size = SandyCore.patches.getSize(nm.ToString());
		if (size == 0.0)
		{
			trace("pathces is 00000000000000", nm);
			onUnzipAllComplete();
		}
		else if (SandyLuaUtil.IsWifi)
		{
			_downNewRes(nm);
		}
		else if (size >= 10240.0)
		{
			openDownloadConfirm(nm, size);
		}
		else
		{
			_downNewRes(nm);
		}
	}

	/// <summary>
	/// Sizes above 1000 are divided by 1024 and rounded to two places with label s6, so 1500 shows
	/// as 1.46. A size of 1000 or less is shown as is with s17. OK passes nm to _downNewRes through
	/// okBtnArgs; the other button quits.
	/// </summary>
	private void openDownloadConfirm(string nm, double kk)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.openDownloadConfirm", string.Empty, string.Empty);
		int show_hot_update_dialog = ElviLix.StartupContants.show_hot_update_dialog;
		GameReport.gameReportData(show_hot_update_dialog.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.show_hot_update_dialog);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = _downNewRes;
		obj.okBtnArgs = nm;
		obj.info = ((!(kk > 1000.0)) ? (SandyLang.s5 + kk + SandyLang.s17) : (SandyLang.s5 + Math.Round(kk / 1024.0, 2) + SandyLang.s6));
		obj.okBtn_label = SandyLang.s12;
		obj.noBtn_label = SandyLang.s21;
		obj.noBtnClickCall = quitGame;
		openConfirm(obj);
	}

	/// <summary>
	/// Returns bool because it is also the dialog's okBtnClickCall. It returns false when nm is
	/// null or the disk check fails. Each start shuts down the previous SandyLoadPKGManager and
	/// attaches new handlers, so only one package download runs at a time.
	/// </summary>
	private bool _downNewRes(object nm)
	{
		if (nm == null)
		{
			showErrorCon2();
			return false;
		}
		if (SandyCore.patches == null)
		{
			showErrorCon32();
			return true;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1._downNewRes", string.Empty, string.Empty);
		set_m_btnXianLu_visible(b: true);
		SandyIO.createDirectory(SandyServices.cacheFold + "/update");
		downNewResBool = true;
		downPitchBool = true;
		if (loading != null)
		{
			loading.setLabelText(SandyLang.s7 + "...");
		}
		if (loaderPKG != null)
		{
			loaderPKG.shutDown();
		}
		loaderPKG = new SandyLoadPKGManager();
		loaderPKG.removeAllEventListener();
		loaderPKG.addEventListener(SandyEventEnum.onProgressEvent, qonLoaderProgress);
		loaderPKG.addEventListener(SandyEventEnum.onCompleteEvent, qonAllComplete);
		loaderPKG.addEventListener(SandyEventEnum.onErrorEvent, qonLoadError2);
		loaderPKG.addEventListener(SandyEventEnum.onCheckCrcProgressEvent, qonCrcLoaderProgress);
		loaderPKG.addEventListener(SandyEventEnum.startCrcCheckEvent, onStartCheckCrc);
		loaderPKG.addEventListener(SandyEventEnum.OnDownloadCompleteEvent, qonDownloadComplete);
		// An open_https value of 1 selects https, and any other number selects http.
		if (int.Parse(SandyCore.httpVersion.open_https) == 1)
		{
			https_str = "https://";
		}
		else
		{
			https_str = "http://";
		}
		// The URL is scheme + CDN + "/" + cache_res_url + "/" + appVer + "/" + nm + ".pkg?" +
		// query. The first request in a pass uses res_version as the query, and retries use a
		// random number. IsTest leaves out the cache_res_url segment and always uses a random
		// query.
		if (!SandyCore.IsTest)
		{
			if (__downNewRes_total == 0)
			{
				currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + nm + ".pkg?" + SandyCore.httpVersion.res_version;
			}
			else
			{
				currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + nm + ".pkg?" + UnityEngine.Random.Range(1, 10000);
			}
		}
		else
		{
			currdownloadCacheURL = https_str + getCDN() + "/" + appVer + "/" + nm + ".pkg?" + UnityEngine.Random.Range(1, 10000);
		}
		// The size divided by 1024 is what checkDiskFull compares with free space plus 200. For
		// example, 51200 gives 50, which is checked against 250.
		currDownloadPkgSize = SandyCore.patches.getSize(nm.ToString());
		currdownloadName = nm + ".pkg .. " + SandyMathUtils.toPKGSize(currDownloadPkgSize);
		if (!checkDiskFull((int)(currDownloadPkgSize / 1024)))
		{
			return false;
		}
		if (loading != null)
		{
			loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")");
			loading.setBarValue(0.1f, tween: false);
		}
		if (SandyCore.isTest2)
		{
			if (ToolUtils.isAndroid())
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + nm + ".pkg";
			}
			else if (ToolUtils.isIphone())
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + nm + ".pkg";
			}
			else
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + nm + ".pkg";
			}
		}
		GameReport.gameReportData(ElviLix.StartupContants.start_download_patches.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.start_download_patches);
		// Local destination of the package. qonAllComplete checks its size, and a CRC failure
		// deletes it.
		Services.clientUpdatePackURL = SandyServices.cacheFold + "/update/" + appVer + "/" + nm + ".pkg";
		downNewRes_data = SandyUITools.createDeleteData();
		downNewRes_data.dataStr = (string)nm;
		downNewRes_data.url = currdownloadCacheURL;
		trace("downNewRes", __downNewRes_total, downNewRes_data.url);
		downNewRes_data.clientURL = Services.clientUpdatePackURL;
		downNewRes_data.crc = SandyCore.patches.getCRC(nm.ToString());
		downNewRes_data.checkURLBool = false;
		// Counted before loading, so a later rebuild of the URL in changePKG_CDN uses a random
		// query.
		__downNewRes_total++;
		progressUploadSetp = 0;
		loaderPKG.load(downNewRes_data);
		GameuiPanel.addReportURL(currdownloadCacheURL);
		resetPkgDown();
		ElviLix.CollectionManager.OnPatchDownloadStart(nm + ".pkg", currdownloadCacheURL, 1);
		return true;
	}

	/// <summary>
	/// Acts only while a package loader exists and m_btnXianLu is visible. It rebuilds the URL with
	/// whatever getCDN returns now and restarts the loader with Reset. It does not move cdn_index
	/// itself.
	/// </summary>
	public void changeDomain()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.changeDomain", string.Empty, string.Empty);
		ElviLix.CollectionManager.OnPatchDownloadSwitchLine();
		if (loaderPKG != null && SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.activeSelf)
		{
			changePKG_CDN();
			loaderPKG.Reset();
		}
	}

	/// <summary>
	/// Makes the same decision as downNewRes, but over the sum of all packages still missing.
	/// Example: res_v 3 and MaxVersion 5 add the sizes of "4" and "5". A negative res_v is raised
	/// to 0 first, so the sum starts at package 1.
	/// </summary>
	public void downAllRes()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.downAllRes", string.Empty, string.Empty);
		if (SandyCore.clientVersion.res_v == SandyCore.patches.MaxVersion)
		{
			onUnzipAllComplete();
			return;
		}
		if (string.IsNullOrEmpty(getCDN()))
		{
			showErrorCon2();
			return;
		}
		if (SandyCore.clientVersion.res_v < 0)
		{
			SandyCore.clientVersion.res_v = 0;
		}
		double num = 0.0;
		for (int i = SandyCore.clientVersion.res_v + 1; i <= SandyCore.patches.MaxVersion; i++)
		{
			num += SandyCore.patches.getSize(i.ToString());
		}
		if (num == 0.0)
		{
			onUnzipAllComplete();
		}
		else if (SandyLuaUtil.IsWifi)
		{
			_downAllRes(null);
		}
		else if (num >= 10240.0)
		{
			openDownloadConfirm2(num);
		}
		else
		{
			_downAllRes(null);
		}
	}

	/// <summary>
	/// Shows the raw total with s17, unlike openDownloadConfirm, which converts sizes above 1000.
	/// OK starts _downAllRes and the other button quits.
	/// </summary>
	private void openDownloadConfirm2(double size)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.openDownloadConfirm2", string.Empty, string.Empty);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = _downAllRes;
		obj.noBtnClickCall = quitGame;
		obj.info = SandyLang.s5 + size + SandyLang.s17;
		obj.okBtn_label = SandyLang.s12;
		obj.noBtn_label = SandyLang.s3;
		openConfirm(obj);
	}

	/// <summary>
	/// Continues the incremental loop after a package finishes. It ends with onUnzipAllComplete
	/// once res_v equals MaxVersion or nothing is left to fetch; otherwise it downloads the next
	/// package without asking again. __downNewRes_total goes back to 0, so that package's first
	/// request uses res_version.
	/// </summary>
	private void _startDownAllRes()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1._startDownAllRes", string.Empty, string.Empty);
		if (SandyCore.clientVersion.res_v == SandyCore.patches.MaxVersion)
		{
			onUnzipAllComplete();
			return;
		}
		if (string.IsNullOrEmpty(getCDN()))
		{
			showErrorCon2();
			return;
		}
		if (SandyCore.clientVersion.res_v < 0)
		{
			SandyCore.clientVersion.res_v = 0;
		}
		double num = 0.0;
		for (int i = SandyCore.clientVersion.res_v + 1; i <= SandyCore.patches.MaxVersion; i++)
		{
			num += SandyCore.patches.getSize(i.ToString());
		}
		if (num == 0.0)
		{
			onUnzipAllComplete();
			return;
		}
		__downNewRes_total = 0;
		_downAllRes(null);
	}

	/// <summary>
	/// Rebuilds the URL of the download in progress with the current CDN, using the same layout as
	/// _downNewRes and _downAllRes. It pushes the URL into ElviLix.UpdateManager.instan.RemoteUrl
	/// and loaderPKG.pkgCURL. Full-package mode takes the name from downNewRes_data.dataStr, and
	/// incremental mode uses currdownloadURL. Nothing happens while the matching data is still
	/// null.
	/// </summary>
	private void changePKG_CDN()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.changePKG_CDN", string.Empty, string.Empty);
		if (downNewResBool)
		{
			if (downNewRes_data == null)
			{
				return;
			}
			object dataStr = downNewRes_data.dataStr;
			if (int.Parse(SandyCore.httpVersion.open_https) == 1)
			{
				https_str = "https://";
			}
			else
			{
				https_str = "http://";
			}
			if (!SandyCore.IsTest)
			{
				if (__downNewRes_total == 0)
				{
					currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + dataStr + ".pkg?" + SandyCore.httpVersion.res_version;
				}
				else
				{
					currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + dataStr + ".pkg?" + UnityEngine.Random.Range(1, 10000);
				}
			}
			else
			{
				currdownloadCacheURL = https_str + getCDN() + "/" + appVer + "/" + dataStr + ".pkg?" + UnityEngine.Random.Range(1, 10000);
			}
			if (SandyCore.isTest2)
			{
				if (ToolUtils.isAndroid())
				{
					currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + dataStr + ".pkg";
				}
				else if (ToolUtils.isIphone())
				{
					currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + dataStr + ".pkg";
				}
				else
				{
					currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + dataStr + ".pkg";
				}
			}
			downNewRes_data.url = currdownloadCacheURL;
			downNewRes_data.url = StringUtils.remove2Line(downNewRes_data.url);
			if (ElviLix.UpdateManager.instan != null)
			{
				ElviLix.UpdateManager.instan.RemoteUrl = downNewRes_data.url;
			}
			if (loaderPKG != null && loaderPKG.pkgCURL != null)
			{
				loaderPKG.pkgCURL.url = downNewRes_data.url;
			}
		}
		else
		{
			if (downAllRes_data == null)
			{
				return;
			}
			object dataStr2 = downAllRes_data.dataStr;
			if (int.Parse(SandyCore.httpVersion.open_https) == 1)
			{
				https_str = "https://";
			}
			else
			{
				https_str = "http://";
			}
			if (!SandyCore.IsTest)
			{
				if (__downNewRes_total == 0)
				{
					currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + currdownloadURL + ".pkg?" + SandyCore.httpVersion.res_version;
				}
				else
				{
					currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + currdownloadURL + ".pkg?" + UnityEngine.Random.Range(1, 10000);
				}
			}
			else
			{
				currdownloadCacheURL = https_str + getCDN() + "/" + appVer + "/" + currdownloadURL + ".pkg?" + UnityEngine.Random.Range(1, 10000);
			}
			if (SandyCore.isTest2)
			{
				if (ToolUtils.isAndroid())
				{
					currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + currdownloadURL + ".pkg";
				}
				else if (ToolUtils.isIphone())
				{
					currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + currdownloadURL + ".pkg";
				}
				else
				{
					currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + currdownloadURL + ".pkg";
				}
			}
			downAllRes_data.url = currdownloadCacheURL;
			downAllRes_data.url = StringUtils.remove2Line(downAllRes_data.url);
			if (ElviLix.UpdateManager.instan != null)
			{
				ElviLix.UpdateManager.instan.RemoteUrl = downAllRes_data.url;
			}
			if (loaderPKG != null && loaderPKG.pkgCURL != null)
			{
				loaderPKG.pkgCURL.url = downAllRes_data.url;
			}
			SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, ElviLix.GameCustomBehaviourContants.beh_changeLine, currdownloadCacheURL, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Unity's overloaded == treats destroyed objects as null, so these casts also catch a
	/// destroyed loading UI or button.
	/// </summary>
	private void set_m_btnXianLu_visible(bool b)
	{
		if ((UnityEngine.Object)SandyUIRoot.Instance().getUILoading() == (UnityEngine.Object)null)
		{
			return;
		}
		if ((UnityEngine.Object)SandyUIRoot.Instance().getUILoading().m_btnXianLu == (UnityEngine.Object)null)
		{
			return;
		}
		SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.SetActive(b);
	}

	/// <summary>
	/// obj is not read. The package is always res_v + 1, with a negative res_v raised to 0 first,
	/// so a retry fetches whatever package follows the current res_v. Errors go through
	/// qonLoadError, which forwards to qonLoadError2.
	/// </summary>
	private bool _downAllRes(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1._downAllRes", string.Empty, string.Empty);
		set_m_btnXianLu_visible(true);
		SandyIO.createDirectory(SandyServices.cacheFold + "/update");
		if (SandyCore.patches == null)
		{
			showErrorCon32();
			return true;
		}
		downNewResBool = false;
		downPitchBool = true;
		if (loading != null)
		{
			loading.setLabelText(SandyLang.s7 + "...");
		}
		if (loaderPKG != null)
		{
			loaderPKG.shutDown();
		}
		loaderPKG = new SandyLoadPKGManager();
		loaderPKG.removeAllEventListener();
		loaderPKG.addEventListener(SandyEventEnum.onProgressEvent, qonLoaderProgress);
		loaderPKG.addEventListener(SandyEventEnum.onCompleteEvent, qonAllComplete);
		loaderPKG.addEventListener(SandyEventEnum.onErrorEvent, qonLoadError);
		loaderPKG.addEventListener(SandyEventEnum.onCheckCrcProgressEvent, qonCrcLoaderProgress);
		loaderPKG.addEventListener(SandyEventEnum.startCrcCheckEvent, onStartCheckCrc);
		loaderPKG.addEventListener(SandyEventEnum.OnDownloadCompleteEvent, qonDownloadComplete);
		if (SandyCore.clientVersion.res_v < 0)
		{
			SandyCore.clientVersion.res_v = 0;
		}
		currdownloadURL = SandyCore.clientVersion.res_v + 1;
		if (int.Parse(SandyCore.httpVersion.open_https) == 1)
		{
			https_str = "https://";
		}
		else
		{
			https_str = "http://";
		}
		if (!SandyCore.IsTest)
		{
			if (__downNewRes_total == 0)
			{
				currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + currdownloadURL + ".pkg?" + SandyCore.httpVersion.res_version;
			}
			else
			{
				currdownloadCacheURL = https_str + getCDN() + "/" + SandyCore.httpVersion.cache_res_url + "/" + appVer + "/" + currdownloadURL + ".pkg?" + UnityEngine.Random.Range(1, 10000);
			}
		}
		else
		{
			currdownloadCacheURL = https_str + getCDN() + "/" + appVer + "/" + currdownloadURL + ".pkg?" + UnityEngine.Random.Range(1, 10000);
		}
		currDownloadPkgSize = SandyCore.patches.getSize(currdownloadURL.ToString());
		currdownloadName = currdownloadURL + ".pkg .. " + SandyMathUtils.toPKGSize(currDownloadPkgSize);
		if (!checkDiskFull((int)(currDownloadPkgSize / 1024)))
		{
			return false;
		}
		if (loading != null)
		{
			loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")");
			loading.setBarValue(0.1f, tween: false);
		}
		if (SandyCore.isTest2)
		{
			if (ToolUtils.isAndroid())
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + currdownloadURL + ".pkg";
			}
			else if (ToolUtils.isIphone())
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + currdownloadURL + ".pkg";
			}
			else
			{
				currdownloadCacheURL = "http://192.168.0.96/APCG_cn_cn/S300019901/HttpRoot/9.9.8/" + currdownloadURL + ".pkg";
			}
		}
		GameReport.gameReportData(ElviLix.StartupContants.start_download_patches.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.start_download_patches);
		Services.clientUpdatePackURL = SandyServices.cacheFold + "/update/" + appVer + "/" + currdownloadURL + ".pkg";
		downAllRes_data = SandyUITools.createDeleteData();
		downAllRes_data.dataStr = currdownloadURL.ToString();
		downAllRes_data.url = currdownloadCacheURL;
		trace("downAllRes", downAllRes_data.url);
		downAllRes_data.clientURL = Services.clientUpdatePackURL;
		downAllRes_data.crc = SandyCore.patches.getCRC(currdownloadURL.ToString());
		downAllRes_data.checkURLBool = false;
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, ElviLix.GameCustomBehaviourContants.beh_downPKG, currdownloadCacheURL, string.Empty, string.Empty);
		progressUploadSetp = 0;
		__downNewRes_total++;
		loaderPKG.load(downAllRes_data);
		GameuiPanel.addReportURL(currdownloadCacheURL);
		resetPkgDown();
		ElviLix.CollectionManager.OnPatchDownloadStart(currdownloadURL + ".pkg", currdownloadCacheURL, 1);
		return true;
	}

	/// <summary>
	/// Returns true without checking when flag_82 is off or the device is a PC. Otherwise the free
	/// space, scaled per platform as in _startDownLoadPKg, must exceed needm + 200. If it does not,
	/// showFullDisk opens and false is returned, which stops the caller before any request is made.
	/// </summary>
	public bool checkDiskFull(int needm)
	{
		if (SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_82) && !ToolUtils.isPC())
		{
			double num = (double)GameLoading.sdk.freeDiskSpace(false);
			if (ToolUtils.isIphone() && num / 1024.0 / 1024.0 <= (double)(needm + 200))
			{
				showFullDisk();
				return false;
			}
			if (ToolUtils.isAndroid())
			{
				num *= 1024.0;
				if (num <= (double)(needm + 200))
				{
					showFullDisk();
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Its only button quits the app, so the download cannot continue from here.
	/// </summary>
	private void showFullDisk()
	{
		checkDiskFullTotal++;
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.info = SandyLang.s311;
		obj.okBtnClickCall = _showfulldisk_call;
		obj.btnType = 1;
		openConfirm(obj);
	}

	private bool _showfulldisk_call(object obj = null)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1._showfulldisk_call", string.Empty, string.Empty);
		Application.Quit();
		return true;
	}

	/// <summary>
	/// Called at the start of each package request, so progress reports restart for every package.
	/// </summary>
	private void resetPkgDown()
	{
		nLastPatchReportTime = 0f;
		pkgDownSize = 0;
		pkgSizeDelta = 0;
	}

	private void onStartCheckCrc(SandyEvent evt)
	{
		loading.setLabelText(SandyLang.s203);
	}

	/// <summary>
	/// Event data: data is the speed, data3 the fraction done (0.42 shows as "42%"), and data6 the
	/// seconds left. Remaining time over 3600 shows a fixed text; from 60 upward it is split into
	/// minutes and seconds, so 125 gives 2 and 5; below 60 it shows seconds. A negative speed ends
	/// the handler before any UI change.
	/// </summary>
	private void qonLoaderProgress(SandyEvent evt)
	{
		int num = (int)evt.data;
		string text = (int)((float)evt.data3 * 100f) + "%";
		string text2 = string.Empty;
		if (evt.data6 != null)
		{
			long time = (long)evt.data6;
			int num2 = Convert.ToInt32(time);
			if (num2 > 3600)
			{
				text2 = SandyLang.s703 + SandyLang.s700;
			}
			else if (num2 >= 60)
			{
				int num3 = num2 / 60;
				int num4 = num2 - num3 * 60;
				text2 = SandyLang.s703 + num3 + SandyLang.s701 + num4 + SandyLang.s702;
			}
			else
			{
				text2 = SandyLang.s703 + num2 + SandyLang.s702;
			}
		}
		if (num < 0)
		{
			return;
		}
		try
		{
			if (num <= 0)
			{
				loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")  / " + text + " / " + num + "k/s");
			}
			else
			{
				loading.setLabelText(SandyLang.s7 + "...(" + currdownloadName + ")  / " + text + " / " + num + "k/s");
				// A positive speed shows the transfer is moving, so an open retry dialog is
				// closed.
				if (confirmWin_n5 > -1)
				{
					SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
					confirmWin_n5 = -1;
				}
			}
			float val = (float)evt.data3;
			loading.setBarValue(val, tween: false);
			SandyUIRoot.root.getUILoading().showPicRound();
		}
		catch (Exception err)
		{
			SandyDebug.Log("Loading1.qonLoaderProgress exception. ", err.ToString());
		}
		// Every 60 seconds of real time, when data5 and data7 are positive, it reports the string
		// avg:percent:data7:data5. Here avg is the accumulated data8 divided by 60, so 6000
		// accumulated at 42% starts with "100:42". Between reports, data8 only accumulates. Cast
		// errors are caught and logged.
		try
		{
			string text3 = (string)evt.data4;
			int num5 = (int)evt.data5;
			int num6 = (int)evt.data7;
			int num7 = (int)evt.data8;
			float realTime = SandyTimeUtils.getRealTime();
			if (realTime - nLastPatchReportTime >= 60f && num5 > 0 && num6 > 0)
			{
				pkgSizeDelta += num7;
				float num8 = Convert.ToSingle(pkgSizeDelta) / 60f;
				string data4str = Math.Round(num8) + ":" + Mathf.FloorToInt((float)evt.data3 * 100f) + ":" + num6 + ":" + num5;
				nLastPatchReportTime = realTime;
				pkgDownSize = num6;
				SandyDebug.Log("strPatchId : ", text3, ", nPatchSize : ", num5, ", strSpeedInfo : ", data4str);
				ElviLix.CollectionManager.OnPatchDownloadProgress(text3, num5, data4str);
				SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.qonLoaderProgress", string.Empty, data4str);
				pkgSizeDelta = 0;
			}
			else if (num7 > 0)
			{
				pkgSizeDelta += num7;
			}
		}
		catch (Exception err2)
		{
			SandyDebug.Log("Loading1.qonLoaderProgress exception. ", err2.ToString());
		}
		progressUploadSetp = 0;
	}

	/// <summary>
	/// Negative data3 values are ignored, and exceptions are swallowed.
	/// </summary>
	private void qonCrcLoaderProgress(SandyEvent evt)
	{
		if ((float)evt.data3 >= 0f)
		{
			try
			{
				loading.setLabelText(SandyLang.s77 + "(" + currdownloadName + ")  / " + evt.data2);
				loading.setBarValue((float)evt.data3, tween: false);
				SandyUIRoot.root.getUILoading().showPicRound();
				if (confirmWin_n5 > -1)
				{
					SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
					confirmWin_n5 = -1;
				}
			}
			catch (Exception)
			{
			}
		}
	}

	/// <summary>
	/// Shows one retry dialog at a time. Its only button retries in the current mode:
	/// try_downNewRes for the full package, which also changes CDN, or try_qonLoadError for
	/// incremental packages.
	/// </summary>
	private void showErrorCon3(string url = "")
	{
		if (confirmWin_n5 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.showErrorCon3", string.Empty, string.Empty);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		if (downNewResBool)
		{
			obj.okBtnClickCall = try_downNewRes;
		}
		else
		{
			obj.okBtnClickCall = try_qonLoadError;
		}
		obj.info = SandyLang.s8;
		obj.okBtn_label = SandyLang.s2;
		obj.btnType = 1;
		openConfirm(obj);
		confirmWin_n5 = obj.popId;
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, ElviLix.GameCustomBehaviourContants.beh_downPKG_error, url, string.Empty, string.Empty);
	}

	/// <summary>
	/// Setting __downNewRes_total to 1 makes the retried URL use a random query.
	/// </summary>
	private bool try_qonLoadError(object obj = null)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.try_qonLoadError", string.Empty, string.Empty);
		confirmWin_n5 = -1;
		__downNewRes_total = 1;
		_downAllRes(downAllRes_data.dataStr);
		return true;
	}

	/// <summary>
	/// Switches to the next CDN before retrying. If the loading UI is gone, it returns before the
	/// download restarts and leaves confirmWin_n5 as it is.
	/// </summary>
	private bool try_downNewRes(object obj = null)
	{
		ElviLix.CollectionManager.OnPatchDownloadRetry();
		forceChangeDomain();
		UILoading uILoading = SandyUIRoot.Instance().getUILoading();
		if (uILoading == null)
		{
			return true;
		}
		if ((bool)uILoading.m_btnXianLu && (bool)uILoading.m_btnXianLu.gameObject && uILoading.m_btnXianLu.gameObject.activeSelf)
		{
			uILoading.RefreshXianLuPanel();
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.try_downNewRes", string.Empty, string.Empty);
		confirmWin_n5 = -1;
		__downNewRes_total = 1;
		_downNewRes(downNewRes_data.dataStr);
		return true;
	}

	private void qonLoadError(SandyEvent evt)
	{
		qonLoadError2(evt);
	}

	/// <summary>
	/// Handles cases in this order. A null event or null data3 opens the retry dialog. A full disk
	/// opens the quit dialog. A head error gets up to two silent retries per process. A data3 of 0
	/// or below, without a not-found data2, is ignored. A CRC error deletes the partial file before
	/// the retry dialog, and any other code opens the retry dialog.
	/// </summary>
	private void qonLoadError2(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.qonLoadError2", string.Empty, string.Empty);
		if (evt != null && loaderPKG != null)
		{
			trace("Loading1,qonLoadError2", loaderPKG.getError());
			string nameByURL = StringUtils.getNameByURL(loaderPKG.url);
			string url = loaderPKG.url;
			string error = loaderPKG.getError();
			ElviLix.CollectionManager.OnPatchDownloadError(nameByURL, url, error);
		}
		if (evt == null || evt.data3 == null)
		{
			trace("download pkg qonLoadError2");
			int gameCustomBevt = ElviLix.StartupContants.download_fail_patches_2;
			GameReport.gameReportData(gameCustomBevt.ToString());
			SandyLuaIO.gameStartReport(ElviLix.StartupContants.download_fail_patches_2);
			showErrorCon3(loaderPKG.url);
			return;
		}
		if ((int)evt.data3 == ErrorEnum.error_fullDisk_code)
		{
			trace("qonLoadError2 error2 ", (int)evt.data3);
			int gameCustomBevt = ElviLix.StartupContants.download_fail_patches_1;
			GameReport.gameReportData(gameCustomBevt.ToString());
			SandyLuaIO.gameStartReport(ElviLix.StartupContants.download_fail_patches_1);
			showErrorCon1233();
			return;
		}
		bool flag = false;
		if (evt.data2 != null && (int)evt.data2 == ErrorEnum.error_noFind_code)
		{
			trace("download pkg error_noFind_code");
			flag = true;
		}
		if ((int)evt.data3 == ErrorEnum.error_head_code)
		{
			trace("download pkg error_head_code");
			error13_total++;
			// error13_total is static and not reset here, so the third head error in the process
			// falls through to the code checks below.
			if (error13_total <= 2)
			{
				if (downNewResBool)
				{
					try_downNewRes(null);
				}
				else
				{
					try_qonLoadError(null);
				}
				return;
			}
		}
		if ((int)evt.data3 <= 0 && !flag)
		{
			return;
		}
		string error2 = loaderPKG.getError();
		trace("download pkg err", __downNewRes_total, error2);
		GameReport.gameReportData(ElviLix.StartupContants.download_fail_patches.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.download_fail_patches);
		if ((int)evt.data3 == ErrorEnum.error_crc_code)
		{
			trace("download pkg error_crc_code");
			SandyIO.DeleteFile(Services.clientUpdatePackURL);
			showErrorCon3(loaderPKG.url);
			ElviLix.CollectionManager.OnPatchCrcValidFail(string.Empty, true);
		}
		else
		{
			showErrorCon3(loaderPKG.url);
		}
	}

	private void showErrorCon1233()
	{
		if (confirmWin_n6 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.showErrorCon1233", string.Empty, string.Empty);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = quitGame;
		obj.info = SandyLang.s9;
		obj.okBtn_label = SandyLang.s3;
		obj.btnType = 1;
		openConfirm(obj);
		confirmWin_n6 = obj.popId;
	}

	/// <summary>
	/// data5 divided by 1024 is reported as sizeKb, so 2097152 gives 2048.
	/// </summary>
	private void qonDownloadComplete(SandyEvent evt)
	{
		string url = currdownloadCacheURL;
		int sizeKb = (int)((long)evt.data5 / 1024);
		string address = currdownloadCacheURL;
		ElviLix.CollectionManager.OnPatchDownloadFinish(url, sizeKb, address);
	}

	/// <summary>
	/// Closes the retry dialog first. A file under 5 bytes counts as a failed download, and both
	/// modes then go to qonLoadError2 with null, which opens the retry dialog.
	/// </summary>
	private void qonAllComplete(SandyEvent evt)
	{
		if (confirmWin_n5 > -1)
		{
			SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
			confirmWin_n5 = -1;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.qonAllComplete", string.Empty, string.Empty);
		long fileSize = SandyIO.getFileSize(Services.clientUpdatePackURL);
		if (fileSize < 5)
		{
			if (!downNewResBool)
			{
				qonLoadError(null);
			}
			else
			{
				qonLoadError2(null);
			}
		}
		else
		{
			ElviLix.CollectionManager.OnPatchInstallSuccess();
			if (downNewResBool)
			{
				onUnzipAllComplete();
				return;
			}
			// In incremental mode, it records res_v + 1 and calls _startDownAllRes. That method
			// reads res_v again to pick the next package or finish, so packages are fetched in
			// ascending order.
			if (SandyCore.clientVersion.res_v < 0)
			{
				SandyCore.clientVersion.res_v = 0;
			}
			SandyCore.clientVersion.writeToCacheAfterUpdate(SandyCore.clientVersion.res_v + 1, false);
			SandyUIRoot.Instance().getUILoading().showBB();
			_startDownAllRes();
		}
	}

	/// <summary>
	/// Common end of every download path, also reached when there is nothing to fetch. It writes
	/// the cached resource version with 0 and moves on to cacheLuaZip.
	/// </summary>
	private void onUnzipAllComplete()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.onUnzipAllComplete", string.Empty, string.Empty);
		set_m_btnXianLu_visible(b: false);
		GameReport.gameReportData(ElviLix.StartupContants.download_succ_patches.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.download_succ_patches);
		SandyCore.clientVersion.writeToCacheAfterUpdate(0, false);
		cacheLuaZip();
		if (Loading.isFirstInstall)
		{
			SDKEventManager.AppflyerTrackSelfDefine("update_2");
		}
	}

	/// <summary>
	/// Copies lua.zip from SandyServices.lua into the cache folder. On completion, cacheLuaZip runs
	/// again and now finds the file; errors go to cacheLuaZipError.
	/// </summary>
	private void copyLuaZip(params object[] args)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.copyLuaZip", string.Empty, string.Empty);
		if (loader != null)
		{
			loader.disposeAndDelCache(imm: false);
		}
		loader = new SandyLoader();
		loader.removeAllEventListener();
		loader.addEventListener(SandyEventEnum.onCompleteEvent, copyLuaZip_end);
		loader.addEventListener(SandyEventEnum.onErrorEvent, cacheLuaZipError);
		ResTempData resTempData = SandyUITools.createDeleteData();
		resTempData.url = SandyServices.lua + "/lua.zip";
		resTempData.clientURL = SandyServices.cacheFold + "/lua.zip";
		trace("解压luazip2222", resTempData.url, resTempData.clientURL);
		loader.load(resTempData);
	}

	private void copyLuaZip_end(SandyEvent e)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.copyLuaZip_end", string.Empty, string.Empty);
		if (loader != null)
		{
			loader.disposeAndDelCache(imm: false);
		}
		cacheLuaZip();
	}

	/// <summary>
	/// Re-enables ThreadManager.checkTimeoutEnabled. Builds that are not release and not
	/// testHotUpdate go straight to enterGame. If the cached lua.zip is missing, it schedules
	/// copyLuaZip after one second and ends this call.
	/// </summary>
	public void cacheLuaZip()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.cacheLuaZip", string.Empty, string.Empty);
		if (SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_67))
		{
			// The reported version is APPVERSION followed by a dot and res_v.
			BuglyAgent.appver = SandyCore.packclientVersion.APPVERSION + "." + SandyCore.clientVersion.res_v;
		}
		ThreadManager.checkTimeoutEnabled = true;
		if (!ToolUtils.isRelease() && !SandyCore.testHotUpdate)
		{
			loading.enterGame();
			return;
		}
		if (!SandyIO.exitFile(SandyServices.cacheFold + "/lua.zip"))
		{
			setTimeout(copyLuaZip, 1f, "cacheLuaZip");
			return;
		}
		UILoading uILoading = SandyUIRoot.root.getUILoading();
		if (uILoading != null)
		{
			uILoading.stopPicRound();
		}
		// Progress is reset to 0 when the earlier bar was not shown or a package download took
		// place, and then animated toward 0.6.
		if (!Loading.getProgressBool())
		{
			GameMain.Instance().setUILoadingProgress(0f, false, 0.5f);
		}
		if (downPitchBool)
		{
			GameMain.Instance().setUILoadingProgress(0f, false, 0.5f);
		}
		GameMain.Instance().setUILoadingProgress(0.6f, true, 10f);
		loading.setLabelText(SandyLang.s18);
		int start_load_lua_code = ElviLix.StartupContants.start_load_lua_code;
		GameReport.gameReportData(start_load_lua_code.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.start_load_lua_code);
		trace("loadLuaZip6666");
		if (loader != null)
		{
			loader.disposeAndDelCache();
		}
		loader = new SandyLoader();
		loader.removeAllEventListener();
		loader.addEventListener(SandyEventEnum.onCompleteEvent, onLoaderComplete4);
		loader.addEventListener(SandyEventEnum.onErrorEvent, cacheLuaZipError);
		// The zip is read from the cache with unziptoCache set and the Password taken from
		// sandyComm.secretKey. onLoaderComplete4 takes the result from ResTempData.data.
		ResTempData resTempData = SandyUITools.createDeleteData();
		resTempData.url = SandyServices.cacheFold + "/lua.zip";
		resTempData.unziptoCache = true;
		resTempData.Password = sandyComm.secretKey;
		loader.load(resTempData);
	}

	/// <summary>
	/// Shows one dialog at a time. Its button clears the cache and quits.
	/// </summary>
	private void cacheLuaZipError(SandyEvent e = null)
	{
		if (confirmWin_n7 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.cacheLuaZipError", string.Empty, string.Empty);
		int load_fail_lua_code = ElviLix.StartupContants.load_fail_lua_code;
		GameReport.gameReportData(load_fail_lua_code.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.load_fail_lua_code);
		SandyConfirmWinData obj = new SandyConfirmWinData();
		obj.okBtnClickCall = quitGame2;
		obj.info = SandyLang.s10;
		obj.okBtn_label = SandyLang.s3;
		obj.btnType = 1;
		openConfirm(obj);
		confirmWin_n7 = obj.popId;
	}

	/// <summary>
	/// Takes the loaded data as a dictionary of LuaFunction or of byte arrays, depending on
	/// useNewLuaLoader, and stores it in the matching SandyLuaInit field. Release and testHotUpdate
	/// builds go on to cacheZip.
	/// </summary>
	private void onLoaderComplete4(SandyEvent evt)
	{
		trace("loadLuaZip222");
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.onLoaderComplete4", string.Empty, string.Empty);
		if (SandyCore.useNewLuaLoader)
		{
			SandyLuaInit.luacacheNew = ((ResTempData)evt.data).data as Dictionary<string, LuaInterface.LuaFunction>;
		}
		else
		{
			SandyLuaInit.luacache = ((ResTempData)evt.data).data as Dictionary<string, byte[]>;
		}
		if (!ToolUtils.isRelease() && !SandyCore.testHotUpdate)
		{
			loading.enterGame();
			return;
		}
		GameReport.gameReportData(ElviLix.StartupContants.load_succ_lua_code.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.load_succ_lua_code);
		trace("loadLuaZip222", SandyLuaInit.luacache.Count, SandyLuaInit.luacacheNew.Count);
		cacheZip();
	}

	/// <summary>
	/// Returns true when there is no update folder or res_v is 0. Otherwise it first deletes every
	/// package numbered above res_v, such as 6.pkg or 0_6.pkg when res_v is 5. It then needs one
	/// 0_N full package and every numbered package from N + 1 to res_v. Example: res_v 5 with
	/// 0_3.pkg, 4.pkg and 5.pkg passes; without 5.pkg it shows showErrorCon32 and returns false.
	/// </summary>
	private bool checkPKG2()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.checkPKG2", string.Empty, string.Empty);
		string text = SandyServices.cacheFold + "/update/" + appVer;
		if (!SandyIO.exitDir(text))
		{
			return true;
		}
		if (SandyCore.clientVersion.res_v == 0)
		{
			return true;
		}
		DirectoryInfo directoryInfo = new DirectoryInfo(text);
		FileInfo[] files = directoryInfo.GetFiles();
		for (int i = 0; i < files.Length; i++)
		{
			FileInfo fileInfo = files[i];
			if (fileInfo.Extension == ".pkg")
			{
				if (fileInfo.Name.IndexOf("0_") != -1)
				{
					// For 0_N names, the number is taken after the underscore, so "0_7.pkg" gives
					// 7.
					int num = int.Parse(fileInfo.Name.Split('.')[0].Split('_')[1]);
					if (num > SandyCore.clientVersion.res_v)
					{
						SandyIO.DeleteFile(fileInfo.FullName);
					}
				}
				else
				{
					int num2 = int.Parse(fileInfo.Name.Split('.')[0]);
					if (num2 > SandyCore.clientVersion.res_v)
					{
						SandyIO.DeleteFile(fileInfo.FullName);
					}
				}
			}
		}
		directoryInfo = new DirectoryInfo(text);
		files = directoryInfo.GetFiles();
		int num3 = -1;
		FileInfo fileInfo2 = null;
		for (int j = 0; j < files.Length; j++)
		{
			FileInfo fileInfo3 = files[j];
			// If several 0_ packages remain, the last one enumerated sets N.
			if (fileInfo3.Extension == ".pkg" && fileInfo3.Name.IndexOf("0_") != -1)
			{
				fileInfo2 = fileInfo3;
				string[] array = fileInfo3.Name.Split('.');
				num3 = int.Parse(array[0].Split('_')[1]);
			}
		}
		if (fileInfo2 == null)
		{
			showErrorCon32();
			return false;
		}
		if (num3 == SandyCore.clientVersion.res_v)
		{
			return true;
		}
		for (int k = num3 + 1; k <= SandyCore.clientVersion.res_v; k++)
		{
			if (!SandyIO.exitFile(string.Concat(new object[4]
			{
				text,
				"/",
				k,
				".pkg"
			})))
			{
				showErrorCon32();
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Without an update folder there are no packages to apply, so Lua is registered and the game
	/// entered at once. Otherwise, after checkPKG2 passes, UpdateVerControl.parser gets the full
	/// package first and the numbered ones in numeric order. A background thread then finishes the
	/// Lua cache, and afterParserLua enters the game. When checkPKG2 returns false, this ends with
	/// that method's dialog open.
	/// </summary>
	private void cacheZip()
	{
		if (_cacheZip)
		{
			return;
		}
		_cacheZip = true;
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.cacheZip", string.Empty, string.Empty);
		string text = SandyServices.cacheFold + "/update/" + appVer;
		if (!SandyIO.exitDir(text))
		{
			GameMain.Instance().setUILoadingProgress(0.7f, true, 0.5f);
			SandyLuaInit.Instance.RegisterFunc();
			trace("lua register111,", SandyLuaInit.luacache.Count);
			if (confirmWin_n5 > -1)
			{
				SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
				confirmWin_n5 = -1;
			}
			loading.enterGame();
			return;
		}
		GameMain.Instance().setUILoadingProgress(0.7f, true, 8f);
		if (!checkPKG2())
		{
			return;
		}
		int start_parse_patches = ElviLix.StartupContants.start_parse_patches;
		GameReport.gameReportData(start_parse_patches.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.start_parse_patches);
		WatchFun.start();
		loading.setLabelText(SandyLang.s19 + "...");
		DirectoryInfo directoryInfo = new DirectoryInfo(text);
		FileInfo[] files = directoryInfo.GetFiles();
		List<FileInfo> list = new List<FileInfo>();
		FileInfo fileInfo = null;
		for (int i = 0; i < files.Length; i++)
		{
			FileInfo fileInfo2 = files[i];
			if (fileInfo2.Extension == ".pkg")
			{
				if (fileInfo2.Name.IndexOf("0_") != -1)
				{
					fileInfo = fileInfo2;
				}
				else
				{
					list.Add(fileInfo2);
				}
			}
		}
		// Compare sorts by number, so 2.pkg comes before 10.pkg, which a text sort would reverse.
		list.Sort(Compare);
		UpdateVerControl.parser(fileInfo, false, false);
		for (int j = 0; j < list.Count; j++)
		{
			UpdateVerControl.parser(list[j], false, false);
		}
		WatchFun.stop("parser pkg");
		GameReport.gameReportData(ElviLix.StartupContants.parse_succ_patches.ToString());
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.parse_succ_patches);
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, ElviLix.GameCustomBehaviourContants.beh_start_parserPKG_finish, string.Empty, string.Empty, string.Empty);
		if (SandyCore.useNewLuaLoader)
		{
			addLuaCacheNew();
		}
		else
		{
			addLuaCache();
		}
	}

	/// <summary>
	/// Completion callback from delDictQueue. It kills the worker thread and clears both references
	/// so a later pass creates new ones. It then registers the Lua functions, unloads the lua.zip
	/// loader, closes any retry dialog and enters the game.
	/// </summary>
	private void afterParserLua(IRequestMessage f, object d)
	{
		if (unBytesTh != null)
		{
			unBytesTh.killThread();
		}
		unBytesTh = null;
		delDictQueue = null;
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, ElviLix.GameCustomBehaviourContants.beh_parserPKG_finish, string.Empty, string.Empty, string.Empty);
		SandyLuaInit.Instance.RegisterFunc();
		trace("lua register2222,", SandyLuaInit.luacache.Count);
		if (loader != null)
		{
			loader.unload();
		}
		if (confirmWin_n5 > -1)
		{
			SandyPopupwinManager.Instance().closePopwinByPopId(confirmWin_n5);
			confirmWin_n5 = -1;
		}
		loading.enterGame();
	}

	/// <summary>
	/// Creates the static queue once and starts one UnBytesThread with run1; a call while the
	/// thread exists starts nothing. addLuaCacheNew does the same with run2.
	/// </summary>
	private void addLuaCache()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.addLuaCache", string.Empty, string.Empty);
		if (delDictQueue == null)
		{
			delDictQueue = new RequestMessageQueue(this);
			delDictQueue.name = "afterParserLua";
			delDictQueue.queueFun = afterParserLua;
		}
		if (unBytesTh == null)
		{
			unBytesTh = new UnBytesThread();
			unBytesTh.completeCall = delDictQueue;
			unBytesTh.run1();
		}
	}

	private void addLuaCacheNew()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.addLuaCacheNew", string.Empty, string.Empty);
		if (delDictQueue == null)
		{
			delDictQueue = new RequestMessageQueue(this);
			delDictQueue.name = "afterParserLua";
			delDictQueue.queueFun = afterParserLua;
		}
		if (unBytesTh == null)
		{
			unBytesTh = new UnBytesThread();
			unBytesTh.completeCall = delDictQueue;
			unBytesTh.run2();
		}
	}

	/// <summary>
	/// Orders by the integer before the first dot. The same reference, or a null, gives 0.
	/// </summary>
	private int Compare(FileInfo a, FileInfo b)
	{
		if (a != b && a != null && b != null)
		{
			return int.Parse(a.Name.Split('.')[0]).CompareTo(int.Parse(b.Name.Split('.')[0]));
		}
		return 0;
	}

	/// <summary>
	/// Uses sources in this order: the built-in config/server_list for isTest3 or noNeedUpdate,
	/// then the cached server_list.json when server_list_version matches, and otherwise a download
	/// after both cached files are deleted. A normal download stores server_list.zip and continues
	/// in loadServerListEnd2 to unzip it. In forced mode, retries 1 to 3 use serverListURL saved to
	/// the zip path, later ones serverListURL2 saved to the json path, and all finish through
	/// loadServerListEnd22.
	/// </summary>
	public void loadServerList()
	{
		trace("loadServerList");
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadServerList", string.Empty, string.Empty);
		clearSetTimeout(serverlist_time_n);
		if (SandyCore.isTest3 || SandyCore.noNeedUpdate)
		{
			string s = "config/server_list";
			string s2 = (Resources.Load(s, typeof(TextAsset)) as TextAsset).ToString();
			SandyCore.clientVersion.writeToCacheAfterUpdate3();
			loadServerListEnd(s2);
			return;
		}
		string text = SandyLuaUtil.getCachePath() + "/server_list.json";
		text = StringUtils.remove2Line(text);
		if (SandyCore.httpVersion.server_list_version == SandyCore.clientVersion.server_list_version)
		{
			string text2 = SandyIO.LoadFile(text);
			if (!string.IsNullOrEmpty(text2))
			{
				loadServerListEnd(text2);
				return;
			}
		}
		string text3 = SandyLuaUtil.getCachePath() + "/server_list.zip";
		text3 = StringUtils.remove2Line(text3);
		SandyIO.DeleteFile(text3);
		text3 = SandyLuaUtil.getCachePath() + "/server_list.json";
		text3 = StringUtils.remove2Line(text3);
		SandyIO.DeleteFile(text3);
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_downloadServerList, ElviLix.GameCustomBehaviourContants.start_download_server_list, string.Empty, string.Empty, string.Empty);
		if (serverListLoader != null)
		{
			serverListLoader.disposeAndDelCache(imm: false);
		}
		serverListLoader = new SandyLoader();
		serverListLoader.removeAllEventListener();
		serverListLoader.addEventListener(SandyEventEnum.onErrorEvent, qonLoadError3);
		loadServerList_data = SandyUITools.createDeleteData();
		loadServerList_data.type = U3dObjectEnum.TextAsset_t;
		if (force_loadserverList)
		{
			serverListLoader.addEventListener(SandyEventEnum.onCompleteEvent, loadServerListEnd22);
			if (serverlist_loadn <= 3)
			{
				loadServerList_data.url = SandyServices.serverListURL + "?" + UnityEngine.Random.Range(1, 10000);
				text3 = SandyLuaUtil.getCachePath() + "/server_list.zip";
				text3 = StringUtils.remove2Line(text3);
			}
			else
			{
				loadServerList_data.url = SandyServices.serverListURL2 + "?" + UnityEngine.Random.Range(1, 10000);
				text3 = SandyLuaUtil.getCachePath() + "/server_list.json";
				text3 = StringUtils.remove2Line(text3);
			}
			if (SandyCore.isTest2)
			{
				if (ToolUtils.isAndroid())
				{
					loadServerList_data.url = "http://static.gamecdn.example/version/APCG_cn_cn/client/apcg_android/1/server_list.json?" + UnityEngine.Random.Range(1, 10000);
				}
				else if (ToolUtils.isIphone())
				{
					loadServerList_data.url = "http://static.gamecdn.example/version/APCG_cn_cn/client/apcg_android/1/server_list.json?" + UnityEngine.Random.Range(1, 10000);
				}
			}
		}
		else
		{
			serverListLoader.addEventListener(SandyEventEnum.onCompleteEvent, loadServerListEnd2);
			loadServerList_data.url = SandyServices.serverListURL + "?" + SandyCore.httpVersion.server_list_version;
			if (SandyCore.isTest2)
			{
				if (ToolUtils.isAndroid())
				{
					loadServerList_data.url = "http://static.gamecdn.example/version/APCG_cn_cn/client/apcg_android/1/server_list.zip?" + UnityEngine.Random.Range(1, 10000);
				}
				else if (ToolUtils.isIphone())
				{
					loadServerList_data.url = "http://static.gamecdn.example/version/APCG_cn_cn/client/apcg_android/1/server_list.zip?" + UnityEngine.Random.Range(1, 10000);
				}
			}
			text3 = SandyLuaUtil.getCachePath() + "/server_list.zip";
			text3 = StringUtils.remove2Line(text3);
		}
		loadServerList_data.clientURL = text3;
		// Same 10-second fallback as the patch list: later_loadServerList counts a silent request
		// as a failure.
		serverlist_time_n = setTimeout(later_loadServerList, 10f, "Loading1");
		trace("loadServerList222", force_loadserverList, loadServerList_data.url, text3);
		serverListLoader.load(loadServerList_data);
		GameuiPanel.addReportURL(loadServerList_data.url);
	}

	private void later_loadServerList(params object[] args)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.later_loadServerList", string.Empty, string.Empty);
		qonLoadError3();
	}

	private void loadServerListEnd2(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadServerListEnd2", string.Empty, string.Empty);
		trace("loadServerList suc11");
		clearSetTimeout(serverlist_time_n);
		unzipServerList();
	}

	/// <summary>
	/// Loads the cached zip with the cache directory as clientURL. loadServerListEnd3 then expects
	/// server_list.json in that directory.
	/// </summary>
	private void unzipServerList()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.unzipServerList", string.Empty, string.Empty);
		if (serverListLoader != null)
		{
			serverListLoader.disposeAndDelCache(imm: false);
		}
		serverListLoader = new SandyLoader();
		serverListLoader.removeAllEventListener();
		serverListLoader.addEventListener(SandyEventEnum.onCompleteEvent, loadServerListEnd3);
		loadServerList_data = SandyUITools.createDeleteData();
		loadServerList_data.type = U3dObjectEnum.TextAsset_t;
		string text = SandyLuaUtil.getCachePath() + "/server_list.zip";
		text = StringUtils.remove2Line(text);
		loadServerList_data.url = text;
		string clientURL = SandyLuaUtil.getCachePath();
		loadServerList_data.clientURL = clientURL;
		serverListLoader.load(loadServerList_data);
	}

	/// <summary>
	/// A missing json counts as a failure; otherwise the json is loaded as text.
	/// </summary>
	private void loadServerListEnd3(SandyEvent e)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadServerListEnd3", string.Empty, string.Empty);
		string text = SandyLuaUtil.getCachePath() + "/server_list.json";
		text = StringUtils.remove2Line(text);
		if (!SandyIO.exitFile(text))
		{
			qonLoadError3();
			return;
		}
		if (serverListLoader != null)
		{
			serverListLoader.disposeAndDelCache(imm: false);
		}
		serverListLoader = new SandyLoader();
		serverListLoader.removeAllEventListener();
		serverListLoader.addEventListener(SandyEventEnum.onCompleteEvent, loadServerListEnd4);
		loadServerList_data = SandyUITools.createDeleteData();
		loadServerList_data.type = U3dObjectEnum.TextAsset_t;
		loadServerList_data.url = text;
		serverListLoader.load(loadServerList_data);
	}

	/// <summary>
	/// Empty text counts as a failure. A non-empty list updates the cached version through
	/// writeToCacheAfterUpdate3.
	/// </summary>
	private void loadServerListEnd4(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadServerListEnd4", string.Empty, string.Empty);
		string text = (evt.target as SandyLoader).getText();
		if (string.IsNullOrEmpty(text))
		{
			qonLoadError3();
			return;
		}
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_downloadServerList, ElviLix.GameCustomBehaviourContants.download_succ_server_list, string.Empty, string.Empty, string.Empty);
		SandyCore.clientVersion.writeToCacheAfterUpdate3();
		loadServerListEnd(text);
	}

	/// <summary>
	/// Blank text counts as a failure. Otherwise the text goes into SandyServices.serverListStr and
	/// loadServerListError is set to 2. Lua is called only when SandyEngConfig.luaInit is set;
	/// otherwise only the stored text and the flag change.
	/// </summary>
	private void loadServerListEnd(string s)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadServerListEnd", string.Empty, string.Empty);
		clearSetTimeout(serverlist_time_n);
		trace("serverlist");
		if (string.IsNullOrEmpty(s.Trim()))
		{
			qonLoadError3();
			return;
		}
		SandyServices.serverListStr = s;
		SandyLuaIO.loadServerListError = 2;
		if (SandyEngConfig.luaInit)
		{
			SandyCallLuaTool.callLua("GameMMLua.loadServerListEnd", SceneEnum.scene0);
		}
	}

	/// <summary>
	/// Forced downloads skip unzipServerList and go directly to reading server_list.json.
	/// </summary>
	private void loadServerListEnd22(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.loadServerListEnd22", string.Empty, string.Empty);
		trace("loadServerList suc22");
		clearSetTimeout(serverlist_time_n);
		loadServerListEnd3(null);
	}

	/// <summary>
	/// Each failure sets server_list_version to "-1", which the next loadServerList compares with
	/// httpVersion. It also switches to forced mode and retries until serverlist_loadn reaches 5.
	/// Trace: after the first attempt, retries run with counts 1 to 5, the first three on
	/// serverListURL and the last two on serverListURL2. The sixth failure sets loadServerListError
	/// to 3 and sends loadServerListErrorEvent.
	/// </summary>
	private void qonLoadError3(SandyEvent evt = null)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.qonLoadError3", string.Empty, string.Empty);
		SandyDebug.Log("qonLoadError3,qonLoadError3");
		if (serverListLoader != null)
		{
			serverListLoader.disposeAndDelCache();
		}
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_downloadServerList, ElviLix.GameCustomBehaviourContants.download_fail_server_list, string.Empty, string.Empty, string.Empty);
		clearSetTimeout(serverlist_time_n);
		SandyCore.clientVersion.server_list_version = "-1";
		force_loadserverList = true;
		if (serverlist_loadn >= 5)
		{
			SandyLuaIO.loadServerListError = 3;
			sendAppEvent(SandyEventEnum.loadServerListErrorEvent);
		}
		else
		{
			serverlist_loadn++;
			loadServerList();
		}
	}

	/// <summary>
	/// Resets the retry count, so a new round of five retries is available.
	/// </summary>
	private bool try_loadServerList(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading1.try_loadServerList", string.Empty, string.Empty);
		serverlist_loadn = 0;
		loadServerList();
		return true;
	}
}
