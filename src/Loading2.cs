/*
 * Reads the packaged version text, parses it into SandyCore.clientVersion and, in release builds,
 * clears the cached Lua folder and zip. It then either downloads a fresh zip or moves straight on.
 * One SandyLoader is reused, so its listeners are swapped before each request. The paths that
 * continue end in loading.ld3.loadHttpVersion, and any load error shows a quit-only dialog.
 * unziplua2 lets outside code resume at one of three later steps without loading anything.
 */
using ElviLix;
using UnityEngine;

public class Loading2 : RalreLinMonoBehaviour
{
	public Loading loading;

	/// <summary>
	/// Reused for both the version read and the zip download; listeners are replaced per request
	/// instead of creating a new loader.
	/// </summary>
	private SandyLoader loader = new SandyLoader();

	public void init()
	{
		this.writeApkVersionToCache();
	}

	private void writeApkVersionToCache()
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.writeApkVersionToCache", string.Empty, string.Empty);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"version写入cache"
		});
		// Old listeners are removed first so handlers from an earlier request do not fire on this
		// load's events.
		this.loader.removeAllEventListener();
		this.loader.addEventListener(SandyEventEnum.onCompleteEvent, delegate(SandyEvent evt)
		{
			this.unziplua(evt);
		}, string.Empty);
		this.loader.addEventListener(SandyEventEnum.onErrorEvent, delegate(SandyEvent evt)
		{
			this.cacheLuaZipError(evt);
		}, string.Empty);
		ResTempData resTempData = SandyUITools.createDeleteData();
		resTempData.url = SandyServices.version;
		resTempData.userResourcesLoad = true;
		resTempData.type = U3dObjectEnum.TextAsset_t;
		resTempData.forceUserResouces = true;
		resTempData.clientURL = VersionControl.getXMLPath();
		this.loader.load(resTempData);
	}

	private void unziplua(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.unziplua", string.Empty, string.Empty);
		GameReport.gameReportDataByDefault(StartupContants.start_unzip_lua.ToString(), string.Empty);
		SandyLuaIO.gameStartReport(StartupContants.start_unzip_lua);
		SandyCore.clientVersion = new VersionListVO(true);
		// If the text does not parse, the method returns without calling a later step or showing a
		// dialog.
		if (!SandyCore.clientVersion.parser(this.loader.getText()))
		{
			return;
		}
		this.loading.showBB();
		// Outside test mode on Android or iPhone, the SDK channel code overrides PC, which
		// Loading3 uses to build the config URL and the shared-object key.
		if (!SandyCore.IsTest)
		{
			if (ToolUtils.isAndroid() || ToolUtils.isIphone())
			{
				SandyCore.packclientVersion.PC = SDKEventManager.GetChannelCode();
			}
		}
		// Non-release builds skip the cache wipe and the download and go straight on to the remote
		// config.
		if (!ToolUtils.isRelease())
		{
			this.onLoaderComplete3(null);
			return;
		}
		// The deletes run before the branch, so in the luaFromEXP case nothing is left in the
		// cache at these paths.
		SandyIO.DeleteDir(SandyServices.cacheFold + "/lua", false);
		SandyIO.DeleteFile(SandyServices.cacheFold + "/lua.zip");
		if (!SandyVer.luaFromEXP)
		{
			// Completion now routes to onLoaderComplete3 instead of back into unziplua.
			this.loader.removeAllEventListener();
			this.loader.addEventListener(SandyEventEnum.onCompleteEvent, delegate(SandyEvent e)
			{
				this.onLoaderComplete3(e);
			}, string.Empty);
			this.loader.addEventListener(SandyEventEnum.onErrorEvent, delegate(SandyEvent e)
			{
				this.cacheLuaZipError(e);
			}, string.Empty);
			ResTempData resTempData = SandyUITools.createDeleteData();
			resTempData.url = SandyServices.lua + "/lua.zip";
			resTempData.clientURL = SandyServices.cacheFold + "/lua.zip";
			RalreLinMonoBehaviour.trace(new object[]
			{
				"解压luazip",
				resTempData.url,
				resTempData.clientURL
			});
			this.loader.load(resTempData);
		}
		else
		{
			this.onLoaderComplete3(null);
		}
	}

	private bool quitGame(object obj)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.quitGame", string.Empty, string.Empty);
		Loading.removeAllCache();
		Application.Quit();
		return true;
	}

	/// <summary>
	/// Shared by both loads. The single button (btnType 1) leads to quitGame, so no retry is
	/// offered from here.
	/// </summary>
	private void cacheLuaZipError(SandyEvent e)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.cacheLuaZipError", string.Empty, string.Empty);
		SandyConfirmWinData sandyConfirmWinData = new SandyConfirmWinData();
		sandyConfirmWinData.okBtnClickCall = this.quitGame;
		sandyConfirmWinData.info = SandyLang.s10;
		sandyConfirmWinData.okBtn_label = SandyLang.s3;
		sandyConfirmWinData.btnType = 1;
		this.openConfirm(sandyConfirmWinData);
	}

	/// <summary>
	/// Reached with null from the non-release and luaFromEXP paths and with the event after the zip
	/// download. The loader is disposed either way before moving on.
	/// </summary>
	private void onLoaderComplete3(SandyEvent evt = null)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.onLoaderComplete3", string.Empty, string.Empty);
		if (this.loader != null)
		{
			this.loader.disposeAndDelCache(false);
		}
		this.loading.ld3.loadHttpVersion();
	}

	/// <summary>
	/// t = 0 reloads the cached version, t = 1 runs afterUluaZip and t = 2 calls ld1.cacheLuaZip.
	/// Any other value only removes the listeners.
	/// </summary>
	public void unziplua2(int t = 0)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.unziplua2", string.Empty, string.Empty);
		RalreLinMonoBehaviour.trace(new object[]
		{
			"解压luazip"
		});
		this.loader.removeAllEventListener();
		if (t == 0)
		{
			this.onLoaderComplete33(null);
		}
		else
		{
			if (t == 1)
			{
				this.onLoaderComplete44(null);
			}
			else
			{
				if (t == 2)
				{
					this.onLoaderComplete55(null);
				}
			}
		}
	}

	private void onLoaderComplete33(SandyEvent evt = null)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.onLoaderComplete33", string.Empty, string.Empty);
		this.loading.ld3.loadCacheVersion();
	}

	private void onLoaderComplete44(SandyEvent evt = null)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.onLoaderComplete44", string.Empty, string.Empty);
		this.loading.ld3.afterUluaZip();
	}

	private void onLoaderComplete55(SandyEvent evt = null)
	{
		SandyLuaIO.gameFullBehaviourReport(GameCustomBehaviourEventContants.behEvt_enterGame, "Loading2.onLoaderComplete55", string.Empty, string.Empty);
		this.loading.ld1.cacheLuaZip();
	}
}
