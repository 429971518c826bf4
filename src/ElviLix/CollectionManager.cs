namespace ElviLix
{
	/// <summary>
	/// Holds one instance of each telemetry collection, turns them on and off from the client
	/// config, and turns the patch loaders' progress calls into PatchCollection reports.
	/// Startup, patch and exception reports are on until the config says otherwise; the
	/// behaviour reports are off until report_fullcollect turns them on.
	/// </summary>
	public static class CollectionManager
	{
		private static PatchCollection patchCollection = new PatchCollection(true);

		public static StartupCollection StartupCollection { get; } = new StartupCollection(true);

		public static ExceptionCollection ExceptionCollection { get; } = new ExceptionCollection(true);

		public static CollectPageCollection PageCollection { get; } = new CollectPageCollection(true);

		public static GameBehaviourFullCollection GameBehaviourFullCollection { get; } = new GameBehaviourFullCollection(false);

		public static GameBehaviourCustomCollection GameBehaviourCustomCollection { get; } = new GameBehaviourCustomCollection(false);

		public static GameBehaviourExceptionCollection GameBehaviourExceptionCollection { get; } = new GameBehaviourExceptionCollection(false);

		/// <summary>"1" for a mainland build, "0" for an international one (PackConfig).</summary>
		public static string GetIsMainLand()
		{
			PackConfig config = PackConfig.GetInstance();
			return (config != null && !config.is_International) ? "1" : "0";
		}

		/// <summary>When the SDK sent its first report, as the SDK keeps it.</summary>
		public static string GetFirstReportTime()
		{
			return SDKProxyManager.Get("FirstReportTime");
		}

		/// <summary>Startup reports are under way when the config arrives, so the new switch
		/// applies at once only when isImmediateEffect is set; otherwise from the next launch.</summary>
		public static void SetStartupCollectionSwitch(bool isOpen, bool isImmediateEffect)
		{
			StartupCollection.SetSwitch(isOpen, isImmediateEffect);
		}

		public static void SetPatchCollectionSwitch(bool isOpen)
		{
			patchCollection.SetSwitch(isOpen, true);
		}

		public static void SetExceptionCollectionSwitch(bool isOpen)
		{
			ExceptionCollection.SetSwitch(isOpen, true);
		}

		public static void SetPageEventSwitch(bool isOpen)
		{
			PageCollection.SetSwitch(isOpen, true);
		}

		/// <summary>The one behaviour switch of the config covers every behaviour report.</summary>
		public static void SetFullCollectionSwitch(bool isOpen)
		{
			GameBehaviourFullCollection.SetSwitch(isOpen, true);
			GameBehaviourCustomCollection.SetSwitch(isOpen, true);
			GameBehaviourExceptionCollection.SetSwitch(isOpen, true);
		}

		/// <summary>eventType is PatchCollectionContants.type_event_patch or type_event_wholepackage.</summary>
		public static void OnPatchDownloadStart(string patchId, string url, int eventType)
		{
			patchCollection.EventType = eventType;
			patchCollection.PatchId = patchId;
			patchCollection.PatchUrl = url;
			patchCollection.ErrorCode = 0;
			patchCollection.ErrorInfo = string.Empty;
			patchCollection.Report(PatchCollectionContants.patch_download_start);
		}

		public static void OnPatchDownloadFromBreakPoint(string patchId, long startBytes)
		{
			patchCollection.PatchId = patchId;
			patchCollection.ExtraParam = startBytes.ToString();
			patchCollection.Report(PatchCollectionContants.patch_breakpoint_start);
		}

		/// <summary>speedInfo is "speed:percent:speedBytes:patchSize" as the loaders build it.</summary>
		public static void OnPatchDownloadProgress(string patchId, int patchSize, string speedInfo)
		{
			patchCollection.PatchId = patchId;
			patchCollection.PatchSize = patchSize;
			patchCollection.ExtraParam = speedInfo;
			patchCollection.Report(PatchCollectionContants.patch_download_speed);
		}

		public static void OnPatchDownloadError(string patchId, string url, string errorInfo)
		{
			patchCollection.PatchId = patchId;
			patchCollection.PatchUrl = url;
			patchCollection.ErrorInfo = errorInfo;
			patchCollection.Report(PatchCollectionContants.patch_download_failed);
		}

		/// <summary>sizeKb goes out as extraParams of the finish report.</summary>
		public static void OnPatchDownloadFinish(string patchId, long sizeKb, string url)
		{
			patchCollection.PatchId = patchId;
			patchCollection.PatchSize = sizeKb;
			patchCollection.PatchUrl = url;
			patchCollection.Report(PatchCollectionContants.patch_download_finsh);
		}

		public static void OnPatchCrcValidSucc(string url)
		{
			patchCollection.PatchUrl = url;
			patchCollection.ErrorCode = 0;
			patchCollection.ErrorInfo = string.Empty;
			patchCollection.Report(PatchCollectionContants.patch_crc_check);
		}

		/// <summary>isCrcError is set when the checksum itself failed; otherwise errorInfo is the
		/// loader's error and the code stays 0.</summary>
		public static void OnPatchCrcValidFail(string errorInfo, bool isCrcError)
		{
			patchCollection.ErrorCode = isCrcError ? ErrorEnum.error_crc_code : 0;
			patchCollection.ErrorInfo = errorInfo;
			patchCollection.Report(PatchCollectionContants.patch_crc_valid_fail);
		}

		public static void OnPatchDownloadRetry()
		{
			patchCollection.Report(PatchCollectionContants.patch_download_retry);
		}

		public static void OnPatchDownloadSwitchLine()
		{
			patchCollection.Report(PatchCollectionContants.patch_line_switch);
		}

		public static void OnPatchInstallSuccess()
		{
			patchCollection.ErrorCode = 0;
			patchCollection.ErrorInfo = string.Empty;
			patchCollection.Report(PatchCollectionContants.patch_install_success);
		}
	}
}
