// Stand-in for the Tencent GME voice SDK (namespace TencentMobileGaming): a native library over a
// cloud voice service. Only the members GMEVoiceManager and GMEUserConfig call. It keeps its state
// (room, devices, volumes, black list, effects, recordings) and raises each callback from Poll, on a
// later frame than the request: entering and leaving a room succeed (the local member is reported
// entering and leaving through the endpoints event), a room-type change succeeds, a recording writes
// 8 kHz 16-bit mono silence at the path asked for, an upload keeps the file in memory and answers its
// file id, a download copies that file back to the path asked for, playing completes after the file's
// length, and speech to text answers the text of the settings ("SpeechText", from <dataPath>/gme.json
// or set by the caller). Methods answer 0 on success and Failed otherwise.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace TencentMobileGaming
{
    public enum ITMGRoomType
    {
    }

    public class ITMGContext
    {
        public const int Failed = 1;

        public static readonly Dictionary<string, string> settings = new Dictionary<string, string> { { "SpeechText", "" } };

        static ITMGContext instance;

        public event Action<int, string> OnEnterRoomCompleteEvent;
        public event Action OnExitRoomCompleteEvent;
        public event Action<int> OnRoomTypeChangedEvent;
        public event Action<int, int, string[]> OnEndpointsUpdateInfoEvent;

        readonly ITMGRoom room;
        readonly ITMGAudioCtrl audioCtrl = new ITMGAudioCtrl();
        readonly ITMGAudioEffectCtrl effectCtrl = new ITMGAudioEffectCtrl();
        readonly ITMGPTT ptt;
        readonly List<KeyValuePair<int, Action>> pending = new List<KeyValuePair<int, Action>>();

        string openId;
        bool inited;
        bool paused;
        bool entering;
        bool entered;
        int logLevel;
        string logPath;
        internal string roomId;
        internal int roomType;

        ITMGContext()
        {
            room = new ITMGRoom(this);
            ptt = new ITMGPTT(this);
        }

        public static ITMGContext GetInstance()
        {
            if (instance == null)
                instance = new ITMGContext();
            return instance;
        }

        public ITMGRoom GetRoom() { return room; }
        public ITMGAudioCtrl GetAudioCtrl() { return audioCtrl; }
        public ITMGAudioEffectCtrl GetAudioEffectCtrl() { return effectCtrl; }
        public ITMGPTT GetPttCtrl() { return ptt; }

        public int Init(string appId, string openId)
        {
            if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(openId))
                return Failed;
            string file = Path.Combine(Application.dataPath, "gme.json");
            if (File.Exists(file))
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                        settings[p.Name] = p.Value.ToString();
            }
            this.openId = openId;
            inited = true;
            return 0;
        }

        /// <summary>Leaves the room without callbacks and forgets the pending ones.</summary>
        public int Uninit()
        {
            inited = entering = entered = false;
            pending.Clear();
            return 0;
        }

        /// <summary>Raises the callbacks of requests made on earlier frames.</summary>
        public void Poll()
        {
            if (paused)
                return;
            List<KeyValuePair<int, Action>> due = pending.FindAll(p => p.Key < Time.frameCount);
            pending.RemoveAll(p => p.Key < Time.frameCount);
            foreach (KeyValuePair<int, Action> p in due)
                p.Value();
            ptt.checkPlayEnd();
        }

        public int Pause() { paused = true; return 0; }
        public int Resume() { paused = false; return 0; }

        /// <summary>
        /// Any non-empty auth buffer is accepted and entering always succeeds, whereas the real SDK
        /// has the buffer checked by its service and can report a failure code through
        /// OnEnterRoomCompleteEvent.
        /// </summary>
        public int EnterRoom(string roomId, ITMGRoomType roomType, byte[] authBuffer)
        {
            if (!inited || entering || entered || authBuffer == null || authBuffer.Length == 0)
                return Failed;
            entering = true;
            later(() =>
            {
                entering = false;
                entered = true;
                this.roomId = roomId;
                this.roomType = (int)roomType;
                if (OnEnterRoomCompleteEvent != null) OnEnterRoomCompleteEvent(0, string.Empty);
                if (OnEndpointsUpdateInfoEvent != null) OnEndpointsUpdateInfoEvent(1, 1, new[] { openId });
            });
            return 0;
        }

        public int EnterTeamRoom(string roomId, ITMGRoomType roomType, byte[] authBuffer, int teamId, int audioMode)
        {
            int ret = EnterRoom(roomId, roomType, authBuffer);
            if (ret == 0)
            {
                room.teamId = teamId;
                room.audioMode = audioMode;
            }
            return ret;
        }

        public int ExitRoom()
        {
            if (!entered)
                return Failed;
            entered = false;
            later(() =>
            {
                if (OnEndpointsUpdateInfoEvent != null) OnEndpointsUpdateInfoEvent(2, 1, new[] { openId });
                if (OnExitRoomCompleteEvent != null) OnExitRoomCompleteEvent();
            });
            return 0;
        }

        public bool IsRoomEntered() { return entered; }

        /// <summary>
        /// Gives a fixed string, unlike the real SDK, which reports its own version.
        /// </summary>
        public string GetSDKVersion() { return "stand-in"; }

        /// <summary>
        /// Only the level is kept. Neither it nor the path from SetLogPath is used, and enableWrite
        /// and enablePrint are ignored: this stub writes and prints no log, whereas the real SDK
        /// logs by these settings.
        /// </summary>
        public int SetLogLevel(int level, bool enableWrite, bool enablePrint) { logLevel = level; return 0; }

        public int SetLogPath(string path) { logPath = path; return 0; }

        internal void later(Action callback)
        {
            pending.Add(new KeyValuePair<int, Action>(Time.frameCount, callback));
        }

        internal void raiseRoomTypeChanged(int type)
        {
            if (OnRoomTypeChangedEvent != null) OnRoomTypeChangedEvent(type);
        }
    }

    public class ITMGRoom
    {
        public event Action<int, string> OnChangeRoomtypeCallback;

        readonly ITMGContext context;
        internal int teamId;
        internal int audioMode;
        int recvRange;
        int[] position;

        internal ITMGRoom(ITMGContext context) { this.context = context; }

        public int ChangeGameAudioMode(int mode)
        {
            if (!context.IsRoomEntered())
                return ITMGContext.Failed;
            audioMode = mode;
            return 0;
        }

        public int UpdateAudioRecvRange(int range) { recvRange = range; return 0; }

        /// <summary>
        /// Keeps only the position, for GetQualityTips, and ignores the three axis arrays. The real
        /// SDK uses position, orientation and the range from UpdateAudioRecvRange to decide who is
        /// heard, but this stub applies no range at all.
        /// </summary>
        public int UpdateSelfPosition(int[] position, float[] axisForward, float[] axisRight, float[] axisUp)
        {
            this.position = position;
            return 0;
        }

        public int GetRoomType() { return context.IsRoomEntered() ? context.roomType : 0; }

        public int ChangeRoomType(ITMGRoomType roomType)
        {
            if (!context.IsRoomEntered())
                return ITMGContext.Failed;
            context.later(() =>
            {
                context.roomType = (int)roomType;
                if (OnChangeRoomtypeCallback != null) OnChangeRoomtypeCallback(0, string.Empty);
                context.raiseRoomTypeChanged((int)roomType);
            });
            return 0;
        }

        /// <summary>
        /// Lists the values this stub has stored instead of the connection quality that the real
        /// SDK reports.
        /// </summary>
        public string GetQualityTips()
        {
            if (!context.IsRoomEntered())
                return string.Empty;
            return "room " + context.roomId + ", type " + context.roomType + ", team " + teamId + ", audio mode " + audioMode
                + ", range " + recvRange + ", position " + (position == null ? "-" : string.Join(",", position));
        }
    }

    public class ITMGAudioCtrl
    {
        bool capture, send, playDevice, recv, loopBack, spatializerReady, spatializer;
        int micVolume = 100, speakerVolume = 100;
        readonly HashSet<string> blackList = new HashSet<string>();

        public int EnableMic(bool enable) { capture = send = enable; return 0; }
        public int GetMicState() { return capture && send ? 1 : 0; }
        public int EnableSpeaker(bool enable) { playDevice = recv = enable; return 0; }
        public int GetSpeakerState() { return playDevice && recv ? 1 : 0; }
        public int EnableAudioCaptureDevice(bool enable) { capture = enable; return 0; }
        public bool IsAudioCaptureDeviceEnabled() { return capture; }
        public int EnableAudioSend(bool enable) { send = enable; return 0; }
        public bool IsAudioSendEnabled() { return send; }
        public int EnableAudioPlayDevice(bool enable) { playDevice = enable; return 0; }
        public bool IsAudioPlayDeviceEnabled() { return playDevice; }
        public int EnableAudioRecv(bool enable) { recv = enable; return 0; }
        public bool IsAudioRecvEnabled() { return recv; }
        public int EnableLoopBack(bool enable) { loopBack = enable; return 0; }

        // There is no microphone or speaker: the levels are those of silence.
        public int GetMicLevel() { return 0; }
        public int GetSpeakerLevel() { return 0; }

        public int SetMicVolume(int volume) { micVolume = volume; return 0; }
        public int GetMicVolume() { return micVolume; }
        public int SetSpeakerVolume(int volume) { speakerVolume = volume; return 0; }
        public int GetSpeakerVolume() { return speakerVolume; }

        public int AddAudioBlackList(string openId) { blackList.Add(openId); return 0; }
        public int RemoveAudioBlackList(string openId) { return blackList.Remove(openId) ? 0 : ITMGContext.Failed; }

        /// <summary>
        /// Only checks that the model file exists and loads nothing. EnableSpatializer also ignores
        /// applyToTeam.
        /// </summary>
        public int InitSpatializer(string modelPath)
        {
            spatializerReady = File.Exists(modelPath);
            return spatializerReady ? 0 : ITMGContext.Failed;
        }

        public int EnableSpatializer(bool enable, bool applyToTeam)
        {
            if (enable && !spatializerReady)
                return ITMGContext.Failed;
            spatializer = enable;
            return 0;
        }

        public bool IsEnableSpatializer() { return spatializer; }
    }

    public class ITMGAudioEffectCtrl
    {
        bool accompanyPlaying, accompanyPaused, accompanyPlay = true, accompanyLoopBack;
        string accompanyPath;
        uint accompanyPosition;
        int accompanyVolume = 100, effectsVolume = 100, voiceType, karaokeType;
        readonly Dictionary<int, bool> effects = new Dictionary<int, bool>(); // sound id -> paused

        /// <summary>
        /// loopCount and msTime are ignored, and the position never advances. The accompaniment
        /// therefore plays until StopAccompany, whereas in the real SDK it can end by itself and
        /// IsAccompanyPlayEnd then turns true.
        /// </summary>
        public int StartAccompany(string filePath, bool loopBack, int loopCount, int msTime)
        {
            if (!File.Exists(filePath))
                return ITMGContext.Failed;
            accompanyPath = filePath;
            accompanyLoopBack = loopBack;
            accompanyPlaying = true;
            accompanyPaused = false;
            accompanyPosition = 0;
            return 0;
        }

        public int StopAccompany(int duckerTime) { accompanyPlaying = false; return 0; }
        public bool IsAccompanyPlayEnd() { return !accompanyPlaying; }
        public int PauseAccompany() { if (!accompanyPlaying) return ITMGContext.Failed; accompanyPaused = true; return 0; }
        public int ResumeAccompany() { if (!accompanyPlaying) return ITMGContext.Failed; accompanyPaused = false; return 0; }
        public int EnableAccompanyPlay(bool enable) { accompanyPlay = enable; return 0; }
        public int EnableAccompanyLoopBack(bool enable) { accompanyLoopBack = enable; return 0; }
        public int SetAccompanyVolume(int volume) { accompanyVolume = volume; return 0; }
        public int GetAccompanyVolume() { return accompanyVolume; }

        /// <summary>The accompaniment is read as the stand-in's own audio format.</summary>
        public uint GetAccompanyFileTotalTimeByMs()
        {
            return accompanyPath != null && File.Exists(accompanyPath) ? (uint)(new FileInfo(accompanyPath).Length / ITMGPTT.BytesPerMs) : 0;
        }

        public uint GetAccompanyFileCurrentPlayedTimeByMs() { return accompanyPlaying ? accompanyPosition : 0; }

        public int SetAccompanyFileCurrentPlayedTimeByMs(uint time)
        {
            if (!accompanyPlaying || time > GetAccompanyFileTotalTimeByMs())
                return ITMGContext.Failed;
            accompanyPosition = time;
            return 0;
        }

        /// <summary>
        /// loop, pitch, pan and gain are ignored, and an effect stays listed until it is stopped.
        /// The real SDK plays the file and ends a non-looping effect by itself.
        /// </summary>
        public int PlayEffect(int soundId, string filePath, bool loop, double pitch, double pan, double gain)
        {
            if (!File.Exists(filePath))
                return ITMGContext.Failed;
            effects[soundId] = false;
            return 0;
        }

        public int PauseEffect(int soundId) { return setEffect(soundId, true); }
        public int ResumeEffect(int soundId) { return setEffect(soundId, false); }
        public int StopEffect(int soundId) { return effects.Remove(soundId) ? 0 : ITMGContext.Failed; }

        public int PauseAllEffects()
        {
            foreach (int id in new List<int>(effects.Keys)) effects[id] = true;
            return 0;
        }

        public int ResumeAllEffects()
        {
            foreach (int id in new List<int>(effects.Keys)) effects[id] = false;
            return 0;
        }

        public int StopAllEffects() { effects.Clear(); return 0; }
        public int SetVoiceType(int type) { voiceType = type; return 0; }
        public int SetKaraokeType(int type) { karaokeType = type; return 0; }
        public int GetEffectsVolume() { return effectsVolume; }
        public int SetEffectsVolume(int volume) { effectsVolume = volume; return 0; }

        int setEffect(int soundId, bool paused)
        {
            if (!effects.ContainsKey(soundId))
                return ITMGContext.Failed;
            effects[soundId] = paused;
            return 0;
        }
    }

    public class ITMGPTT
    {
        // Recordings are 8 kHz 16-bit mono: 16 bytes a millisecond.
        internal const int BytesPerMs = 16;

        public event Action<int, string> OnRecordFileComplete;
        public event Action<int, string, string, string> OnStreamingSpeechComplete;
        public event Action<int, string, string> OnUploadFileComplete;
        public event Action<int, string, string> OnDownloadFileComplete;
        public event Action<int, string> OnPlayFileComplete;
        public event Action<int, string, string> OnSpeechToTextComplete;

        readonly ITMGContext context;
        readonly Dictionary<string, byte[]> uploaded = new Dictionary<string, byte[]>();
        byte[] authBuffer;
        int maxMessageMs = 60000;
        string recordPath;
        bool streaming;
        float recordStart;
        string playPath;
        float playEnd;
        int playFrame;

        internal ITMGPTT(ITMGContext context) { this.context = context; }

        public int ApplyPTTAuthbuffer(byte[] authBuffer)
        {
            if (authBuffer == null || authBuffer.Length == 0)
                return ITMGContext.Failed;
            this.authBuffer = authBuffer;
            return 0;
        }

        public int SetMaxMessageLength(int msTime) { maxMessageMs = msTime; return 0; }

        public int StartRecording(string filePath) { return startRecording(filePath, false); }

        /// <summary>
        /// language is ignored. The recognized text is the SpeechText setting whatever was
        /// recorded, unlike the real SDK, which recognizes the speech.
        /// </summary>
        public int StartRecordingWithStreamingRecognition(string filePath, string language) { return startRecording(filePath, true); }

        public int StopRecording()
        {
            if (recordPath == null)
                return ITMGContext.Failed;
            string path = recordPath;
            recordPath = null;
            int ms = Math.Min((int)Math.Round((Time.time - recordStart) * 1000), maxMessageMs);
            int code = 0;
            try
            {
                File.WriteAllBytes(path, new byte[ms * BytesPerMs]);
            }
            catch (Exception)
            {
                code = ITMGContext.Failed;
            }
            if (streaming)
            {
                string fileId = code == 0 ? store(path) : string.Empty;
                string text = code == 0 ? ITMGContext.settings["SpeechText"] : string.Empty;
                context.later(() => { if (OnStreamingSpeechComplete != null) OnStreamingSpeechComplete(code, fileId, path, text); });
            }
            else
            {
                context.later(() => { if (OnRecordFileComplete != null) OnRecordFileComplete(code, path); });
            }
            return 0;
        }

        public int CancelRecording() { recordPath = null; return 0; }

        /// <summary>
        /// The upload goes only to this process's memory. A file id is known only here and only
        /// until exit, unlike the real SDK's cloud storage, whose ids also serve other devices.
        /// </summary>
        public int UploadRecordedFile(string filePath)
        {
            if (authBuffer == null)
                return ITMGContext.Failed;
            context.later(() =>
            {
                bool ok = File.Exists(filePath);
                if (OnUploadFileComplete != null) OnUploadFileComplete(ok ? 0 : ITMGContext.Failed, filePath, ok ? store(filePath) : string.Empty);
            });
            return 0;
        }

        public int DownloadRecordedFile(string fileId, string downloadFilePath)
        {
            if (authBuffer == null)
                return ITMGContext.Failed;
            context.later(() =>
            {
                byte[] bytes;
                bool ok = uploaded.TryGetValue(fileId, out bytes);
                if (ok) File.WriteAllBytes(downloadFilePath, bytes);
                if (OnDownloadFileComplete != null) OnDownloadFileComplete(ok ? 0 : ITMGContext.Failed, downloadFilePath, fileId);
            });
            return 0;
        }

        public int PlayRecordedFile(string filePath)
        {
            if (!File.Exists(filePath))
                return ITMGContext.Failed;
            playPath = filePath;
            playEnd = Time.time + GetVoiceFileDuration(filePath) / 1000f;
            playFrame = Time.frameCount;
            return 0;
        }

        public int StopPlayFile() { playPath = null; return 0; }

        public int GetFileSize(string filePath) { return File.Exists(filePath) ? (int)new FileInfo(filePath).Length : 0; }

        public int GetVoiceFileDuration(string filePath) { return GetFileSize(filePath) / BytesPerMs; }

        /// <summary>
        /// language is ignored, and any file id uploaded in this process answers the SpeechText
        /// setting instead of a transcription of the audio.
        /// </summary>
        public int SpeechToText(string fileId, string language)
        {
            if (authBuffer == null)
                return ITMGContext.Failed;
            context.later(() =>
            {
                bool ok = uploaded.ContainsKey(fileId);
                if (OnSpeechToTextComplete != null) OnSpeechToTextComplete(ok ? 0 : ITMGContext.Failed, fileId, ok ? ITMGContext.settings["SpeechText"] : string.Empty);
            });
            return 0;
        }

        internal void checkPlayEnd()
        {
            if (playPath == null || Time.frameCount <= playFrame || Time.time < playEnd)
                return;
            string path = playPath;
            playPath = null;
            if (OnPlayFileComplete != null) OnPlayFileComplete(0, path);
        }

        int startRecording(string filePath, bool streaming)
        {
            if (recordPath != null)
                return ITMGContext.Failed;
            recordPath = filePath;
            this.streaming = streaming;
            recordStart = Time.time;
            return 0;
        }

        string store(string path)
        {
            string fileId = Guid.NewGuid().ToString("N");
            uploaded[fileId] = File.ReadAllBytes(path);
            return fileId;
        }
    }

    public static class QAVAuthBuffer
    {
        /// <summary>A signature of app, room and user made with the app's key.</summary>
        public static byte[] GenAuthBuffer(int appId, string roomId, string openId, string key)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(appId + "|" + roomId + "|" + openId));
        }
    }
}
