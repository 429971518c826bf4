/// <summary>
/// Downloads two package files, main.pkg and then patch.pkg, into a per-version folder under the
/// cache, and then hands control to the patch loader. init resumes from what the cache already
/// holds: when both files exist it skips the download and finishes through endCheck2. Otherwise
/// endCheck1 starts the chain downNewRes, openDownloadConfirm and _downNewRes. One
/// SandyLoadPKGManager reports progress, errors and completion through event callbacks.
/// qonAllComplete switches currdownloadName from main.pkg to patch.pkg and restarts with a fresh
/// loader; after patch.pkg it writes the version cache, parses both files and calls loadPatches.
/// Failures open retry or quit popups whose ids are kept in confirmWin_n5 and confirmWin_n6, so at
/// most one of each is open.
/// </summary>
public class Loading5 : RalreLinMonoBehaviour
{
	private Task task;
	public Loading loading;
	private SandyLoader loader;
	private SandyLoadPKGManager loaderPKG;
	/// <summary>
	/// Counts loader builds in _downNewRes and is reset to 1 by try_downNewRes; it is only traced.
	/// </summary>
	private int __downNewRes_total;
	private string currdownloadCacheURL;
	private string currdownloadName;
	private ResTempData downNewRes_data;
	/// <summary>
	/// Set once the packages are ready. While it is true, try_downNewRes does nothing and
	/// start_checkCrc leaves the bar alone.
	/// </summary>
	private bool loadEndBool;
	public static bool bIsLoadingExp;
	private int progressUploadSetp;
	private float preFreshTime;
	private bool showPicRound_ed_bool;
	private float nLastPatchReportTime;
	private int pkgDownSize;
	private int pkgSizeDelta;
	/// <summary>
	/// Static, so the count of error-13 retries is shared by all instances and is never reset in
	/// this class.
	/// </summary>
	private static int error13_total;
	private System.IO.FileStream m_CurrentStream;
	private string crcInMease;
	private SandyEvent crcPropressEvt;
	/// <summary>
	/// Popup id of the retry popup, or -1 when none is open; showErrorCon3 checks it so that only
	/// one retry popup opens.
	/// </summary>
	private int confirmWin_n5 = -1;
	/// <summary>
	/// Popup id of the full-disk popup, or -1 when none is open.
	/// </summary>
	private int confirmWin_n6 = -1;
	/// <summary>
	/// Minimum number of seconds between label refreshes in the ja_jp progress branch.
	/// </summary>
	private float progressFreshTime = 1f;
	/// <summary>
	/// Returns the expected checksum for currdownloadName. Any name other than the two packages
	/// gives an empty string, so currdownloadName must be set before this is called.
	/// </summary>
	private string get_pkgCrc()
	{
		if (currdownloadName == "main.pkg")
		{
			return SandyCore.packclientVersion.pkgCrc_obb_main;
		}
		if (currdownloadName == "patch.pkg")
		{
			return SandyCore.packclientVersion.pkgCrc_obb_patch;
		}
		return string.Empty;
	}
	/// <summary>
	/// Same lookup as get_pkgCrc but for the size string. _downNewRes parses it and divides it by
	/// 1024 before the disk check.
	/// </summary>
	private string get_pkgSize()
	{
		if (currdownloadName == "main.pkg")
		{
			return SandyCore.packclientVersion.pkgSize_obb_main;
		}
		if (currdownloadName == "patch.pkg")
		{
			return SandyCore.packclientVersion.pkgSize_obb_patch;
		}
		return string.Empty;
	}
	/// <summary>
	/// Adds both size strings as doubles and divides by 1024. Convert.ToInt32 rounds to the nearest
	/// integer, with halves going to even. For example, "204800" and "102400" give 307200 / 1024 =
	/// 300.
	/// </summary>
	private int get_totalSize()
	{
		double num = double.Parse(SandyCore.packclientVersion.pkgSize_obb_main) + double.Parse(SandyCore.packclientVersion.pkgSize_obb_patch);
		return System.Convert.ToInt32(num / 1024.0);
	}
	/// <summary>
	/// True only when both packages are already in the current version folder. Only presence is
	/// checked here; content is not.
	/// </summary>
	private bool get_existObbs()
	{
		string path = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/main.pkg";
		if (!System.IO.File.Exists(path))
		{
			return false;
		}
		path = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/patch.pkg";
		return System.IO.File.Exists(path);
	}
	/// <summary>
	/// Always starts from main.pkg. start_checkCrc may move on to patch.pkg when main.pkg is
	/// already cached.
	/// </summary>
	public void init()
	{
		Loading5.bIsLoadingExp = true;
		PackConfig.GetInstance().Read_Lua_From_Exp = false;
		Loading1.cdn_index = -1;
		currdownloadName = "main.pkg";
		start_checkCrc();
	}
	private string getCDN()
	{
		return this.loading.ld1.getCDN();
	}
	public void downNewRes()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.downNewRes", string.Empty, string.Empty);
		// Without a CDN host no URL can be built, so ld1's error popup is shown in place of the
		// download.
		if (string.IsNullOrEmpty(this.getCDN()))
		{
			this.loading.ld1.showErrorCon2();
			return;
		}
		this.openDownloadConfirm();
	}
	private void openDownloadConfirm()
	{
		string text = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION;
		// A missing version folder means anything under exp belongs to another version, so the
		// whole exp folder is wiped first. An existing version folder keeps its files.
		if (!SandyIO.exitDir(text))
		{
			SandyIO.DeleteDir(SandyServices.cacheFold + "/exp/", false);
		}
		SandyIO.createDirectory(text);
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.openDownloadConfirm", string.Empty, string.Empty);
		// flag_101 decides whether the user must first confirm the total size. OK starts
		// _downNewRes and cancel quits through ld1.
		if (SandyCore.httpVersion.isOpen(U3dObjectEnum.flag_101))
		{
			SandyConfirmWinData sandyConfirmWinData = new SandyConfirmWinData();
			sandyConfirmWinData.okBtnClickCall = new SandyPopupwinData.ConfirmWinCallback(this._downNewRes);
			sandyConfirmWinData.info = SandyLang.s5 + this.get_totalSize() + SandyLang.s6;
			sandyConfirmWinData.okBtn_label = SandyLang.s39;
			sandyConfirmWinData.noBtn_label = SandyLang.s21;
			sandyConfirmWinData.noBtnClickCall = new SandyPopupwinData.ConfirmWinCallback(this.loading.ld1.quitGame);
			this.openConfirm(sandyConfirmWinData);
			return;
		}
		this._downNewRes(null);
	}
	private void updateCurrDownloadExpUrl()
	{
		string str = string.Empty;
		// open_https must parse as an int. A value of 1 selects https and any other value selects
		// http.
		if (int.Parse(SandyCore.httpVersion.open_https) == 1)
		{
			str = "https://";
		}
		else
		{
			str = "http://";
		}
		// In test mode the URL is not rebuilt, so currdownloadCacheURL keeps its earlier value
		// before remove2Line runs.
		if (!SandyCore.IsTest)
		{
			// Builds scheme, CDN host, cache_res_url, APPVERSION and file name, then appends a ?v=
			// timestamp to the second in invariant digits, so each attempt requests a different
			// URL.
			this.currdownloadCacheURL = string.Concat(new string[]
			{
				str,
				this.getCDN(),
				"/",
				SandyCore.httpVersion.cache_res_url,
				"/",
				SandyCore.packclientVersion.APPVERSION,
				"/",
				this.currdownloadName,
				"?v=",
				System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo)
			});
		}
		this.currdownloadCacheURL = StringUtils.remove2Line(this.currdownloadCacheURL);
	}
	/// <summary>
	/// Starts or restarts the download of currdownloadName and returns false only when the disk
	/// check fails. nm2 is not read; the parameter lets this method serve as a popup callback.
	/// </summary>
	private bool _downNewRes(object nm2 = null)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5._downNewRes1", string.Empty, string.Empty);
		SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.SetActive(true);
		SandyIO.createDirectory(SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION);
		this.progressUploadSetp = 0;
		this.loadEndBool = false;
		// The size string is divided by 1024 and truncated before the check. For example, "51200"
		// becomes 50.
		if (!this.loading.ld1.checkDiskFull((int)(int.Parse(this.get_pkgSize()) / 1024f)))
		{
			SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5._downNewRes2", string.Empty, string.Empty);
			return false;
		}
		this.loading.setLabelText(SandyLang.s7 + "...(" + this.currdownloadName + ")", false, string.Empty);
		if (Loading.getProgressBool())
		{
			this.loading.setBarValue(0.1f, false);
		}
		this.updateCurrDownloadExpUrl();
		ElviLix.CollectionManager.OnPatchDownloadStart(this.currdownloadName, this.currdownloadCacheURL, 2);
		// When a loader already exists, only its URLs are replaced and it is Reset; clientURL and
		// crc keep the values set when it was built. For that reason qonAllComplete nulls
		// loaderPKG before it switches files.
		if (this.loaderPKG != null)
		{
			this.downNewRes_data.url = this.currdownloadCacheURL;
			if (ElviLix.UpdateManager.instan != null)
			{
				ElviLix.UpdateManager.instan.RemoteUrl = this.currdownloadCacheURL;
			}
			if (this.loaderPKG.pkgCURL != null)
			{
				this.loaderPKG.pkgCURL.url = this.currdownloadCacheURL;
			}
			this.loaderPKG.Reset();
			return true;
		}
		this.loaderPKG = new SandyLoadPKGManager();
		// Listeners are registered once per loader instance, so a reused loader keeps calling the
		// same handlers.
		this.loaderPKG.removeAllEventListener();
		this.loaderPKG.addEventListener(SandyEventEnum.onProgressEvent, new SandyEvent.EventCallback(this.qonLoaderProgress), string.Empty);
		this.loaderPKG.addEventListener(SandyEventEnum.onCompleteEvent, new SandyEvent.EventCallback(this.qonAllComplete), string.Empty);
		this.loaderPKG.addEventListener(SandyEventEnum.onErrorEvent, new SandyEvent.EventCallback(this.qonLoadError2), string.Empty);
		this.loaderPKG.addEventListener(SandyEventEnum.onCheckCrcProgressEvent, new SandyEvent.EventCallback(this.qonCrcLoaderProgress), string.Empty);
		this.loaderPKG.addEventListener(SandyEventEnum.startCrcCheckEvent, new SandyEvent.EventCallback(this.onStartCheckCrc), string.Empty);
		this.loaderPKG.addEventListener(SandyEventEnum.OnDownloadCompleteEvent, new SandyEvent.EventCallback(this.qonDownloadComplete), string.Empty);
		// The local path depends on currdownloadName, so the file name must be chosen before this
		// point.
		Services.clientUpdatePackURL = this.getLocalPath();
		this.downNewRes_data = SandyUITools.createDeleteData();
		this.downNewRes_data.url = this.currdownloadCacheURL;
		RalreLinMonoBehaviour.trace(new object[]
		{
			"downNewRes",
			this.__downNewRes_total,
			this.downNewRes_data.url
		});
		this.downNewRes_data.clientURL = Services.clientUpdatePackURL;
		this.downNewRes_data.crc = this.get_pkgCrc();
		this.downNewRes_data.checkURLBool = false;
		this.downNewRes_data.isEXP = true;
		GameReport.gameReportDataByDefault("81", string.Empty);
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_start_load);
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, ElviLix.GameCustomBehaviourContants.beh_downPKG, this.currdownloadCacheURL, string.Empty, string.Empty);
		SDKEventManager.AppflyerTrackSelfDefine("update_exp_start");
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5._downNewRes3", string.Empty, string.Empty);
		// Clears the per-minute reporting counters, so the first qualifying progress event of this
		// attempt reports at once.
		this.resetPkgDown();
		this.__downNewRes_total++;
		this.loaderPKG.load(this.downNewRes_data);
		return true;
	}
	private void onStartCheckCrc(SandyEvent evt)
	{
		this.loading.setLabelText(SandyLang.s203, false, string.Empty);
	}
	private void resetPkgDown()
	{
		this.nLastPatchReportTime = 0f;
		this.pkgDownSize = 0;
		this.pkgSizeDelta = 0;
	}
	/// <summary>
	/// Reads evt.data as an int value that some locales show with a k/s suffix, data3 as a 0..1
	/// fraction and data6 as remaining seconds or null. Events with a negative data value are
	/// ignored.
	/// </summary>
	private void qonLoaderProgress(SandyEvent evt)
	{
		int num = (int)evt.data;
		string text = (int)((float)evt.data3 * 100f) + "%";
		string text2 = string.Empty;
		if (evt.data6 != null)
		{
			long num2 = (long)evt.data6;
			int num3 = System.Convert.ToInt32(num2);
			// Formats the remaining time. For example, 4000 shows only s703+s700; 125 gives 2
			// minutes and 5 seconds; 45 gives 45 seconds. Exactly 3600 takes the minutes branch
			// and shows 60 and 0.
			if (num3 > 3600)
			{
				text2 = SandyLang.s703 + SandyLang.s700;
			}
			else if (num3 >= 60)
			{
				int num4 = num3 / 60;
				int num5 = num3 - num4 * 60;
				text2 = string.Concat(new object[]
				{
					SandyLang.s703,
					num4,
					SandyLang.s701,
					num5,
					SandyLang.s702
				});
			}
			else
			{
				text2 = SandyLang.s703 + num3 + SandyLang.s702;
			}
		}
		if (num >= 0)
		{
			try
			{
				// The label format depends on the build. For ja_jp the label changes only when a
				// remaining time is known, and at most once per progressFreshTime. The first event
				// always passes because preFreshTime starts at 0.
				if (SandyVer.code_name == "APCG_ja_jp")
				{
					float num6 = SandyTimeUtils.getRealTime() - this.preFreshTime;
					if (!string.IsNullOrEmpty(text2))
					{
						if (this.preFreshTime == 0f || num6 > this.progressFreshTime)
						{
							this.loading.setLabelText(SandyLang.s7 + "...   " + text2, false, text);
							this.preFreshTime = SandyTimeUtils.getRealTime();
						}
					}
				}
				else if (SandyVer.code_name == "APCG_kr_kr" || SandyVer.code_name == "APCG_vn_vn" || SandyVer.code_name == "APCG_th_th")
				{
					this.loading.setLabelText(string.Concat(new object[]
					{
						SandyLang.s7,
						"...(",
						this.currdownloadName,
						")  / ",
						text,
						" / ",
						num,
						"k/s"
					}), false, string.Empty);
				}
				else if (num <= 0)
				{
					this.loading.setLabelText(SandyLang.s7 + "...(" + this.currdownloadName + ")  " + text, false, string.Empty);
				}
				else
				{
					this.loading.setLabelText(string.Concat(new string[]
					{
						SandyLang.s7,
						"...(",
						this.currdownloadName,
						")  / ",
						text,
						" / ",
						text2
					}), false, string.Empty);
				}
				// A positive value means data is flowing again, so any retry or full-disk popup
				// still open is closed.
				if (num > 0)
				{
					if (this.confirmWin_n5 > -1)
					{
						SandyPopupwinManager.Instance().closePopwinByPopId(this.confirmWin_n5);
						this.confirmWin_n5 = -1;
					}
					this.closeConfirmWin6();
				}
				float num7 = (float)evt.data3;
				this.loading.setBarValue(num7, false);
				SandyUIRoot.root.getUILoading().showPicRound();
				SandyUIRoot.root.getUILoading().playBGSound();
			}
			catch (System.Exception ex)
			{
				SandyDebug.Log(new object[]
				{
					"Loading1.qonLoaderProgress exception. ",
					ex.ToString()
				});
			}
			try
			{
				string text3 = (string)evt.data4;
				int num8 = (int)evt.data5;
				int num9 = (int)evt.data7;
				int num10 = (int)evt.data8;
				float realTime = SandyTimeUtils.getRealTime();
				// Reports at most once every 60 s, and only with positive data5 and data7.
				// pkgSizeDelta sums data8 between reports and is divided by a fixed 60. For
				// example, 3000 gives 50 and a report string such as "50:42:data7:data5".
				if (realTime - this.nLastPatchReportTime >= 60f && num8 > 0 && num9 > 0)
				{
					this.pkgSizeDelta += num10;
					float num11 = System.Convert.ToSingle(this.pkgSizeDelta) / 60f;
					string text4 = string.Concat(new object[]
					{
						System.Math.Round((double)num11),
						":",
						UnityEngine.Mathf.FloorToInt((float)evt.data3 * 100f),
						":",
						num9,
						":",
						num8
					});
					this.nLastPatchReportTime = realTime;
					this.pkgDownSize = num9;
					SandyDebug.Log(new object[]
					{
						"strPatchId : ",
						text3,
						", nPatchSize : ",
						num8,
						", strSpeedInfo : ",
						text4
					});
					ElviLix.CollectionManager.OnPatchDownloadProgress(text3, num8, text4);
					GameReport.gameReportDataByDefault("82", evt.data2.ToString());
					SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_load_progress);
					SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.qonLoaderProgress", string.Empty, text4);
					this.pkgSizeDelta = 0;
				}
				else if (num10 > 0)
				{
					this.pkgSizeDelta += num10;
				}
			}
			catch (System.Exception ex2)
			{
				SandyDebug.Log(new object[]
				{
					"Loading5.qonLoaderProgress exception. ",
					ex2.ToString()
				});
			}
			this.progressUploadSetp = 0;
		}
	}
	/// <summary>
	/// Builds the detail "data2|data3|loader error" for reports, then chooses a path. Full disk
	/// opens the quit popup. Code 13 retries silently up to twice per process. Anything else opens
	/// the retry popup, and a CRC failure is also reported.
	/// </summary>
	private void qonLoadError2(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.qonLoadError2", string.Empty, string.Empty);
		if (evt != null && this.loaderPKG != null)
		{
			RalreLinMonoBehaviour.trace(new object[]
			{
				"Loading5,qonLoadError2",
				this.loaderPKG.getError()
			});
			string url = this.loaderPKG.url;
			string text = this.loaderPKG.getError();
			if (text == null)
			{
				text = string.Empty;
			}
			if (evt.data2 != null && evt.data3 != null)
			{
				text = evt.data2.ToString() + "|" + evt.data3.ToString() + "|" + text;
			}
			else if (evt.data3 != null)
			{
				text = evt.data3.ToString() + "|" + text;
			}
			SandyLuaIO.gameNetworkExceptionReport(ElviLix.NetBehaviourExceptionContants.net_patches_request, text, url);
			ElviLix.CollectionManager.OnPatchDownloadError(url, url, text);
		}
		// The loader is shut down before the quit popup so that it raises no further events.
		if ((int)evt.data3 == ErrorEnum.error_fullDisk_code)
		{
			GameReport.gameReportDataByDefault("83", string.Empty);
			SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_load_error);
			if (this.loaderPKG != null)
			{
				this.loaderPKG.shutDown();
			}
			this.showErrorCon1233();
			return;
		}
		if ((int)evt.data3 == 13)
		{
			RalreLinMonoBehaviour.trace(new object[]
			{
				"download pkg2 err2222333"
			});
			Loading5.error13_total++;
			if (Loading5.error13_total <= 2)
			{
				this.try_downNewRes(null);
				return;
			}
		}
		string error = this.loaderPKG.getError();
		if ((int)evt.data3 == ErrorEnum.error_crc_code)
		{
			ElviLix.CollectionManager.OnPatchCrcValidFail(error, true);
			GameReport.gameReportDataByDefault("85", string.Empty);
			SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_crc_error);
		}
		RalreLinMonoBehaviour.trace(new object[]
		{
			"download44 pkg err",
			this.__downNewRes_total,
			error
		});
		this.showErrorCon3(this.loaderPKG.url);
	}
	/// <summary>
	/// Used both by loader CRC events and by CheckCrc. data2 carries the percent text and data3 the
	/// fraction. UI exceptions are swallowed.
	/// </summary>
	private void qonCrcLoaderProgress(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.qonCrcLoaderProgress", string.Empty, string.Empty);
		if ((float)evt.data3 >= 0f)
		{
			try
			{
				this.loading.setLabelText(string.Concat(new object[]
				{
					SandyLang.s77,
					"(",
					this.currdownloadName,
					")  / ",
					evt.data2
				}), false, string.Empty);
				this.loading.setBarValue((float)evt.data3, false);
				SandyUIRoot.root.getUILoading().showPicRound();
				SandyUIRoot.root.getUILoading().playBGSound();
				if (this.confirmWin_n5 > -1)
				{
					SandyPopupwinManager.Instance().closePopwinByPopId(this.confirmWin_n5);
					this.confirmWin_n5 = -1;
				}
				this.closeConfirmWin6();
			}
			catch (System.Exception)
			{
			}
		}
	}
	/// <summary>
	/// Returns early while a retry popup is already open. The single-button popup calls
	/// try_downNewRes on OK.
	/// </summary>
	private void showErrorCon3(string url = "")
	{
		if (this.confirmWin_n5 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.showErrorCon3", string.Empty, string.Empty);
		SandyConfirmWinData sandyConfirmWinData = new SandyConfirmWinData();
		sandyConfirmWinData.okBtnClickCall = new SandyPopupwinData.ConfirmWinCallback(this.try_downNewRes);
		sandyConfirmWinData.info = SandyLang.s8;
		sandyConfirmWinData.okBtn_label = SandyLang.s2;
		sandyConfirmWinData.btnType = 1;
		this.openConfirm(sandyConfirmWinData);
		this.confirmWin_n5 = sandyConfirmWinData.popId;
		RalreLinMonoBehaviour.trace(new object[]
		{
			"Loading5.showErrorCon3 confirmWin_n5 : ",
			this.confirmWin_n5
		});
		SandyLuaIO.gameCustomBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, ElviLix.GameCustomBehaviourContants.beh_downPKG_error, url, string.Empty, string.Empty);
	}
	/// <summary>
	/// Does nothing once loadEndBool is set. Otherwise it switches the domain and clears both popup
	/// ids so that later failures can open new popups. It then restarts _downNewRes, which reuses
	/// the existing loader when there is one.
	/// </summary>
	private bool try_downNewRes(object obj = null)
	{
		if (this.loadEndBool)
		{
			return true;
		}
		ElviLix.CollectionManager.OnPatchDownloadRetry();
		Loading1.forceChangeDomain();
		if (SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.activeSelf)
		{
			SandyUIRoot.Instance().getUILoading().RefreshXianLuPanel();
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.try_downNewRes", string.Empty, string.Empty);
		this.confirmWin_n5 = -1;
		this.__downNewRes_total = 1;
		this.confirmWin_n6 = -1;
		this._downNewRes(string.Empty);
		return true;
	}
	/// <summary>
	/// Full-disk popup guarded by confirmWin_n6; its only button quits.
	/// </summary>
	private void showErrorCon1233()
	{
		if (this.confirmWin_n6 >= 0)
		{
			return;
		}
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.showErrorCon1233", string.Empty, string.Empty);
		SandyConfirmWinData sandyConfirmWinData = new SandyConfirmWinData();
		sandyConfirmWinData.okBtnClickCall = new SandyPopupwinData.ConfirmWinCallback(this.quitGame);
		sandyConfirmWinData.info = SandyLang.s9;
		sandyConfirmWinData.okBtn_label = SandyLang.s3;
		sandyConfirmWinData.btnType = 1;
		this.openConfirm(sandyConfirmWinData);
		this.confirmWin_n6 = sandyConfirmWinData.popId;
	}
	/// <summary>
	/// Deletes the whole exp folder, so the next launch downloads both packages again, then quits.
	/// </summary>
	private bool quitGame(object obj)
	{
		RalreLinMonoBehaviour.trace(new object[]
		{
			"Loading5.quitGame"
		});
		SandyIO.DeleteDir(SandyServices.cacheFold + "/exp", false);
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.quitGame", string.Empty, string.Empty);
		this.confirmWin_n5 = -1;
		this.confirmWin_n6 = -1;
		UnityEngine.Application.Quit();
		return true;
	}
	private void closeConfirmWin6()
	{
		if (this.confirmWin_n6 > -1)
		{
			SandyPopupwinManager.Instance().closePopwinByPopId(this.confirmWin_n6);
			this.confirmWin_n6 = -1;
		}
	}
	/// <summary>
	/// Sends the finish report with evt.data5 divided by 1024. The completion flow itself is
	/// handled by qonAllComplete.
	/// </summary>
	private void qonDownloadComplete(SandyEvent evt)
	{
		string url = this.currdownloadCacheURL;
		long num = (long)evt.data5;
		string url2 = this.currdownloadCacheURL;
		ElviLix.CollectionManager.OnPatchDownloadFinish(url, num / 1024L, url2);
		GameReport.gameReportDataByDefault("84", string.Empty);
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_load_complete);
	}
	private void qonAllComplete(SandyEvent evt)
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.qonAllComplete", string.Empty, string.Empty);
		long fileSize = SandyIO.getFileSize(Services.clientUpdatePackURL);
		// A file under 5 bytes counts as a failed download. loadEndBool stays false, so the retry
		// popup's OK still works.
		if (fileSize < 5L)
		{
			this.showErrorCon3("file down size not correct");
			return;
		}
		// Set before the branch below. For main.pkg, _downNewRes sets it back to false.
		this.loadEndBool = true;
		if (this.confirmWin_n5 > -1)
		{
			SandyPopupwinManager.Instance().closePopwinByPopId(this.confirmWin_n5);
			this.confirmWin_n5 = -1;
		}
		this.closeConfirmWin6();
		// The loader is nulled so that _downNewRes builds a new one whose clientURL and crc belong
		// to patch.pkg.
		if (this.currdownloadName == "main.pkg")
		{
			this.currdownloadName = "patch.pkg";
			if (this.loaderPKG != null)
			{
				this.loaderPKG.shutDown();
			}
			this.loaderPKG = null;
			this._downNewRes(null);
			return;
		}
		// After patch.pkg this runs the same finishing steps as endCheck2, plus the
		// install-success report.
		SDKEventManager.AppflyerTrackSelfDefine("update_exp_end");
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_crc_suc);
		this.OnPatchInstallSuccess();
		SandyCore.clientVersion.writeToCacheAfterUpdate4();
		this.parserAllPath();
		this.loading.ld1.loadPatches(true);
	}
	private void parserAllPath()
	{
		string text = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/main.pkg";
		UpdateVerControl.parserPath(text, false, false);
		text = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/patch.pkg";
		UpdateVerControl.parserPath(text, false, false);
	}
	/// <summary>
	/// When a package is missing, the first missing file is chosen and the download starts through
	/// endCheck1. When both exist, endCheck2 runs on a 0.1 s timer after this call returns.
	/// </summary>
	private void start_checkCrc()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.start_checkCrc", string.Empty, string.Empty);
		if (!this.get_existObbs())
		{
			string path = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/main.pkg";
			if (!System.IO.File.Exists(path))
			{
				this.currdownloadName = "main.pkg";
			}
			else
			{
				path = SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/patch.pkg";
				if (!System.IO.File.Exists(path))
				{
					this.currdownloadName = "patch.pkg";
				}
			}
			this.endCheck1();
			return;
		}
		if (!this.loadEndBool)
		{
			this.loading.setBarValue(0.1f, false);
		}
		this.loading.setLabelText(SandyLang.s204, true, string.Empty);
		GameReport.gameReportDataByDefault("86", string.Empty);
		SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_crc_suc);
		this.setTimeout(new TimerData.setFunction(this.later_endCheck2), 0.1f, "Loading5");
	}
	private void later_endCheck2(params object[] args)
	{
		this.endCheck2();
	}
	private string getLocalPath()
	{
		return SandyServices.cacheFold + "/exp/" + SandyCore.packclientVersion.APPVERSION + "/" + this.currdownloadName;
	}
	/// <summary>
	/// Coroutine that computes the MD5 of a file in 5 MiB chunks, reports progress rounded to two
	/// decimals and yields every fifth chunk. For example, a 12 MiB file reports 0.42, 0.83 and 1.0
	/// with no yield. If the file is missing, it ends without calling endCheck1 or endCheck2.
	/// </summary>
	private System.Collections.IEnumerator CheckCrc(string patch)
	{
		SandyDebug.Log(new object[]
		{
			"XCurlDownloade CheckCrc start"
		});
		if (System.IO.File.Exists(patch))
		{
			System.IO.Stream inputStream = System.IO.File.Open(patch, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
			System.Security.Cryptography.HashAlgorithm hashAlgorithm = new System.Security.Cryptography.MD5CryptoServiceProvider();
			int bufferSize = 5242880;
			byte[] buffer = new byte[bufferSize];
			byte[] output = new byte[bufferSize];
			int readLength = 0;
			int num = 0;
			long readLen = 0L;
			while ((readLength = inputStream.Read(buffer, 0, buffer.Length)) > 0)
			{
				hashAlgorithm.TransformBlock(buffer, 0, readLength, output, 0);
				readLen += (long)readLength;
				if (this.crcPropressEvt == null)
				{
					this.crcPropressEvt = new SandyEvent(SandyEventEnum.onCheckCrcProgressEvent, null, null);
				}
				double num2 = System.Math.Round(System.Convert.ToDouble(readLen) / System.Convert.ToDouble(inputStream.Length), 2);
				this.crcPropressEvt.data2 = (int)(num2 * 100.0) + "%";
				this.crcPropressEvt.data3 = System.Convert.ToSingle(num2);
				this.qonCrcLoaderProgress(this.crcPropressEvt);
				num++;
				if (num % 5 == 0)
				{
					yield return null;
				}
			}
			hashAlgorithm.TransformFinalBlock(buffer, 0, 0);
			// BitConverter gives uppercase hex pairs joined by dashes. Once the dashes are
			// removed, the string is compared case-sensitively with get_pkgCrc, which depends on
			// currdownloadName.
			string md = System.BitConverter.ToString(hashAlgorithm.Hash);
			hashAlgorithm.Clear();
			inputStream.Close();
			md = md.Replace("-", string.Empty);
			SandyDebug.Log(new object[]
			{
				"XCurlDownloade CheckCrc end"
			});
			this.crcInMease = md;
			// A mismatch deletes the file and downloads it again through endCheck1. A match
			// finishes through endCheck2.
			if (this.crcInMease != this.get_pkgCrc())
			{
				GameReport.gameReportDataByDefault("85", string.Empty);
				SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_crc_error);
				RalreLinMonoBehaviour.trace(new object[]
				{
					"5>>loading4>>",
					patch,
					this.crcInMease,
					this.get_pkgCrc()
				});
				SandyIO.DeleteFile(patch);
				this.endCheck1();
			}
			else
			{
				GameReport.gameReportDataByDefault("86", string.Empty);
				SandyLuaIO.gameStartReport(ElviLix.StartupContants.expPkg_crc_suc);
				this.endCheck2();
			}
		}
	}
	/// <summary>
	/// Stops and drops any running task before the download chain starts.
	/// </summary>
	private void endCheck1()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.endCheck1", string.Empty, string.Empty);
		if (this.task != null)
		{
			this.task.Stop();
		}
		this.task = null;
		this.downNewRes();
	}
	/// <summary>
	/// Setting loadEndBool makes later try_downNewRes calls return at once. The method then writes
	/// the version cache, parses both packages and loads patches.
	/// </summary>
	private void endCheck2()
	{
		this.loadEndBool = true;
		if (this.task != null)
		{
			this.task.Stop();
		}
		this.task = null;
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.endCheck2", string.Empty, string.Empty);
		SandyCore.clientVersion.writeToCacheAfterUpdate4();
		this.parserAllPath();
		this.loading.ld1.loadPatches(true);
	}
	private void OnPatchInstallSuccess()
	{
		ElviLix.CollectionManager.OnPatchInstallSuccess();
	}
	/// <summary>
	/// Restarts only when a loader exists and the line button is visible; _downNewRes makes that
	/// button visible. Before any download starts, the switch is only reported.
	/// </summary>
	public void changeDomain()
	{
		SandyLuaIO.gameFullBehaviourReport(ElviLix.GameCustomBehaviourEventContants.behEvt_enterGame, "Loading5.changeDomain", string.Empty, string.Empty);
		ElviLix.CollectionManager.OnPatchDownloadSwitchLine();
		if (this.loaderPKG != null && SandyUIRoot.Instance().getUILoading().m_btnXianLu.gameObject.activeSelf)
		{
			this._downNewRes(null);
		}
	}
}
