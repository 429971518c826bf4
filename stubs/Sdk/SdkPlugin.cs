// Stand-in for the native SDK plug-in (the publisher's sign-in, billing, share, photo, voice-message,
// device and telemetry service) that ElviLix.SDKProxyManager calls. The real one is a native library
// over the publisher's services; this plain stand-in runs in the same process. It answers a request
// on a later frame the way the native side calls back: SendMessage("proxyToGame", json) to the
// callback GameObject ("sdk"). Init succeeds; login answers a local test account; pay answers unpaid;
// share succeeds; a photo pick answers the files named in the settings (none: cancelled); voice
// messages are recorded to the path asked for, kept in memory when uploaded, copied back when
// downloaded, and translated to the settings' text. Get answers device and channel values from the
// settings (defaults below, each overridable in <dataPath>/sdk.json), Set values are kept, and every
// request is kept in `requests`; telemetry requests are also printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace NativeSdk
{
    /// <summary>
    /// Send adds each request to requests, reads its eventName and eventData, prints telemetry
    /// events and passes the rest to a switch whose cases may call answer. answer wraps code, msg
    /// and obj in an eventName and eventData JSON string, queues it with the current frame number
    /// and, on its first call, creates a persistent SdkPump; the pump's Update runs Deliver, which
    /// sends only answers queued on earlier frames. Get checks values from Set or the handlers
    /// first, then free or total disk space in gigabytes, then settings, else returns empty.
    /// Initialize runs once, lazily from Get and Send, so sdk.json is merged before the first
    /// lookup.
    /// </summary>
    public static class SdkPlugin
    {
        const string OK = "100";
        const string ERROR = "101";
        const string CANCEL = "102";
        const string CallbackObject = "sdk";

        // Recorded voice is 8 kHz 16-bit mono silence: 16 bytes a millisecond.
        const int VoiceBytesPerMs = 16;

        static readonly HashSet<string> telemetry = new HashSet<string> {
            "collectGameStart", "collectGameDownload", "collectGameBehaviour", "doNetworkError",
            "doPageEvent", "reportEventToGam", "doGameCollectReportData" };

        public static readonly Dictionary<string, string> settings = new Dictionary<string, string> {
            { "ChannelCode", "standin" }, { "ChannelVersion", "1" }, { "ProjectId", "" },
            { "DeviceID", "standin-" + Environment.MachineName }, { "DeviceMac", "" }, { "AdCode", "" },
            { "SystemVersion", Environment.OSVersion.VersionString }, { "VersionName", Application.version },
            { "VersionCode", "1" }, { "DeviceModel", Environment.MachineName }, { "ArParams", "" },
            { "BuglyId", "" }, { "CrcValue", "" }, { "IsEmulator", "false" }, { "BatteryLevel", "100" },
            { "DeviceLanguage", CultureInfo.CurrentCulture.Name }, { "SdkParams", "" }, { "SDKUid", "standin-uid" },
            { "HasRequisiteSelfPermissions", "0" }, { "HasSelfPermissions", "0" }, { "ObbPath", "" },
            { "ObbPatchPath", "" }, { "RecRecordState", "" }, { "RecLastVideoDuration", "" },
            { "RecLastVideoFileSize", "" }, { "RecUploadProgress", "" }, { "OmCode", "" },
            { "AppCode", "standin" }, { "AppKey", "" }, { "ServerVersion", "" }, { "UserId", "test" },
            { "ChannelUid", "test" }, { "ChannelPPort", "" }, { "ServerId", "" }, { "LastServerId", "" },
            { "LastServerName", "" }, { "PhotoPath", "" }, { "VoiceText", "" } };

        public static readonly List<string> requests = new List<string>();

        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static readonly Dictionary<string, byte[]> voiceStore = new Dictionary<string, byte[]>();
        static readonly List<KeyValuePair<int, string>> answers = new List<KeyValuePair<int, string>>();
        static bool initialized;
        static SdkPump pump;
        static string recordPath;
        static float recordStart;

        public static void Initialize()
        {
            if (initialized)
                return;
            initialized = true;
            string file = Path.Combine(Application.dataPath, "sdk.json");
            if (File.Exists(file))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                        settings[p.Name] = p.Value.ToString();
            }
        }

        public static void Set(string key, string value)
        {
            values[key] = value;
        }

        public static string Get(string key, string arg)
        {
            Initialize();
            string value;
            if (values.TryGetValue(key, out value))
                return value;
            if (key == "SDAvailableSize" || key == "SDTotalSize")
            {
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Application.persistentDataPath)));
                long bytes = key == "SDTotalSize" ? drive.TotalSize : drive.AvailableFreeSpace;
                return (bytes / 1073741824.0).ToString("0.00", CultureInfo.InvariantCulture);
            }
            return settings.TryGetValue(key, out value) ? value : string.Empty;
        }

        public static void Send(string json)
        {
            Initialize();
            requests.Add(json);
            string name;
            JsonElement data;
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                name = doc.RootElement.GetProperty("eventName").GetString();
                data = doc.RootElement.GetProperty("eventData").Clone();
            }
            if (telemetry.Contains(name))
            {
                if (!values.ContainsKey("FirstReportTime"))
                    values["FirstReportTime"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
                Debug.Log("[sdk report] " + json);
                return;
            }
            switch (name)
            {
                case "doInit":
                    answer("SDK_INIT", OK, "init success", new Dictionary<string, object> { { "omCode", settings["OmCode"] } });
                    break;
                case "doLogin":
                    answer("SDK_LOGIN", OK, "login success", account());
                    break;
                case "doLogout":
                    answer("SDK_LOGOUT", OK, "logout", null);
                    break;
                case "doExit":
                    answer("SDK_EXIT", OK, "exit", null);
                    break;
                case "doPay":
                    answer("SDK_PAY", ERROR, "unpaid", null);
                    break;
                case "doShare":
                case "twitterShare":
                    answer("SDK_SHARE", OK, "shared", null);
                    break;
                case "faceBookShare":
                    answer("SDK_FB_SHARE_EVENT", OK, "shared", null);
                    break;
                case "doPickPhoto":
                case "doPickPhotoWithCrop":
                    answerPhotos("SDK_PICK_IMAGE", 1);
                    break;
                case "doMultiPickerPhoto":
                    int max;
                    answerPhotos("SDK_MULTI_PICK_IMAGE", int.TryParse(text(data, "maxCount"), out max) ? max : 1);
                    break;
                case "saveGameInfo":
                    values["GameInfo"] = text(data, "info");
                    break;
                case "doVoiceRecordStart":
                    recordPath = text(data, "path");
                    recordStart = Time.time;
                    break;
                case "doVoiceRecordStop":
                    stopRecording();
                    break;
                case "doVoiceUpload":
                    uploadVoice(text(data, "uploadUrl"), text(data, "serviceSavePath"));
                    break;
                case "doVoiceDownload":
                    downloadVoice(text(data, "path"), text(data, "downloadUrl"));
                    break;
                case "doVoicePlay":
                    string playPath = text(data, "path");
                    answer("SDK_VOICE_PLAY", File.Exists(playPath) ? OK : ERROR, "play end",
                        new Dictionary<string, object> { { "path", playPath }, { "msg", "" } });
                    break;
                case "doVoiceTranslate":
                    answer("SDK_VOICE_TRANSLATE", OK, "translate", new Dictionary<string, object> {
                        { "result", settings["VoiceText"] }, { "key", text(data, "key") } });
                    break;
            }
        }

        static Dictionary<string, object> account()
        {
            return new Dictionary<string, object> {
                { "appCode", settings["AppCode"] }, { "appKey", settings["AppKey"] },
                { "channelCode", settings["ChannelCode"] }, { "serverVersion", settings["ServerVersion"] },
                { "adCode", settings["AdCode"] }, { "userId", settings["UserId"] },
                { "token", Guid.NewGuid().ToString("N") }, { "channelUid", settings["ChannelUid"] },
                { "channelPPort", settings["ChannelPPort"] }, { "uuid", settings["DeviceID"] },
                { "sdkToken", Guid.NewGuid().ToString("N") }, { "sdkUid", settings["SDKUid"] },
                { "serverId", settings["ServerId"] }, { "last_server_id", settings["LastServerId"] },
                { "last_server_name", settings["LastServerName"] } };
        }

        /// <summary>PhotoPath holds '|'-separated files; the first max of them are picked.</summary>
        static void answerPhotos(string eventName, int max)
        {
            string picked = string.Empty;
            string[] paths = settings["PhotoPath"].Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < paths.Length && i < max; i++)
                picked += paths[i] + "|";
            if (picked.Length == 0)
                answer(eventName, CANCEL, "cancel", null);
            else
                answer(eventName, OK, "picked", new Dictionary<string, object> { { "path", max == 1 ? picked.TrimEnd('|') : picked } });
        }

        static void stopRecording()
        {
            if (recordPath == null)
                return;
            float seconds = Time.time - recordStart;
            string error = string.Empty;
            try
            {
                File.WriteAllBytes(recordPath, new byte[(int)Math.Round(seconds * 1000) * VoiceBytesPerMs]);
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            answer("SDK_VOICE_RECORD", error.Length == 0 ? OK : ERROR, "record", new Dictionary<string, object> {
                { "localPath", recordPath }, { "times", ((int)Math.Ceiling(Math.Round(seconds, 3))).ToString() }, { "errmsg", error } });
            recordPath = null;
        }

        static void uploadVoice(string localPath, string key)
        {
            bool ok = File.Exists(localPath);
            if (ok)
                voiceStore[key] = File.ReadAllBytes(localPath);
            answer("SDK_VOICE_UPLOAD", ok ? OK : ERROR, "upload", new Dictionary<string, object> {
                { "downUrl", ok ? key : "" }, { "localPath", localPath }, { "key", key },
                { "errmsg", ok ? "" : "no file " + localPath } });
        }

        static void downloadVoice(string path, string url)
        {
            byte[] bytes;
            bool ok = voiceStore.TryGetValue(url, out bytes);
            if (ok)
                File.WriteAllBytes(path, bytes);
            answer("doVoiceRecordDownload", ok ? OK : ERROR, "download", new Dictionary<string, object> { { "localPath", path } });
        }

        static string text(JsonElement data, string key)
        {
            JsonElement value;
            if (data.ValueKind != JsonValueKind.Object || !data.TryGetProperty(key, out value))
                return string.Empty;
            return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
        }

        static void answer(string eventName, string code, string msg, Dictionary<string, object> obj)
        {
            var eventData = new Dictionary<string, object> { { "code", code }, { "msg", msg }, { "obj", obj } };
            string json = JsonSerializer.Serialize(new Dictionary<string, object> { { "eventName", eventName }, { "eventData", eventData } });
            answers.Add(new KeyValuePair<int, string>(Time.frameCount, json));
            if (pump == null)
            {
                GameObject go = new GameObject("SdkNative");
                UnityEngine.Object.DontDestroyOnLoad(go);
                pump = go.AddComponent<SdkPump>();
            }
        }

        /// <summary>Sends the answers queued on earlier frames.</summary>
        internal static void Deliver()
        {
            List<KeyValuePair<int, string>> due = answers.FindAll(a => a.Key < Time.frameCount);
            answers.RemoveAll(a => a.Key < Time.frameCount);
            foreach (KeyValuePair<int, string> a in due)
            {
                GameObject target = GameObject.Find(CallbackObject);
                if (target == null)
                    Debug.LogWarning("[sdk] no GameObject " + CallbackObject + " for " + a.Value);
                else
                    target.SendMessage("proxyToGame", a.Value);
            }
        }
    }

    /// <summary>Hands the native answers to the game once a frame, as Unity does with UnitySendMessage.</summary>
    public class SdkPump : MonoBehaviour
    {
        void Update()
        {
            SdkPlugin.Deliver();
        }
    }
}
