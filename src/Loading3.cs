/*
 * Decides whether the local cache can be used, fetches the remote client config and hands off to
 * SDK init. init may wipe the cache, then loadPackageConfig reads the packaged version. A first
 * install goes to loading.ld2; otherwise loadCacheVersion parses the cached version XML.
 * loadHttpVersion requests every mirror at once under a 15-second timer. The first non-empty reply
 * wins through the static onLoaderComplete_bool and is decrypted, parsed, optionally OBB-checked
 * and passed to ParserXML2. A version mismatch or missing update package calls _restartGame, which
 * re-runs init a second later.
 */
using ElviLix;
using System;
using System.Collections.Generic;
using UnityEngine;

public class Loading3 : RalreLinMonoBehaviour
{
	public Loading loading;

	private SandyLoader loader;

	private string clientConfURL = string.Empty;

	/// <summary>
	/// Recreated for each mirror in _loadHttpVersion, so after a round it holds the last mirror's
	/// request.
	/// </summary>
	private ResTempData loadHttpVersion_data;

	/// <summary>
	/// Popup id of the open retry dialog, or -1 when none; enterGameCheckNet checks it to avoid
	/// stacking a second dialog.
	/// </summary>
	private int confirmWin_n = -1;

	/// <summary>
	/// One loader per mirror in the current round; each is disposed and the list cleared before the
	/// next round starts.
	/// </summary>
	private List<SandyLoader> httploaders = new List<SandyLoader>();

	/// <summary>
	/// Handle of the 15-second timeout, cleared when a new round starts or a non-empty reply
	/// arrives.
	/// </summary>
	private int _loadHttpVersion_n;

	/// <summary>
	/// Counts parse-failure retries in onLoadError. Values 0, 1 and 2 retry, and the fourth failure
	/// opens the dialog instead.
	/// </summary>
	private int loadClientConf_loadn;

	/// <summary>
	/// True selects the cc.pkg path with isCompress3 set; false selects the plain clientConf.json
	/// path.
	/// </summary>
	public static bool useCypt_bool = true;

	/// <summary>
	/// Static, so it survives across rounds. The first non-empty reply sets it, making later
	/// replies and the timeout dialog no-ops. Parse failures and restarts clear it.
	/// </summary>
	private static bool onLoaderComplete_bool = false;

	public static float startLoadTime;

	private bool check_obb_main_bool;

	/// <summary>
	/// Called by _restartGame before init is scheduled again. The static completion flag is cleared
	/// too, so the next round can accept a reply.
	/// </summary>
	private void resetValue()
	{
		this.loader = null;
		this.loadHttpVersion_data = null;
		this._loadHttpVersion_n = 0;
		this.clientConfURL = string.Empty;
		this.loadClientConf_loadn = 0;
		this.httploaders.Clear();
		Loading3.onLoaderComplete_bool = false;
	}

	public void init()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.init", string.Empty, string.Empty);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"isTest",
			SandyCore.IsTest,
			XCurl.GetDownloaderVersion()
		});
		// Test builds without hot-update testing wipe the cache on each launch and treat it as a
		// first install.
		if (SandyCore.IsTest && !SandyCore.testHotUpdate)
		{
			Loading.removeAllCache();
			Loading.isFirstInstall = true;
		}
		// A missing cached lua.zip or cached version XML means the cache cannot be used, so it is
		// wiped and isFirstInstall is set.
		if (!SandyIO.exitFile(SandyServices.cacheFold + "/lua.zip") || !SandyIO.exitFile(VersionControl.getXMLPath()))
		{
			SandyDebug.Log(new object[]
			{
				"loading3 init removeAll111"
			});
			Loading.removeAllCache();
			Loading.isFirstInstall = true;
		}
		GameReport.gameReportDataByDefault(StartupContants.before_load_app_conf.ToString(), string.Empty);
		SandyLuaIO.gameStartReport(StartupContants.before_load_app_conf);
		// Time.time here is shared with the Lua side as the moment loading began.
		Loading3.startLoadTime = Time.time;
		SandyLuaIO.startLoadTime = Loading3.startLoadTime;
		RalreLinMonoBehaviour.trace(new object[]
		{
			"1"
		});
		this.loadPackageConfig();
	}

	private void loadPackageConfig()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.loadPackageConfig", string.Empty, string.Empty);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"2",
			SandyServices.version
		});
		// A fresh loader per load gives this request its own listener set; any earlier loader is
		// disposed first.
		if (this.loader != null)
		{
			this.loader.disposeAndDelCache(false);
		}
		this.loader = new SandyLoader();
		this.loader.removeAllEventListener();
		this.loader.addEventListener(SandyEventEnum.onCompleteEvent, delegate(SandyEvent e)
		{
			this.after_loadPackageConfig(e);
		}, string.Empty);
		// Only a completion listener is attached, so startup moves on only when this packaged text
		// loads.
		ResTempData resTempData = SandyUITools.createDeleteData();
		resTempData.url = SandyServices.version;
		resTempData.userResourcesLoad = true;
		resTempData.forceUserResouces = true;
		resTempData.type = U3dObjectEnum.TextAsset_t;
		this.loader.load(resTempData);
	}

	private void after_loadPackageConfig(SandyEvent e)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.after_loadPackageConfig", string.Empty, string.Empty);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"3"
		});
		SandyCore.packclientVersion = new VersionListVO(true);
		// The parser's return value is not checked here, unlike in onLoaderComplete2.
		SandyCore.packclientVersion.parser(this.loader.getText());
		GameReport.gameReportDataByDefault(StartupContants.after_load_app_conf.ToString(), string.Empty);
		SandyLuaIO.gameStartReport(StartupContants.after_load_app_conf);
		if (Loading.getProgressBool())
		{
			GameMain.Instance().setUILoadingProgress(0.1f, true, 0.5f);
		}
		// isFirstInstall comes from init's cache check or from _restartGame; in that case ld2.init
		// runs instead of reading the cached version.
		if (Loading.isFirstInstall)
		{
			RalreLinMonoBehaviour.trace(new object[]
			{
				"4"
			});
			this.loading.ld2.init();
		}
		else
		{
			RalreLinMonoBehaviour.trace(new object[]
			{
				"5"
			});
			this.loadCacheVersion();
		}
	}

	/// <summary>
	/// Gates ParserXML2 on OBB files. With downfromGameBool set and flag_300 not open, the main OBB
	/// must exist and its CRC check starts; the result comes back through endCheckCrc_obb_main.
	/// Otherwise OBB packages only need both files to exist. Any missing file opens the quit
	/// dialog.
	/// </summary>
	private void paserobb()
	{
		if (GameLoading.downfromGameBool && !SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_300))
		{
			string obbPath = SDKEventManager.GetObbPath();
			SandyDebug.Log(new object[]
			{
				"downfromGameBool1",
				obbPath
			});
			if (!SandyIO.exitFile(obbPath))
			{
				this.paserObb_error();
				return;
			}
			// Cleared so the first CRC callback is treated as the main file's.
			this.check_obb_main_bool = false;
			Loading.Instance().startCheckCrc_obb_main(obbPath);
			return;
		}
		if (PackConfig.GetInstance().isOBB())
		{
			string obbPath = SDKEventManager.GetObbPath();
			SandyDebug.Log(new object[]
			{
				"downfromGameBool1",
				obbPath
			});
			if (!SandyIO.exitFile(obbPath))
			{
				this.paserObb_error();
				return;
			}
			obbPath = SDKEventManager.GetObbPatchPath();
			if (!SandyIO.exitFile(obbPath))
			{
				this.paserObb_error();
				return;
			}
		}
		this.ParserXML2();
	}

	/// <summary>
	/// Called twice in sequence: first with the main file's checksum, then with the patch file's.
	/// check_obb_main_bool tells the two calls apart; paserobb clears it before the first.
	/// </summary>
	public void endCheckCrc_obb_main(string crc)
	{
		if (!this.check_obb_main_bool)
		{
			// Compared with pkgCrc_obb_main from the packaged version; a mismatch opens the quit
			// dialog.
			if (crc != SandyCore.packclientVersion.pkgCrc_obb_main)
			{
				SandyDebug.Log(new object[]
				{
					"obb_main_error",
					crc,
					SandyCore.packclientVersion.pkgCrc_obb_main
				});
				this.paserObb_error();
			}
			else
			{
				this.check_obb_main_bool = true;
				string obbPatchPath = SDKEventManager.GetObbPatchPath();
				if (!SandyIO.exitFile(obbPatchPath))
				{
					this.paserObb_error();
					return;
				}
				SandyDebug.Log(new object[]
				{
					"downfromGameBool1",
					obbPatchPath
				});
				// The same CRC routine is reused for the patch file, and its result returns here
				// with the flag now set.
				Loading.Instance().startCheckCrc_obb_main(obbPatchPath);
			}
		}
		else
		{
			GC.runNow(0);
			if (crc != SandyCore.packclientVersion.pkgCrc_obb_patch)
			{
				SandyDebug.Log(new object[]
				{
					"obb_path_error",
					crc,
					SandyCore.packclientVersion.pkgCrc_obb_patch
				});
				this.paserObb_error();
			}
			else
			{
				GC.runNow(0);
				this.ParserXML2();
			}
		}
	}

	/// <summary>
	/// Single-button dialog whose OK runs quitGame2, which deletes both OBB files and exits.
	/// </summary>
	private void paserObb_error()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.paserObb_error", string.Empty, string.Empty);
		SandyConfirmWinData sandyConfirmWinData = new SandyConfirmWinData();
		sandyConfirmWinData.okBtnClickCall = this.quitGame2;
		sandyConfirmWinData.info = "please retry download obb,and restart";
		sandyConfirmWinData.okBtn_label = SandyLang.s2;
		sandyConfirmWinData.btnType = 1;
		this.openConfirm(sandyConfirmWinData);
	}

	private bool quitGame2(object obj)
	{
		string obbPath = SDKEventManager.GetObbPath();
		SandyIO.DeleteFile(obbPath);
		obbPath = SDKEventManager.GetObbPatchPath();
		SandyIO.DeleteFile(obbPath);
		Application.Quit();
		return true;
	}

	/// <summary>
	/// Reads the cached version XML at VersionControl.getXMLPath(). No error listener is attached,
	/// so only a successful read continues.
	/// </summary>
	public void loadCacheVersion()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.loadCacheVersion", string.Empty, string.Empty);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"loadCacheVersion"
		});
		if (this.loader != null)
		{
			this.loader.disposeAndDelCache(false);
		}
		this.loader = new SandyLoader();
		this.loader.removeAllEventListener();
		this.loader.addEventListener(SandyEventEnum.onCompleteEvent, delegate(SandyEvent evt)
		{
			this.onLoaderComplete2(evt);
		}, string.Empty);
		ResTempData resTempData = SandyUITools.createDeleteData();
		resTempData.url = VersionControl.getXMLPath();
		resTempData.type = U3dObjectEnum.TextAsset_t;
		this.loader.load(resTempData);
	}

	private void onLoaderComplete2(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.onLoaderComplete2", string.Empty, string.Empty);
		// A false parse result and a thrown exception both restart from scratch, treating the
		// cached version as unusable.
		try
		{
			RalreLinMonoBehaviour.trace(new object[]
			{
				"appConfig:",
				this.loader.getText()
			});
			SandyCore.clientVersion = new VersionListVO(false);
			if (!SandyCore.clientVersion.parser(this.loader.getText()))
			{
				this._restartGame();
				return;
			}
		}
		catch (Exception)
		{
			this._restartGame();
			return;
		}
		if (Loading.getProgressBool())
		{
			GameMain.Instance().setUILoadingProgress(0.2f, true, 0.5f);
		}
		this.loading.showBB();
		this.afterUluaZip();
	}

	/// <summary>
	/// The cached-version path does not go through Loading2.unziplua, so the channel-code override
	/// is applied here as well.
	/// </summary>
	public void afterUluaZip()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.afterUluaZip", string.Empty, string.Empty);
		if (!SandyCore.IsTest)
		{
			if (ToolUtils.isAndroid() || ToolUtils.isIphone())
			{
				SandyCore.packclientVersion.PC = SDKEventManager.GetChannelCode();
			}
		}
		this.loadHttpVersion();
	}

	public void loadHttpVersion()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.loadHttpVersion", string.Empty, string.Empty);
		// isTest3 parses the clientConf bundled in Resources directly, with no network request and
		// no timeout.
		if (SandyCore.isTest3)
		{
			string path = "config/clientConf";
			TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
			string xml = textAsset.ToString();
			this.ParseXml(xml);
			return;
		}
		// A config already parsed in this session is reused, and only ParserXML2 runs again,
		// skipping the OBB check.
		if (!string.IsNullOrEmpty(SandyCore.httpVersion.app_version))
		{
			this.ParserXML2();
			return;
		}
		// Earlier loaders are disposed and the old timer cancelled before a new round, which
		// matters when retry2 or onLoadError calls back in here.
		this.clearhttploaders();
		this.clearSetTimeout(this._loadHttpVersion_n);
		// With no mirror list there is nowhere to fetch from, so startup restarts.
		if (SandyCore.packclientVersion.clientConf_a == null)
		{
			this._restartGame();
			return;
		}
		// The key is PRODUCTCODE_PC_SSF, using whichever channel code was set earlier.
		SharedObject.sharedObjectKey = string.Concat(new object[]
		{
			SandyCore.packclientVersion.PRODUCTCODE,
			"_",
			SandyCore.packclientVersion.PC,
			"_",
			SandyCore.packclientVersion.SSF
		});
		// Every mirror is requested at once; onLoaderComplete keeps the first non-empty reply and
		// records which host sent it.
		for (int i = 0; i < SandyCore.packclientVersion.clientConf_a.Length; i++)
		{
			this._loadHttpVersion(SandyCore.packclientVersion.clientConf_a[i]);
		}
		// If no reply is accepted within 15 seconds, _checkLoadComplete reports a timeout and
		// opens the retry dialog.
		this._loadHttpVersion_n = this.setTimeout(new TimerData.setFunction(this._checkLoadComplete), 15f, "Loading3");
	}

	private void clearhttploaders()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.clearhttploaders", string.Empty, string.Empty);
		for (int i = 0; i < this.httploaders.Count; i++)
		{
			this.httploaders[i].disposeAndDelCache(true);
		}
		this.httploaders.Clear();
	}

	/// <summary>
	/// Errors from these loaders go only to onLoadError2, which logs and reports. Retry is left to
	/// the timeout dialog.
	/// </summary>
	private void _loadHttpVersion(string url)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3._loadHttpVersion", string.Empty, string.Empty);
		SandyLoader sandyLoader = new SandyLoader();
		this.httploaders.Add(sandyLoader);
		sandyLoader.addEventListener(SandyEventEnum.onCompleteEvent, delegate(SandyEvent evt)
		{
			this.onLoaderComplete(evt);
		}, string.Empty);
		sandyLoader.addEventListener(SandyEventEnum.onErrorEvent, delegate(SandyEvent evt)
		{
			this.onLoadError2(evt);
		}, string.Empty);
		// Phones outside isTest2 request over https; other platforms use http.
		if (ToolUtils.isPhone() && !SandyCore.isTest2)
		{
			this.clientConfURL = "https://" + url;
			RalreLinMonoBehaviour.trace(new object[]
			{
				"_loadHttpVersion 1"
			});
		}
		else
		{
			this.clientConfURL = "http://" + url;
			RalreLinMonoBehaviour.trace(new object[]
			{
				"_loadHttpVersion 2"
			});
		}
		int num = StartupContants.request_client_conf_json;
		GameReport.gameReportDataByDefault(num.ToString(), string.Empty);
		SandyLuaIO.gameStartReport(StartupContants.request_client_conf_json);
		this.loadHttpVersion_data = SandyUITools.createDeleteData();
		this.loadHttpVersion_data.type = U3dObjectEnum.TextAsset_t;
		string text = string.Empty;
		// The path is host/version/PRODUCTCODE/client/PC/SSF/cc.pkg here, or the same ending in
		// clientConf.json below.
		if (Loading3.useCypt_bool)
		{
			text = string.Concat(new object[]
			{
				this.clientConfURL,
				"/version/",
				SandyCore.packclientVersion.PRODUCTCODE,
				"/client/",
				SandyCore.packclientVersion.PC,
				"/",
				SandyCore.packclientVersion.SSF,
				"/cc.pkg"
			});
			this.loadHttpVersion_data.isCompress3 = true;
		}
		else
		{
			text = string.Concat(new object[]
			{
				this.clientConfURL,
				"/version/",
				SandyCore.packclientVersion.PRODUCTCODE,
				"/client/",
				SandyCore.packclientVersion.PC,
				"/",
				SandyCore.packclientVersion.SSF,
				"/clientConf.json"
			});
		}
		// A random value from 1 to 9999 is added as the query so each request URL differs; Unity's
		// integer Random.Range excludes its upper bound.
		this.loadHttpVersion_data.url = text + "?" + UnityEngine.Random.Range(1, 10000);
		this.loadHttpVersion_data.checkURLBool = false;
		RalreLinMonoBehaviour.trace(new object[]
		{
			"loadHttpVersion",
			this.loadHttpVersion_data.url
		});
		sandyLoader.load(this.loadHttpVersion_data);
		// The URL is recorded without the random query.
		GameuiPanel.addReportURL(text);
	}

	/// <summary>
	/// Timer callback. enterGameCheckNet returns early if a reply already won or a dialog is
	/// already open.
	/// </summary>
	private void _checkLoadComplete(params object[] args)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3._checkLoadComplete", string.Empty, string.Empty);
		SandyLuaIO.gameNetworkExceptionReport(NetBehaviourExceptionContants.net_first_request, "clientConf.json timeout", string.Empty);
		this.enterGameCheckNet();
	}

	/// <summary>
	/// The retry dialog's No button; the marker is cleared before exiting.
	/// </summary>
	private bool quitGame(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.quitGame", string.Empty, string.Empty);
		this.confirmWin_n = -1;
		Application.Quit();
		return true;
	}

	/// <summary>
	/// Opens at most one retry/quit dialog at a time. The stored popId blocks more until retry2 or
	/// quitGame resets it.
	/// </summary>
	public void enterGameCheckNet()
	{
		if (Loading3.onLoaderComplete_bool)
		{
			return;
		}
		if (this.confirmWin_n >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.enterGameCheckNet", string.Empty, string.Empty);
		SandyConfirmWinData sandyConfirmWinData = new SandyConfirmWinData();
		sandyConfirmWinData.okBtnClickCall = this.retry2;
		sandyConfirmWinData.noBtnClickCall = this.quitGame;
		sandyConfirmWinData.info = SandyLang.s1;
		sandyConfirmWinData.okBtn_label = SandyLang.s2;
		sandyConfirmWinData.noBtn_label = SandyLang.s3;
		this.openConfirm(sandyConfirmWinData);
		this.confirmWin_n = sandyConfirmWinData.popId;
		RalreLinMonoBehaviour.trace(new object[]
		{
			"loading3.enterGameCheckNet okBtn_label : " + SandyLang.s2 + ", noBtn_label : " + SandyLang.s3
		});
	}

	/// <summary>
	/// Clears the dialog marker. Unless a reply was accepted meanwhile, it resets the retry counter
	/// and starts a fresh round.
	/// </summary>
	private bool retry2(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.retry2", string.Empty, string.Empty);
		this.confirmWin_n = -1;
		if (Loading3.onLoaderComplete_bool)
		{
			return true;
		}
		Loading3.onLoaderComplete_bool = false;
		this.loadClientConf_loadn = 0;
		this.loadHttpVersion();
		return true;
	}

	/// <summary>
	/// Only logs and, when the loader still has resData, reports a network exception.
	/// </summary>
	private void onLoadError2(SandyEvent evt = null)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.onLoadError2", string.Empty, string.Empty);
		if (evt != null && evt.target != null)
		{
			SandyLoader sandyLoader = evt.target as SandyLoader;
			if (sandyLoader != null)
			{
				RalreLinMonoBehaviour.trace(new object[]
				{
					"Loading3,onLoadError",
					sandyLoader.getError()
				});
				if (sandyLoader.resData != null)
				{
					SandyLuaIO.gameNetworkExceptionReport(NetBehaviourExceptionContants.net_first_request, sandyLoader.getError(), sandyLoader.url);
				}
			}
		}
	}

	/// <summary>
	/// Called by ParseXml after a failed parse. Each call either starts a new round or, once three
	/// retries are used, opens the dialog.
	/// </summary>
	private void onLoadError(SandyEvent evt = null)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.onLoadError", string.Empty, string.Empty);
		GameReport.gameReportDataByDefault(StartupContants.load_fail_client_conf_json.ToString(), string.Empty);
		SandyLuaIO.gameStartReport(StartupContants.load_fail_client_conf_json);
		if (this.loadClientConf_loadn >= 3)
		{
			this.enterGameCheckNet();
		}
		else
		{
			this.loadClientConf_loadn++;
			Loading3.onLoaderComplete_bool = false;
			this.loadHttpVersion();
		}
	}

	/// <summary>
	/// The timeout is cleared only on a non-empty completion. If every mirror returns empty, the
	/// timer still opens the popup.
	/// </summary>
	private void onLoaderComplete(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.onLoaderComplete", string.Empty, string.Empty);
		// A reply with empty text or zero bytes from one mirror is skipped, so another mirror can
		// still win.
		SandyLoader sandyLoader = evt.target as SandyLoader;
		if (string.IsNullOrEmpty(sandyLoader.getText()) || sandyLoader.getBytes().Length <= 0)
		{
			return;
		}
		this.clearSetTimeout(this._loadHttpVersion_n);
		// The timer is cleared before this check, so later non-empty replies clear it too, but
		// only the first is parsed.
		if (Loading3.onLoaderComplete_bool)
		{
			return;
		}
		Loading3.onLoaderComplete_bool = true;
		GameReport.gameReportDataByDefault(StartupContants.load_succ_client_conf_json.ToString(), string.Empty);
		SandyLuaIO.gameStartReport(StartupContants.load_succ_client_conf_json);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"load version "
		});
		for (int i = 0; i < SandyCore.packclientVersion.clientConf_a.Length; i++)
		{
			if (sandyLoader.resData.url.IndexOf(SandyCore.packclientVersion.clientConf_a[i]) != -1)
			{
				SandyServices.clientConfURL = "http://" + SandyCore.packclientVersion.clientConf_a[i];
				RalreLinMonoBehaviour.trace(new object[]
				{
					"get best speed url",
					SandyServices.clientConfURL
				});
				break;
			}
		}
		if (Loading.getProgressBool())
		{
			GameMain.Instance().setUILoadingProgress(0.3f, true, 0.5f);
		}
		// Reply bytes are decrypted with SandyCore.getKey() before parsing, while the isTest3 path
		// passes plain text.
		this.ParseXml(SEncrypt.decrypt(sandyLoader.getBytes(), SandyCore.getKey(), true));
	}

	/// <summary>
	/// Builds a new httpVersion from JSON. A false result or an exception clears the completion
	/// flag and goes through onLoadError's retry count. In the editor the exception is rethrown
	/// instead.
	/// </summary>
	private void ParseXml(string s)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.ParseXml", string.Empty, string.Empty);
		SandyCore.httpVersion = new VersionListVO(false);
		try
		{
			if (!SandyCore.httpVersion.parserJson(s))
			{
				Loading3.onLoaderComplete_bool = false;
				this.onLoadError(null);
				return;
			}
			Loading.Instance().onCDNsParserOK();
		}
		catch (Exception ex)
		{
			if (ToolUtils.isEditor())
			{
				throw ex;
			}
			RalreLinMonoBehaviour.trace(new object[]
			{
				ex.ToString()
			});
			Loading3.onLoaderComplete_bool = false;
			this.onLoadError(null);
			return;
		}
		GameReport.gameReportData(StartupContants.parse_succ_client_conf_json.ToString());
		SandyLuaIO.gameStartReport(StartupContants.parse_succ_client_conf_json);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"get best speed url222",
			SandyServices.clientConfURL
		});
		// A config without app_version is handled like a failed fetch and opens the retry dialog.
		if (string.IsNullOrEmpty(SandyCore.httpVersion.app_version))
		{
			Loading3.onLoaderComplete_bool = false;
			this.enterGameCheckNet();
			return;
		}
		this.paserobb();
	}

	private bool IsApppInReview()
	{
		return SandyLuaIO.IsApppInReview();
	}

	/// <summary>
	/// Builds res_url from the winning mirror. It restarts if the cached and packaged APPVERSION
	/// are both non-empty and differ, or if the cached res_v has no update package on disk.
	/// Otherwise it calls initBugly and initializes the SDK, or in test builds calls
	/// loading.ld1.init.
	/// </summary>
	private void ParserXML2()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3.ParserXML2", string.Empty, string.Empty);
		if (!SandyCore.IsTest)
		{
			SandyCore.httpVersion.res_url = SandyServices.clientConfURL + "/" + SandyCore.httpVersion.cache_res_url;
			SandyCore.httpVersion.res_url = StringUtils.remove2Line(SandyCore.httpVersion.res_url);
		}
		string aPPVERSION = SandyCore.packclientVersion.APPVERSION;
		SandyDebug.Log(new object[]
		{
			"load clientconfig end",
			SandyCore.httpVersion.res_url,
			SandyCore.clientVersion.APPVERSION,
			SandyCore.packclientVersion.APPVERSION
		});
		bool flag = false;
		// For res_v above 0, the package must exist as cacheFold/update/APPVERSION/res_v.pkg or
		// with a 0_ prefix; for example, res_v 12 checks 12.pkg, then 0_12.pkg.
		if (SandyCore.clientVersion.res_v > 0)
		{
			string text = string.Concat(new object[]
			{
				SandyServices.cacheFold,
				"/update/",
				aPPVERSION,
				"/",
				SandyCore.clientVersion.res_v,
				".pkg"
			});
			if (!SandyIO.exitFile(text))
			{
				text = string.Concat(new object[]
				{
					SandyServices.cacheFold,
					"/update/",
					aPPVERSION,
					"/0_",
					SandyCore.clientVersion.res_v,
					".pkg"
				});
				if (!SandyIO.exitFile(text))
				{
					flag = true;
				}
			}
		}
		if ((SandyCore.clientVersion.APPVERSION != SandyCore.packclientVersion.APPVERSION && !string.IsNullOrEmpty(SandyCore.clientVersion.APPVERSION) && !string.IsNullOrEmpty(SandyCore.packclientVersion.APPVERSION)) || flag)
		{
			SandyDebug.Log(new object[]
			{
				"delfile luazip",
				flag
			});
			if (Loading.getProgressBool())
			{
				GameMain.Instance().setUILoadingProgress(0f, true, 0.5f);
			}
			this._restartGame();
			return;
		}
		// Without app_version, a message is shown and startup stops here.
		if (string.IsNullOrEmpty(SandyCore.httpVersion.app_version))
		{
			this.loading.setLabelText(SandyLang.s4, true, string.Empty);
			return;
		}
		GameMain.Instance().initBugly();
		// useRGX gets 1 when flag_231 is open in the remote config, otherwise 0.
		GameLoading.sdk.useRGX((!SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_231)) ? 0 : 1);
		if (!SandyCore.IsTest)
		{
			RalreLinMonoBehaviour.trace(new object[]
			{
				"ProxyInit"
			});
			GameLoading.sdk.SetLanguage(SandyVer.getSDKLanguage());
			if (SandyCore.httpVersion != null)
			{
				int num = StartupContants.sdk_init;
				GameReport.gameReportDataByDefault(num.ToString(), string.Empty);
				SandyLuaIO.gameStartReport(StartupContants.sdk_init);
			}
			GameMain.Instance().getSDK().ProxySetDebug("1");
			string value = "0";
			RalreLinMonoBehaviour.trace(new object[]
			{
				"is_in_review_state1"
			});
			// The review argument to ProxyInit is "1" only on iPhone when IsApppInReview returns
			// true.
			if (ToolUtils.isIphone())
			{
				RalreLinMonoBehaviour.trace(new object[]
				{
					"is_in_review_state2"
				});
				if (this.IsApppInReview())
				{
					RalreLinMonoBehaviour.trace(new object[]
					{
						"is_in_review_state3"
					});
					value = "1";
				}
			}
			GameMain.Instance().getSDK().ProxyInit(value, SandyCore.httpVersion.open_https, SandyCore.httpVersion.review_open_state, SandyCore.httpVersion.toolbar_type.ToString());
		}
		else
		{
			this.loading.ld1.init();
		}
	}

	/// <summary>
	/// Timer callback used by _restartGame to run init again.
	/// </summary>
	private void later_init(params object[] args)
	{
		this.init();
	}

	/// <summary>
	/// Treats all local state as unusable. It wipes the cache, resets fields and all three version
	/// objects, removes loaded text assets and schedules init one second later. Because
	/// isFirstInstall is now true, that run goes through ld2.init.
	/// </summary>
	private void _restartGame()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading3._restartGame", string.Empty, string.Empty);
		Loading.removeAllCache();
		Loading.isFirstInstall = true;
		this.resetValue();
		if (Loading.getProgressBool())
		{
			GameMain.Instance().setUILoadingProgress(0.01f, false, 0.5f);
		}
		SandyCore.clientVersion = new VersionListVO(false);
		SandyCore.packclientVersion = new VersionListVO(true);
		SandyCore.httpVersion = new VersionListVO(false);
		ResManager.removeByType(U3dObjectEnum.TextAsset_t);
		this.setTimeout(new TimerData.setFunction(this.later_init), 1f, SceneEnum.scene0);
		SharedObject.remove("createRoleScene");
	}
}
