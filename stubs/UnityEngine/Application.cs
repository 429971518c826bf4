// Stand-in for UnityEngine's Application, RuntimePlatform, Screen, QualitySettings and PlayerPrefs (Unity is not part of this project).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the engine's platform, path, screen and preference values as plain static state.
    /// SetPaths swaps the three folders and makes PlayerPrefs reread its file on next use. SendLog
    /// passes each message first to the logMessageReceived event and then to the one handler
    /// RegisterLogCallback last stored.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public enum ThreadPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4,
    }

    /// <summary>The stand-in plays as the editor's Play mode on a PC unless the Player's --platform says otherwise.</summary>
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string dataPathValue = Path.GetFullPath("Data");
        static string streamingAssetsPathValue = Path.GetFullPath(Path.Combine("Data", "StreamingAssets"));
        static string persistentDataPathValue = Path.GetFullPath("PersistentData");
        static LogCallback legacyLogCallback;

        public static event LogCallback logMessageReceived;

        internal static void SetPaths(string dataPath, string streamingAssetsPath, string persistentDataPath)
        {
            dataPathValue = dataPath;
            streamingAssetsPathValue = streamingAssetsPath;
            persistentDataPathValue = persistentDataPath;
            PlayerPrefs.Reload();
        }

        internal static void SendLog(string condition, string stackTrace, LogType type)
        {
            LogCallback h = logMessageReceived;
            if (h != null) h(condition, stackTrace, type);
            h = legacyLogCallback;
            if (h != null) h(condition, stackTrace, type);
        }

        [Obsolete("Use Application.logMessageReceived")]
        public static void RegisterLogCallback(LogCallback handler) { legacyLogCallback = handler; }

        /// <summary>WindowsEditor unless the Player's settings say otherwise (PlayerHost.SetPlatform).</summary>
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsEditor;
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static string dataPath { get { return dataPathValue; } }
        public static string streamingAssetsPath { get { return streamingAssetsPathValue; } }
        public static string persistentDataPath { get { return persistentDataPathValue; } }
        public static string version { get; set; } = "1.0.0"; // the project's bundle version (three parts, as the version checks read it)
        public static string identifier { get; set; } = "com.sandy.game";

        [Obsolete("bundleIdentifier is deprecated. Use identifier")]
        public static string bundleIdentifier { get { return identifier; } }

        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>Only asks to quit: the frame loop sends OnApplicationQuit after this frame (PlayerHost.Frame).</summary>
        public static void Quit()
        {
            PlayerHost.quitRequested = true;
            PlayerHost.quitPending = true;
        }

        /// <summary>
        /// OpenURL only logs the address; Unity opens it in the system's browser or handler.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
    }

    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
        Landscape = 3,
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>Plain values; SetResolution changes width and height.</summary>
    public static class Screen
    {
        /// <summary>
        /// The screen is a fixed 640 by 1136 until SetResolution is called, whereas Unity reports
        /// the real window or display size.
        /// </summary>
        public static int width { get; private set; } = 640;
        public static int height { get; private set; } = 1136;
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;

        public static void SetResolution(int w, int h, bool fullscreen)
        {
            width = w;
            height = h;
            fullScreen = fullscreen;
        }
    }

    public static class QualitySettings
    {
        static int level = 2;
        /// <summary>
        /// Only the index is stored and applyExpensiveChanges is ignored, so nothing about
        /// rendering changes, unlike Unity, which applies the chosen quality level's settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
    }

    /// <summary>Kept in memory and in PersistentData/PlayerPrefs.json under persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        internal static void Reload() { values = null; }

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, JsonElement>();
                try
                {
                    if (File.Exists(FilePath))
                        values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) ?? values;
                }
                catch (Exception e)
                {
                    Debug.LogWarning("PlayerPrefs: could not read " + FilePath + ": " + e.Message);
                }
                return values;
            }
        }

        /// <summary>
        /// Every SetInt or SetString writes the whole file at once, whereas Unity keeps changes in
        /// memory until Save is called or the application quits.
        /// </summary>
        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            Save();
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            JsonElement e;
            if (!Values.TryGetValue(key, out e) || e.ValueKind != JsonValueKind.Number) return defaultValue;
            int i;
            return e.TryGetInt32(out i) ? i : (int)e.GetDouble();
        }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue)
        {
            JsonElement e;
            if (!Values.TryGetValue(key, out e) || e.ValueKind != JsonValueKind.String) return defaultValue;
            return e.GetString();
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }

        public static void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
            }
            catch (Exception e)
            {
                Debug.LogWarning("PlayerPrefs: could not write " + FilePath + ": " + e.Message);
            }
        }
    }
}
