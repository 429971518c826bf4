/*
 * Builds analytics reports and hands each one to SDKProxyManager.Send as a JsonObject holding an
 * event name and a string dictionary. Most reporters read their on/off switch from PlayerPrefs
 * when constructed, under the key their GetPrefKey override returns. Callers set values through
 * write-only properties and then call Report, which sends them only while the switch is on.
 * Several reporters reset their fields after sending, so the next report starts empty. The page
 * reporter queues reports while switched off and sends them once switched on. The Gam reporter
 * stores the highest single-shot status it has sent, so a status is not sent again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ElviLix
{
	/// <summary>
	/// Int step ids whose values rise in the order their names describe, from the terms dialog to
	/// entering the game, with gaps between most of them; their type fits
	/// StartupCollection.Report(int eventId), which sends the value as the eventId string.
	/// </summary>
	internal class StartupContants
	{
		public static readonly int before_show_term = 1;

		public static readonly int after_refuse_term = 2;

		public static readonly int after_agree_term = 5;

		public static readonly int before_load_app_conf = 10;

		public static readonly int after_load_app_conf = 20;

		public static readonly int start_unzip_lua = 30;

		public static readonly int request_client_conf_json = 40;

		public static readonly int load_fail_client_conf_json = 50;

		public static readonly int load_succ_client_conf_json = 60;

		public static readonly int parse_succ_client_conf_json = 70;

		public static readonly int sdk_init = 75;

		public static readonly int sdk_init_fail = 76;

		public static readonly int sdk_init_succ = 77;

		public static readonly int check_app_is_need_update = 80;

		public static readonly int expPkg_start_load = 81;

		public static readonly int expPkg_load_progress = 82;

		public static readonly int expPkg_load_error = 83;

		public static readonly int expPkg_load_complete = 84;

		public static readonly int expPkg_crc_error = 85;

		public static readonly int expPkg_crc_suc = 86;

		public static readonly int show_fore_update_dialog = 90;

		public static readonly int before_request_patches_xml = 100;

		public static readonly int load_fail_patches_xml = 110;

		public static readonly int load_succ_patches_xml = 120;

		public static readonly int parse_succ_patches_xml = 130;

		public static readonly int show_hot_update_dialog = 140;

		public static readonly int start_download_patches = 150;

		public static readonly int download_fail_patches = 160;

		public static readonly int download_fail_patches_1 = 161;

		public static readonly int download_fail_patches_2 = 162;

		public static readonly int download_succ_patches = 170;

		public static readonly int start_load_lua_code = 171;

		public static readonly int load_fail_lua_code = 172;

		public static readonly int load_succ_lua_code = 173;

		public static readonly int start_parse_patches = 175;

		public static readonly int parse_succ_patches = 180;

		public static readonly int before_switch_login_ui = 220;

		public static readonly int enter_select_server_ui = 260;

		public static readonly int request_login_bulletin_conf = 270;

		public static readonly int load_fail_login_bulletin_conf = 280;

		public static readonly int load_succ_login_bulletin_conf = 290;

		public static readonly int parse_login_bulletin_conf = 300;

		public static readonly int show_login_bulletin = 310;

		public static readonly int call_sdk_login = 320;

		public static readonly int sdk_login_succ = 330;

		public static readonly int sdk_login_fail = 340;

		public static readonly int start_login_web_proxy = 350;

		public static readonly int login_web_proxy_fail = 360;

		public static readonly int login_web_proxy_succ = 370;

		public static readonly int before_switch_create_role_ui = 380;

		public static readonly int before_choose_job = 390;

		public static readonly int before_input_role_name = 400;

		public static readonly int ready_click_enter_game_btn = 410;

		public static readonly int create_role_succ = 420;

		public static readonly int create_role_fail = 430;

		public static readonly int enter_game = 500;
	}
	/// <summary>
	/// Two groups of values that share the same numbers: type_event_* values fit
	/// PatchCollection.EventType, and the patch_download_* and related codes fit Report's
	/// processState. patch_download_finsh is 3, the one state for which Report sends PatchSize
	/// instead of ExtraParam.
	/// </summary>
	internal class PatchCollectionContants
	{
		public static readonly int type_event_patch = 1;

		public static readonly int type_event_wholepackage = 2;

		public static readonly string patches_xml_type_id = "-1";

		public static readonly int patch_xml_parse_error = 100;

		public static readonly int patch_xm_request_error = 101;

		public static readonly int patch_download_start = 1;

		public static readonly int patch_download_speed = 2;

		public static readonly int patch_download_finsh = 3;

		public static readonly int patch_crc_check = 4;

		public static readonly int patch_install_success = 5;

		public static readonly int patch_breakpoint_start = 6;

		public static readonly int patch_line_switch = 7;

		public static readonly int patch_download_retry = 8;

		public static readonly int patch_download_failed = 9;

		public static readonly int patch_crc_valid_fail = 10;

		public static readonly int patch_apply_fail = 13;
	}
	internal class GamCollectionContants
	{
	}
	/// <summary>
	/// Two-digit string codes whose type fits GameBehaviourExceptionCollection.Report(string),
	/// which sends the value as the "type" field.
	/// </summary>
	internal class GameBehaviourExceptionContants
	{
		public static string type_exec_server = "01";

		public static string type_exec_active = "02";

		public static string type_exec_bugly = "80";

		public static string type_exec_intedace = "81";

		public static string type_exec_gameserver = "82";

		public static string type_exec_staticres = "83";
	}
	/// <summary>
	/// PlayerPrefs key names. The prefs_switch_report_* keys are the ones the GetPrefKey overrides
	/// return. prefs_gam_report_localid holds GamCollection's highest sent status, and
	/// prefs_switch_isfirstlaunch holds the app version that IsFirstLaunch last recorded.
	/// </summary>
	public class Collection
	{
		public static string prefs_gam_report_localid = "prefs_gam_report_localid";

		public static string prefs_switch_all_collection = "prefs_switch_all_collection";

		public static string prefs_switch_report_startup = "prefs_switch_report_startup";

		public static string prefs_switch_report_patch = "prefs_switch_report_patch";

		public static string prefs_switch_report_exception = "prefs_switch_report_exception";

		public static string prefs_switch_report_gam = "prefs_switch_report_gam";

		public static string prefs_switch_report_page = "prefs_switch_report_page";

		public static string prefs_switch_report_behaviour_step = "prefs_switch_report_behaviour_step";

		public static string prefs_switch_report_behaviour_full = "prefs_switch_report_behaviour_full";

		public static string prefs_switch_report_behaviour_exception = "prefs_switch_report_behaviour_exception";

		public static string prefs_switch_report_behaviour_customevent = "prefs_switch_report_behaviour_customevent";

		public static string prefs_switch_isfirstlaunch = "prefs_switch_isfirstlaunch";
	}
	public class NetBehaviourExceptionContants
	{
		public static int net_first_request = 1;

		public static int net_serverlist_request = 2;

		public static int net_patches_request = 3;

		public static int net_proxylogin_request = 4;

		public static int net_createRole_request = 5;

		public static int net_rolename_request = 6;

		public static int net_history_timeout = 7;

		public static int net_cdn_timeout = 8;

		public static int net_socket_timeout = 11;
	}
	public class GameCustomBehaviourContants
	{
		public static string beh_changeLine = "1";

		public static string beh_downPKG = "2";

		public static string beh_downPKG_error = "3";

		public static string beh_parserPKG_finish = "4";

		public static string beh_start_parserPKG_finish = "5";

		public static readonly string start_download_server_list = "10";

		public static readonly string download_succ_server_list = "11";

		public static readonly string download_fail_server_list = "12";
	}
	public class GameCustomBehaviourEventContants
	{
		public static int behEvt_enterGame = 1;

		public static int behEvt_downloadServerList = 10;
	}
	/// <summary>
	/// Page and button id strings shaped for CollectPageCollection.Report(pagesID, buttonID); while
	/// that reporter is off it caches the pair joined with '|', so these ids must not contain '|'.
	/// </summary>
	public class PageCollectContants
	{
		public static string page_init = "init_page";

		public static string page_login = "login_page";

		public static string page_lead = "lead_page";

		public static string page_feedback = "feedback_page";

		public static string btn_init = "btn_init";

		public static string btn_yes = "btnYes";

		public static string btn_no = "btnNo";

		public static string btn_use_coznditions = "btnUseCoznditions";

		public static string btn_privacy_right = "btnPrivacyRight";

		public static string btn_start = "startBtn";

		public static string btn_extend = "extendBtn";

		public static string btn_google = "googleBtn";

		public static string btn_xf = "btnXF";

		public static string btn_create_success = "createSuccess";

		public static string btn_create_fail = "createFail";

		public static string btn_google_success = "googleSuccess";

		public static string btn_google_fail = "googleFail";

		public static string btn_open_lead_popwin = "openLeadPopwin";

		public static string btn_close_lead_popwin = "closeLeadPopwin";

		public static string btn_lead_success = "leadSuccess";

		public static string btn_lead_fail = "leadFail";

		public static string btn_mail_error = "mailError";

		public static string btn_mail_bug = "mailBug";

		public static string btn_mail_propose = "mailPropose";

		public static string btn_mail_other = "mailOther";

		public static string btn_app_repair = "appRepair";

		public static string btn_net_check = "netCheck";

		public static string btn_close_repair_popwin = "closeRepairPopwin";

		public static string btn_login_success = "loginSuccess";

		public static string btn_login_fail = "loginFail";
	}
	/// <summary>
	/// Shared switch storage and sending for all reporters; subclasses supply only their
	/// PlayerPrefs key and their payload.
	/// </summary>
	public abstract class BaseCollection
	{
		/// <summary>
		/// Live gate that every subclass Report checks before building a payload; most constructors
		/// load it from PlayerPrefs through GetSwitchConf.
		/// </summary>
		protected bool bSwitch;

		/// <summary>
		/// Cached result of IsFirstLaunch for this instance: 0 means not yet checked, 1 means first
		/// launch and 2 means not the first launch.
		/// </summary>
		private int sLaunchStatus;

		protected abstract string GetPrefKey();

		/// <summary>
		/// Always persists the choice as 1 or 0, but changes the live flag only when
		/// isImmediateEffect is true. For example, SetSwitch(false, false) keeps this instance
		/// reporting, while a reporter constructed later reads 0 and starts off.
		/// </summary>
		public virtual void SetSwitch(bool isOpen, bool isImmediateEffect)
		{
			if (isImmediateEffect)
			{
				this.bSwitch = isOpen;
			}
			PlayerPrefs.SetInt(this.GetPrefKey(), (!isOpen) ? 0 : 1);
		}

		/// <summary>
		/// Returns the default when the key is absent; otherwise a stored 0 means off and any other
		/// int means on.
		/// </summary>
		protected bool GetSwitchConf(bool defultValue)
		{
			string prefKey = this.GetPrefKey();
			bool result;
			if (!PlayerPrefs.HasKey(prefKey))
			{
				result = defultValue;
			}
			else
			{
				int value = PlayerPrefs.GetInt(prefKey);
				bool flag;
				if (value == 0)
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
				result = flag;
			}
			return result;
		}

		/// <summary>
		/// Compares the stored version string with Application.version. On a mismatch or a missing
		/// key, it writes the current version and caches status 1, so later calls on this instance
		/// still return true even though the stored version now matches. A new instance on the next
		/// run with the same version gets false; after a version change it gets true once more.
		/// </summary>
		protected bool IsFirstLaunch()
		{
			bool result;
			if (this.sLaunchStatus == 0)
			{
				if (PlayerPrefs.HasKey(Collection.prefs_switch_isfirstlaunch) && PlayerPrefs.GetString(Collection.prefs_switch_isfirstlaunch, string.Empty) == Application.version)
				{
					this.sLaunchStatus = 2;
					result = false;
				}
				else
				{
					this.sLaunchStatus = 1;
					PlayerPrefs.SetString(Collection.prefs_switch_isfirstlaunch, Application.version);
					result = true;
				}
			}
			else if (this.sLaunchStatus == 1)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Fills the caller's dictionary in place, so every behaviour payload carries the same
		/// keys. Any standard key the caller has not set becomes an empty string; a key the caller
		/// already set keeps its value, even if that value is null. eventType and isMainLand are
		/// always overwritten, so a caller cannot supply its own values for them.
		/// </summary>
		protected void SendGameBehaviourEvent(string eventType, Dictionary<string, string> data)
		{
			data["eventType"] = eventType;
			if (!data.ContainsKey("type"))
			{
				data["type"] = string.Empty;
			}
			if (!data.ContainsKey("moduleId"))
			{
				data["moduleId"] = string.Empty;
			}
			if (!data.ContainsKey("pageId"))
			{
				data["pageId"] = string.Empty;
			}
			if (!data.ContainsKey("buttonId"))
			{
				data["buttonId"] = string.Empty;
			}
			if (!data.ContainsKey("errorCode"))
			{
				data["errorCode"] = string.Empty;
			}
			if (!data.ContainsKey("errorInfo"))
			{
				data["errorInfo"] = string.Empty;
			}
			if (!data.ContainsKey("url"))
			{
				data["url"] = string.Empty;
			}
			if (!data.ContainsKey("extraParams"))
			{
				data["extraParams"] = string.Empty;
			}
			data["isMainLand"] = CollectionManager.GetIsMainLand();
			this.Send("collectGameBehaviour", data);
		}

		/// <summary>
		/// Every reporter sends through this method: it wraps the name and dictionary as
		/// {eventName, eventData} and forwards the object to the SDK proxy.
		/// </summary>
		protected void Send(string eventName, Dictionary<string, string> data)
		{
			JsonObject jsonObject = new JsonObject();
			jsonObject["eventName"] = eventName;
			jsonObject["eventData"] = data;
			SDKProxyManager.Send(jsonObject);
		}
	}
	/// <summary>
	/// Reports patch and whole-package download progress as collectGameDownload events, with one
	/// Report call for each processState.
	/// </summary>
	public class PatchCollection : BaseCollection
	{
		private int s_event_type;

		private int s_errorcode;

		private string s_patch_id = string.Empty;

		private string s_errorinfo = string.Empty;

		private string s_url = string.Empty;

		private string s_extra_param = string.Empty;

		/// <summary>
		/// Sent only for processState 3; for other states it is ignored.
		/// </summary>
		public long PatchSize
		{
			get;
			set;
		}

		public int EventType
		{
			set
			{
				this.s_event_type = value;
			}
		}

		public int ErrorCode
		{
			set
			{
				this.s_errorcode = value;
			}
		}

		public string ErrorInfo
		{
			set
			{
				this.s_errorinfo = value;
			}
		}

		public string PatchId
		{
			set
			{
				this.s_patch_id = value;
			}
		}

		public string PatchUrl
		{
			set
			{
				this.s_url = value;
			}
		}

		public string ExtraParam
		{
			set
			{
				this.s_extra_param = value;
			}
		}

		public PatchCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		/// <summary>
		/// Builds the payload from whatever the setters left in the fields. For processState 3 with
		/// PatchSize 1048576, extraParams is "1048576"; for any other state it is ExtraParam. Only
		/// the extra parameter is cleared after sending, so eventType, patchId, errorCode,
		/// errorInfo and url carry over into later reports until they are set again. While the
		/// switch is off, nothing is sent and nothing is cleared.
		/// </summary>
		public void Report(int processState)
		{
			if (this.bSwitch)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["eventType"] = this.s_event_type.ToString();
				dictionary["processState"] = processState.ToString();
				dictionary["patchId"] = this.s_patch_id;
				dictionary["errorInfo"] = this.s_errorinfo;
				dictionary["url"] = this.s_url;
				if (processState == 3)
				{
					dictionary["extraParams"] = this.PatchSize.ToString();
				}
				else
				{
					dictionary["extraParams"] = this.s_extra_param;
				}
				dictionary["errorCode"] = this.s_errorcode.ToString();
				dictionary["isMainLand"] = CollectionManager.GetIsMainLand();
				this.Send("collectGameDownload", dictionary);
				// Clears the extra parameter so it does not leak into the next state's report;
				// PatchSize is not cleared.
				this.s_extra_param = string.Empty;
			}
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_patch;
		}
	}
	/// <summary>
	/// Reports page and button clicks as doPageEvent events, and holds them in a cache while
	/// switched off.
	/// </summary>
	public class CollectPageCollection : BaseCollection
	{
		private List<string> cache_page_a = new List<string>();

		/// <summary>
		/// Ignores both defultValue and the stored pref, so the reporter always starts on; the
		/// cache fills only after a SetSwitch(false, true) call.
		/// </summary>
		public CollectPageCollection(bool defultValue)
		{
			this.bSwitch = true;
		}

		/// <summary>
		/// Runs the base switch update first, so the flush sees the new state. When the switch is
		/// on, it replays the cached pairs in their original order. Because bSwitch is already
		/// true, each replayed Report sends rather than caching again. For example,
		/// "login_page|btnYes" splits back into "login_page" and "btnYes". The cache is emptied
		/// only after the loop.
		/// </summary>
		public override void SetSwitch(bool isOpen, bool isImmediateEffect)
		{
			base.SetSwitch(isOpen, isImmediateEffect);
			if (this.bSwitch)
			{
				for (int i = 0; i < this.cache_page_a.Count; i++)
				{
					string[] array = this.cache_page_a[i].Split(new char[]
					{
						'|'
					});
					this.Report(array[0], array[1]);
				}
				this.cache_page_a.Clear();
			}
		}

		/// <summary>
		/// While off, it packs both ids into one '|'-joined string for SetSwitch to split later.
		/// While on, it sends the ids with a fixed modleID of "game".
		/// </summary>
		public void Report(string pagesID, string buttonID)
		{
			if (!this.bSwitch)
			{
				this.cache_page_a.Add(pagesID + "|" + buttonID);
			}
			else
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["modleID"] = "game";
				dictionary["pagesID"] = pagesID;
				dictionary["buttonID"] = buttonID;
				this.Send("doPageEvent", dictionary);
			}
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_page;
		}
	}
	/// <summary>
	/// Sends collectGameStart events keyed by a startup step id; url is always sent empty.
	/// </summary>
	public class StartupCollection : BaseCollection
	{
		private int s_errorcode;

		private string s_errorInfo = string.Empty;

		private string s_startUpType = string.Empty;

		private string s_extra_param = string.Empty;

		public int ErrorCode
		{
			set
			{
				this.s_errorcode = value;
			}
		}

		public string ErrorInfo
		{
			set
			{
				this.s_errorInfo = value;
			}
		}

		public string StartUpType
		{
			set
			{
				this.s_startUpType = value;
			}
		}

		public string ExtraParam
		{
			set
			{
				this.s_extra_param = value;
			}
		}

		public StartupCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		/// <summary>
		/// None of the fields are reset after sending, so an ErrorCode or ErrorInfo set for one
		/// step is repeated on every later step until it is set again.
		/// </summary>
		public void Report(int eventId)
		{
			if (this.bSwitch)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["eventId"] = eventId.ToString();
				dictionary["startUpType"] = this.s_startUpType;
				dictionary["errorInfo"] = this.s_errorInfo;
				dictionary["url"] = string.Empty;
				dictionary["extraParams"] = this.s_extra_param;
				dictionary["errorCode"] = this.s_errorcode.ToString();
				dictionary["isMainLand"] = CollectionManager.GetIsMainLand();
				this.Send("collectGameStart", dictionary);
			}
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_startup;
		}
	}
	/// <summary>
	/// Sends doNetworkError events, then clears all three fields, so each error must be set in full
	/// before its Report call.
	/// </summary>
	public class ExceptionCollection : BaseCollection
	{
		private int s_errorcode;

		private string s_errorinfo = string.Empty;

		private string s_errorurl = string.Empty;

		public int ErrorCode
		{
			set
			{
				this.s_errorcode = value;
			}
		}

		public string ErrorInfo
		{
			set
			{
				this.s_errorinfo = value;
			}
		}

		public string ErrorUrl
		{
			set
			{
				this.s_errorurl = value;
			}
		}

		public ExceptionCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		public void Report()
		{
			if (this.bSwitch)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["errorCode"] = this.s_errorcode.ToString();
				dictionary["errorInfo"] = this.s_errorinfo;
				dictionary["errorUrl"] = this.s_errorurl;
				this.Send("doNetworkError", dictionary);
				this.s_errorcode = 0;
				this.s_errorinfo = string.Empty;
				this.s_errorurl = string.Empty;
			}
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_exception;
		}
	}
	/// <summary>
	/// Sends reportEventToGam status events; a status can be marked single-shot so that it is sent
	/// only when it is higher than any single-shot status sent before.
	/// </summary>
	public class GamCollection : BaseCollection
	{
		/// <summary>
		/// In-memory copy of the highest single-shot status; 0 means it has not been loaded from
		/// PlayerPrefs yet.
		/// </summary>
		private int localId;

		public GamCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		/// <summary>
		/// Passes the host to the SDK proxy under the name "GamHost"; it does not depend on the
		/// switch.
		/// </summary>
		public void SetGamDomain(string gamDomain)
		{
			SDKProxyManager.Set("GamHost", gamDomain);
		}

		/// <summary>
		/// Logs every call, even while the switch is off. With isMutiReport true, the status is
		/// sent with no check. Otherwise the stored highest status is loaded on demand; Unity's
		/// GetInt returns 0 when the key is absent. For example, with 3 stored, Report(2, false)
		/// and Report(3, false) are dropped, while Report(5, false) stores 5 and sends. A
		/// multi-report never raises the stored value.
		/// </summary>
		public void Report(int status, bool isMutiReport)
		{
			Debug.Log(string.Concat(new object[]
			{
				"GamReport : status = ",
				status,
				";isMutiReport = ",
				isMutiReport
			}));
			if (this.bSwitch)
			{
				if (!isMutiReport)
				{
					if (this.localId == 0)
					{
						this.localId = PlayerPrefs.GetInt(Collection.prefs_gam_report_localid);
					}
					if (this.localId >= status)
					{
						return;
					}
					this.localId = status;
					// The value is persisted before sending, so a status counts as used across
					// restarts even if the send does not go through.
					PlayerPrefs.SetInt(Collection.prefs_gam_report_localid, status);
				}
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["status"] = status.ToString();
				dictionary["firstReportTime"] = CollectionManager.GetFirstReportTime();
				this.Send("reportEventToGam", dictionary);
			}
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_gam;
		}
	}
	/// <summary>
	/// Sends behaviour events with eventType "4"; the int id goes out as pageId.
	/// </summary>
	public class GameBehaviourStepCollection : BaseCollection
	{
		private int s_errorcode;

		/// <summary>
		/// This field has no initializer, so it is null until ExtraParam is set or the first Report
		/// resets it to an empty string; while null it is sent as is, because
		/// SendGameBehaviourEvent only fills keys that are missing.
		/// </summary>
		private string s_extra_param;

		public int ErrorCode
		{
			set
			{
				this.s_errorcode = value;
			}
		}

		public string ExtraParam
		{
			set
			{
				this.s_extra_param = value;
			}
		}

		public GameBehaviourStepCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_behaviour_step;
		}

		/// <summary>
		/// Clears the error code and extra parameter after sending, so each step's values must be
		/// set before its Report call.
		/// </summary>
		public void Report(int eventId)
		{
			if (this.bSwitch)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["pageId"] = eventId.ToString();
				dictionary["errorCode"] = this.s_errorcode.ToString();
				dictionary["extraParams"] = this.s_extra_param;
				this.SendGameBehaviourEvent("4", dictionary);
				this.s_errorcode = 0;
				this.s_extra_param = string.Empty;
			}
		}
	}
	/// <summary>
	/// Sends behaviour events with eventType "1", carrying the module, button and extra values, and
	/// clears all three after each send.
	/// </summary>
	public class GameBehaviourFullCollection : BaseCollection
	{
		private string s_module_id;

		private string s_button_id;

		private string s_extra_param;

		public string ModuleId
		{
			set
			{
				this.s_module_id = value;
			}
		}

		public string ButtonId
		{
			set
			{
				this.s_button_id = value;
			}
		}

		public string ExtraParam
		{
			set
			{
				this.s_extra_param = value;
			}
		}

		public GameBehaviourFullCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_behaviour_full;
		}

		public void Report(int eventId)
		{
			if (this.bSwitch)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["pageId"] = eventId.ToString();
				dictionary["moduleId"] = this.s_module_id;
				dictionary["buttonId"] = this.s_button_id;
				dictionary["extraParams"] = this.s_extra_param;
				this.SendGameBehaviourEvent("1", dictionary);
				this.s_module_id = string.Empty;
				this.s_button_id = string.Empty;
				this.s_extra_param = string.Empty;
			}
		}
	}
	/// <summary>
	/// Like the full behaviour reporter but with eventType "2", plus a "funnel" key that the shared
	/// fill step leaves untouched.
	/// </summary>
	public class GameBehaviourCustomCollection : BaseCollection
	{
		private string s_module_id;

		private string s_button_id;

		private string s_extra_param;

		public string ModuleId
		{
			set
			{
				this.s_module_id = value;
			}
		}

		public string ButtonId
		{
			set
			{
				this.s_button_id = value;
			}
		}

		public string ExtraParam
		{
			set
			{
				this.s_extra_param = value;
			}
		}

		public GameBehaviourCustomCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_behaviour_customevent;
		}

		public void Report(int eventId, string funmelId)
		{
			if (this.bSwitch)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["pageId"] = eventId.ToString();
				dictionary["funnel"] = funmelId;
				dictionary["moduleId"] = this.s_module_id;
				dictionary["buttonId"] = this.s_button_id;
				dictionary["extraParams"] = this.s_extra_param;
				this.SendGameBehaviourEvent("2", dictionary);
				this.s_module_id = string.Empty;
				this.s_button_id = string.Empty;
				this.s_extra_param = string.Empty;
			}
		}
	}
	/// <summary>
	/// Sends behaviour events with eventType "3", where the type argument, for example
	/// type_exec_server "01", becomes the "type" field. All four fields are cleared after each
	/// send.
	/// </summary>
	public class GameBehaviourExceptionCollection : BaseCollection
	{
		private int s_errorcode;

		private string s_url;

		private string s_errorinfo;

		private string s_extra_param;

		public int ErrorCode
		{
			set
			{
				this.s_errorcode = value;
			}
		}

		public string ErrorUrl
		{
			set
			{
				this.s_url = value;
			}
		}

		public string ErrorInfo
		{
			set
			{
				this.s_errorinfo = value;
			}
		}

		public string ExtraParam
		{
			set
			{
				this.s_extra_param = value;
			}
		}

		public GameBehaviourExceptionCollection(bool defultValue)
		{
			this.bSwitch = this.GetSwitchConf(defultValue);
		}

		protected override string GetPrefKey()
		{
			return Collection.prefs_switch_report_behaviour_exception;
		}

		public void Report(string exectionType)
		{
			if (this.bSwitch)
			{
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary["type"] = exectionType;
				dictionary["errorCode"] = this.s_errorcode.ToString();
				dictionary["url"] = this.s_url;
				dictionary["errorInfo"] = this.s_errorinfo;
				dictionary["extraParams"] = this.s_extra_param;
				this.SendGameBehaviourEvent("3", dictionary);
				this.s_errorcode = 0;
				this.s_url = string.Empty;
				this.s_errorinfo = string.Empty;
				this.s_extra_param = string.Empty;
			}
		}
	}
}
