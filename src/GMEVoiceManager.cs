/*
 * Wraps the ITMGContext voice SDK as a Unity component. Its public methods forward calls for
 * rooms, mic and speaker, spatial audio, accompaniment, sound effects and recorded voice messages,
 * log the SDK return code and hand it back unchanged. Start subscribes private handlers to the
 * SDK's completion events once, guarded by the static bIsStart flag. OnDestroy removes those
 * handlers, uninitializes the SDK and clears the flag. Update polls the SDK every frame, and the
 * handlers turn each callback into a pipe-separated string that goes either to GameMain (room
 * enter and exit) or out through sendAppEvent as a SandyEvent.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using TencentMobileGaming;

public class GMEVoiceManager: SandyMonoBehaviour
{
	/// <summary>
	/// Static, so every instance shares it. It is set by the first Start and cleared only in
	/// OnDestroy, which keeps the SDK handlers from being subscribed twice while it stays true.
	/// </summary>
	private static bool bIsStart;

	/// <summary>
	/// Filled from GMEUserConfig in Start and used only to build the strings sent to GameMain by
	/// the enter and exit room handlers.
	/// </summary>
	private string m_OpenId = string.Empty;
	/// <summary>
	/// Set by EnterTeamRoom and JoinRoomBtn_Click before the SDK call, so it holds the last
	/// requested room even if that request fails; the room handlers report this value, not one from
	/// the SDK.
	/// </summary>
	private string m_RoomID = string.Empty;

    /// <summary>
    /// Most wrappers below log through here, so the log format for their results is controlled in
    /// one place.
    /// </summary>
    public void PrintLog(string str)
    {
		SandyDebug.Log(str);
    }
		
	/// <summary>
	/// OnDestroy calls this after removing the handlers and before resetting bIsStart. A call from
	/// anywhere else leaves the flag true and the handlers attached.
	/// </summary>
	public int unInit(){
		int ret = ITMGContext.GetInstance().Uninit();
		this.PrintLog("unInit:"+ret);
		return ret;
	}

    /// <summary>
    /// appId goes through int.Parse, so a non-numeric or out-of-range id throws FormatException or
    /// OverflowException instead of yielding an error code.
    /// </summary>
    private byte[] GetAuthBuffer(string appId, string roomId, string openId, string key)
    {
		return QAVAuthBuffer.GenAuthBuffer(int.Parse(appId), roomId, openId, key);
    }

    public override void OnDestroy()
    {
        // Teardown runs in a fixed order. Mic and speaker are switched off only while a room is
        // entered. Then, if handlers were subscribed, every one added in Start is removed before
        // Uninit, and bIsStart is reset so a later Start subscribes again.
        base.OnDestroy();
		SandyMonoBehaviour.trace ("GMEVoiceManager OnDestroy");
		// IsRoomEntered writes its own log line each time it is called.
		if (this.IsRoomEntered()) {
			ITMGContext.GetInstance().GetAudioCtrl().EnableMic(false);
			ITMGContext.GetInstance().GetAudioCtrl().EnableSpeaker(false);
		}

		if (bIsStart) {
			PrintLog("GMEVoiceManager--- RemoveEvent");
			ITMGContext.GetInstance().OnEnterRoomCompleteEvent -= OnEnterRoomComplete;
			ITMGContext.GetInstance().OnExitRoomCompleteEvent -= OnExitRoomComplete;
			ITMGContext.GetInstance().GetRoom().OnChangeRoomtypeCallback -= OnChangeRoomtypeCallback;
			ITMGContext.GetInstance().OnRoomTypeChangedEvent -= OnRoomTypeChangedEvent;
			ITMGContext.GetInstance().OnEndpointsUpdateInfoEvent -= OnEndpointsUpdateInfo;

			ITMGContext.GetInstance().GetPttCtrl().OnRecordFileComplete -= OnRecordFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnStreamingSpeechComplete -= OnStreamingSpeechComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnUploadFileComplete -= OnUploadFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnDownloadFileComplete -= OnDownloadFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnPlayFileComplete -= OnPlayFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnSpeechToTextComplete -= OnSpeechToTextComplete;
			this.unInit();
			bIsStart = false;
		}
		// Runs even when bIsStart was false, so destroying any instance clears GameMain's
		// reference.
		GameMain.Instance ().m_GMEVoiceManager = null;
    }

    void Start()
    {
		// The open id is read before the subscription block. That block runs only while bIsStart
		// is false, so a second instance started while the first is alive attaches no handlers of
		// its own.
		SandyMonoBehaviour.trace ("GMEVoiceManager Start");

		m_OpenId = GMEUserConfig.GetOpenID ();
		PrintLog ("GMEVoiceManager voice start...");
		if (!bIsStart) {
			PrintLog("GMEVoiceManager--- AddEvent");
			bIsStart = true;
			ITMGContext.GetInstance().OnEnterRoomCompleteEvent += OnEnterRoomComplete;
			ITMGContext.GetInstance().OnExitRoomCompleteEvent += OnExitRoomComplete;
			ITMGContext.GetInstance().GetRoom().OnChangeRoomtypeCallback += OnChangeRoomtypeCallback;
			ITMGContext.GetInstance().OnRoomTypeChangedEvent += OnRoomTypeChangedEvent;
			ITMGContext.GetInstance().OnEndpointsUpdateInfoEvent += OnEndpointsUpdateInfo;

			ITMGContext.GetInstance().GetPttCtrl().OnRecordFileComplete += OnRecordFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnStreamingSpeechComplete += OnStreamingSpeechComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnUploadFileComplete += OnUploadFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnDownloadFileComplete += OnDownloadFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnPlayFileComplete += OnPlayFileComplete;
			ITMGContext.GetInstance().GetPttCtrl().OnSpeechToTextComplete += OnSpeechToTextComplete;
		}
    }

    /// <summary>
    /// Polls the SDK once per frame so it can dispatch pending event callbacks to the handlers
    /// here. Any exception from Poll is swallowed, so a failing poll does not break the frame loop.
    /// </summary>
    void Update()
    {
        try
        {
			ITMGContext.GetInstance().Poll();
        }
        catch (Exception)
        {
        }
    }
        
	public int EnterTeamRoom(string roomID, string roomType, string teamID,string audioMode, byte[] authBuffer)
	{
		// roomID is stored before parsing. If int.Parse then throws on a non-numeric roomType,
		// teamID or audioMode, m_RoomID already holds the new id. roomType is cast straight to
		// ITMGRoomType: "2" becomes the member with value 2.
		m_RoomID = roomID;
		int ret = ITMGContext.GetInstance().EnterTeamRoom(roomID, (ITMGRoomType)int.Parse(roomType), authBuffer, int.Parse(teamID), int.Parse(audioMode));
		PrintLog("EnterTeamRoom:"+ret);
		return ret;
	}

	public int ChangeGameAudioMode(int audioMode)
	{
		int ret = ITMGContext.GetInstance().GetRoom().ChangeGameAudioMode(audioMode);
		PrintLog("ChangeGameAudioMode:"+ret);
		return ret;
	}

	public int UpdateAudioRecvRange(int rang)
	{
		int ret = ITMGContext.GetInstance().GetRoom().UpdateAudioRecvRange(rang);
		PrintLog("UpdateAudioRecvRange:"+ret);
		return ret;
	}

	/// <summary>
	/// The position and the three axis arrays are forwarded as given; no length check happens here.
	/// </summary>
	public int UpdateSelfPosition(int[] position, float[] axisForward, float[] axisRight, float[] axisUp)
	{
		int ret = ITMGContext.GetInstance().GetRoom().UpdateSelfPosition(position, axisForward, axisRight, axisUp);
		PrintLog("UpdateSelfPosition:"+ret);
		return ret;
	}

	public int JoinRoomBtn_Click(string roomID, string roomType, byte[] authBuffer)
    {
		// Like EnterTeamRoom, this records roomID first, and int.Parse throws on a non-numeric
		// roomType. Completion is reported later through OnEnterRoomComplete.
		m_RoomID = roomID;
		int  ret = ITMGContext.GetInstance().EnterRoom(roomID, (ITMGRoomType)int.Parse(roomType), authBuffer);
		PrintLog("JoinRoomBtn_Click:"+ret);
		return ret;
    }

    private void OnEnterRoomComplete(int err, string errInfo)
    {
		// GameMain receives err|roomID|openID|errInfo. For example, err 0, room "1001", open id
		// "abc" and an empty errInfo give "0|1001|abc|".
		PrintLog ("OnEnterRoomComplete:" + err + "|" + m_RoomID + "|" + m_OpenId + "|" + errInfo);
		GameMain.Instance().gcloidVoiceJoinRoom(err+"|"+m_RoomID+"|"+m_OpenId+"|"+errInfo);
    }

	public int QuitRoomBtn_Click(string roomName)
	{
		int ret = ITMGContext.GetInstance().ExitRoom();
		PrintLog("QuitRoomBtn_Click:"+ret);
		return ret;
	}

    private void OnExitRoomComplete()
    {
		// GameMain receives roomID|openID, for example "1001|abc", again built from the stored
		// m_RoomID.
		PrintLog ("OnExitRoomComplete:" + m_RoomID + "|" + m_OpenId);
		GameMain.Instance().gcloidVoiceQuitRoom(m_RoomID+"|"+m_OpenId);
    }

	public bool IsRoomEntered()
	{
		bool ret = ITMGContext.GetInstance().IsRoomEntered();
		PrintLog("IsRoomEntered:"+ret);
		return ret;
	}

	public int GetRoomType()
    {
		int ret = ITMGContext.GetInstance().GetRoom().GetRoomType();
		PrintLog("GetRoomType:"+ret);
		return ret;
    }

	public int ChangeRoomType(string roomType)
    {
		// roomType is parsed with int.Parse and cast to ITMGRoomType, so non-numeric input throws
		// before the SDK is called.
		int ret = ITMGContext.GetInstance().GetRoom().ChangeRoomType((ITMGRoomType)int.Parse(roomType));
		PrintLog("ChangeRoomType:"+ret);
		return ret;
    }


    private void OnChangeRoomtypeCallback(int err, string errInfo)
    {
		// The payload is err|errInfo as one string; for example, err 0 with an empty errInfo gives
		// "0|".
		PrintLog ("OnChangeRoomtypeCallback:" + err +"|"+ errInfo);

		SandyEvent e = new SandyEvent(SandyEventEnum.OnChangeRoomtypeCallback, ""+err+"|"+errInfo);
		sendAppEvent (e);
    }

    private void OnRoomTypeChangedEvent(int roomType)
    {
		PrintLog("OnRoomTypeChangedEvent:"+roomType);
		// Unlike the other forwarders, this one passes the room type as an int rather than a
		// pipe-joined string.
		SandyEvent e = new SandyEvent(SandyEventEnum.OnRoomTypeChangedEvent, roomType);
		sendAppEvent (e);
    }

    private void OnEndpointsUpdateInfo(int eventID, int count, string[] openIdList)
    {
		// Builds eventID|count| followed by the open ids joined with commas. eventID 1, count 2
		// and ["a","b"] give "1|2|a,b", and an empty list with count 0 gives "1|0|". A null
		// openIdList throws at Length in this first log line.
		PrintLog("OnEndpointsUpdateInfo:"+eventID+"|"+count+"|"+openIdList.Length);
		string tmpInfo = eventID+"|"+count+"|";
		for (int i = 0; i < openIdList.Length; i++)
		{
			// The first id is appended without a comma, so the list has no leading separator.
			if (i == 0) 
			{
				tmpInfo += openIdList [i];
			} 
			else 
			{
				tmpInfo = tmpInfo + "," + openIdList [i];
			}
		}
		PrintLog ("OnEndpointsUpdateInfo:" + tmpInfo);
		// The raw array travels with the joined string, so listeners can read the ids without
		// splitting.
		SandyEvent e = new SandyEvent(SandyEventEnum.OnEndpointsUpdateInfo, tmpInfo, openIdList);
		sendAppEvent (e);
    }

	public int AudienceJoin_Click(string roomID, string roomType, byte[] authBuffer)
	{
		// Mic off and speaker on are set before entering, so this user joins hearing others but
		// not sending audio.
		SandyDebug.Log ("AudienceJoin Btn Click", roomID, roomType);
		int ret = -1;
		// Any exception, including a FormatException from parsing roomType, is caught here and
		// leaves ret at -1, so callers see -1 instead of an exception.
		try
		{
			ITMGContext.GetInstance().GetAudioCtrl().EnableMic(false);
			ITMGContext.GetInstance().GetAudioCtrl().EnableSpeaker(true);
			ret = JoinRoomBtn_Click(roomID, roomType, authBuffer);
		}
		catch(System.Exception)
		{
		}
		SandyDebug.Log ("AudienceJoin ret="+ret);
		return ret;
	}

	public int AnchorJoin_Click(string roomID, string roomType, byte[] authBuffer)
	{
		// Same flow as AudienceJoin_Click except that the mic is switched on too; failures
		// likewise come back as -1.
		SandyDebug.Log ("AnchorJoin_Click Btn Click", roomID, roomType);
		int ret = -1;
		try
		{
			ITMGContext.GetInstance().GetAudioCtrl().EnableMic(true);
			ITMGContext.GetInstance().GetAudioCtrl().EnableSpeaker(true);
			ret = JoinRoomBtn_Click(roomID, roomType, authBuffer);
		}
		catch(System.Exception)
		{
		}
		SandyDebug.Log ("AnchorJoin ret="+ret);
		return ret;
	}

	public int OpenMicBtn_Click()
    {
		int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableMic(true);
		// No separator goes between name and code in this and the next few log lines, so code 0
		// logs as "OpenMicBtn_Click0".
		PrintLog("OpenMicBtn_Click"+ret);
		return ret;
    }

	public int CloseMicBtn_Click()
    {
		int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableMic(false);
		PrintLog("CloseMicBtn_Click"+ret);
		return ret;
    }

	public int GetMicState()
    {
		int ret = ITMGContext.GetInstance().GetAudioCtrl().GetMicState();
		PrintLog("GetMicState"+ret);
		return ret;
    }

	public int OpenSpeakerBtn_Click()
    {
		int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableSpeaker(true);
		PrintLog("OpenSpeakerBtn_Click"+ret);
		return ret;
    }

	public int CloseSpeakerBtn_Click()
    {
		int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableSpeaker(false);
		PrintLog("CloseSpeakerBtn_Click"+ret);
		return ret;
    }

    public int EnableAudioCaptureDevice(bool isEnabled)
    {
        // This capture-device switch is separate from EnableAudioSend below; each has its own
        // setter and query.
        int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableAudioCaptureDevice(isEnabled);
		PrintLog("EnableAudioCaptureDevice"+ret);
        return ret;
    }

    public bool IsAudioCaptureDeviceEnabled()
    {
        bool ret = ITMGContext.GetInstance().GetAudioCtrl().IsAudioCaptureDeviceEnabled();
		PrintLog("IsAudioCaptureDeviceEnabled"+ret);
        return ret;
    }

    public int EnableAudioSend(bool isEnabled)
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableAudioSend(isEnabled);
		PrintLog("EnableAudioSend"+ret);
        return ret;
    }

    public bool IsAudioSendEnabled()
    {
        bool ret = ITMGContext.GetInstance().GetAudioCtrl().IsAudioSendEnabled();
		PrintLog("IsAudioSendEnabled"+ret);
        return ret;
    }

    public int GetMicLevel()
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().GetMicLevel();
		PrintLog("GetMicLevel"+ret);
        return ret;
    }

    public int SetMicVolume(int volume)
    {
        // The volume is passed through unchanged; no clamping happens here.
        int ret = ITMGContext.GetInstance().GetAudioCtrl().SetMicVolume(volume);
		PrintLog("SetMicVolume"+ret);
        return ret;
    }

    public int GetMicVolume()
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().GetMicVolume();
		PrintLog("GetMicVolume:"+ret);
        return ret;
    }

    public int GetSpeakerState()
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().GetSpeakerState();
		PrintLog("GetSpeakerState:"+ret);
        return ret;
    }

    public int EnableAudioPlayDevice(bool isEnabled)
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableAudioPlayDevice(isEnabled);
		PrintLog("EnableAudioPlayDevice:"+ret);
        return ret;
    }

    public bool IsAudioPlayDeviceEnabled()
    {
        bool ret = ITMGContext.GetInstance().GetAudioCtrl().IsAudioPlayDeviceEnabled();
		PrintLog("IsAudioPlayDeviceEnabled:"+ret);
        return ret;
    }

    public int EnableAudioRecv(bool isEnabled)
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableAudioRecv(isEnabled);
		PrintLog("EnableAudioRecv:"+ret);
        return ret;
    }

    public bool IsAudioRecvEnabled()
    {
        bool ret = ITMGContext.GetInstance().GetAudioCtrl().IsAudioRecvEnabled();
		PrintLog("IsAudioRecvEnabled:"+ret);
        return ret;
    }

    public int GetSpeakerLevel()
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().GetSpeakerLevel();
		PrintLog("GetSpeakerLevel:"+ret);
        return ret;
    }

    public int SetSpeakerVolume(int volume)
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().SetSpeakerVolume(volume);
		PrintLog("SetSpeakerVolume:"+ret);
        return ret;
    }

    public int GetSpeakerVolume()
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().GetSpeakerVolume();
		PrintLog("GetSpeakerVolume:"+ret);
        return ret;
    }

    public int EnableLoopBack(bool isEnabled)
    {
        int ret =  ITMGContext.GetInstance().GetAudioCtrl().EnableLoopBack(isEnabled);
		PrintLog("EnableLoopBack:"+ret);
        return ret;
    }

    public string GetSDKVersion()
    {
        string ret = ITMGContext.GetInstance().GetSDKVersion();
		PrintLog("GetSDKVersion:"+ret);
        return ret;
    }

    public void SetLogLevel(int logLevel, bool enableWrite, bool enablePrint)
    {
	// The settings are logged before they are applied, so the entry appears even if the SDK call
	// throws.
	PrintLog ("SetLogLevel:" + logLevel+"|"+enableWrite+"|"+enablePrint);
        ITMGContext.GetInstance().SetLogLevel(logLevel, enableWrite, enablePrint);
    }

    public void SetLogPath(string path)
    {
		PrintLog("SetLogPath:"+path);
        ITMGContext.GetInstance().SetLogPath(path);
    }

    public string GetQualityTips()
    {
        string ret = ITMGContext.GetInstance().GetRoom().GetQualityTips();
		PrintLog("GetQualityTips:"+ret);
        return ret;
    }

    public int AddAudioBlackList(string openID)
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().AddAudioBlackList(openID);
		PrintLog("AddAudioBlackList:"+ret);
        return ret;
    }

    public int RemoveAudioBlackList(string openID)
    {
		int ret = ITMGContext.GetInstance().GetAudioCtrl().RemoveAudioBlackList(openID);
		PrintLog("RemoveAudioBlackList:"+ret);
        return ret;
    }

    public void OnApplicationPause(bool pauseStatus)
    {
        // Unity calls this with true when the app pauses and false when it resumes, and the SDK is
        // paused or resumed to match.
        Debug.Log("Voice OnApplicationPause: " + pauseStatus);

        if (pauseStatus)
        {
            ITMGContext.GetInstance().Pause();
        }
        else
        {
            ITMGContext.GetInstance().Resume();
        }
    }

    // spatializer
    public int InitSpatializer(string modelPath)
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().InitSpatializer(modelPath);
		PrintLog("InitSpatializer:"+ret);
        return ret;
    }

    public int EnableSpatializer(bool enable, bool applyToTeam)
    {
        int ret = ITMGContext.GetInstance().GetAudioCtrl().EnableSpatializer(enable, applyToTeam);
		PrintLog("EnableSpatializer:"+ret);
        return ret;
    }

    public bool IsEnableSpatializer()
    {
        bool ret = ITMGContext.GetInstance().GetAudioCtrl().IsEnableSpatializer();
		PrintLog("IsEnableSpatializer:"+ret);
        return ret;
    }

    // 伴奏API
    public int StartAccompany(string filePath, bool loopBack, int loopCount, int msTime)
    {
        // loopBack, loopCount and msTime go to the SDK as given. Playback position can later be
        // read or moved with the ByMs methods below, which use unsigned milliseconds.
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().StartAccompany(filePath, loopBack, loopCount, msTime);
		PrintLog("StartAccompany:"+ret);
        return ret;
    }

    public int StopAccompany(int duckerTime)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().StopAccompany(duckerTime);
		PrintLog("StopAccompany:"+ret);
        return ret;
    }

    public bool IsAccompanyPlayEnd()
    {
        bool ret = ITMGContext.GetInstance().GetAudioEffectCtrl().IsAccompanyPlayEnd();
		PrintLog("IsAccompanyPlayEnd:"+ret);
        return ret;
    }

    public int PauseAccompany()
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().PauseAccompany();
		PrintLog("PauseAccompany:"+ret);
        return ret;
    }

    public int ResumeAccompany()
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().ResumeAccompany();
		PrintLog("ResumeAccompany:"+ret);
        return ret;
    }

    public int EnableAccompanyPlay(bool enable)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().EnableAccompanyPlay(enable);
		PrintLog("EnableAccompanyPlay:"+ret);
        return ret;
    }

    public int EnableAccompanyLoopBack(bool enable)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().EnableAccompanyLoopBack(enable);
		PrintLog("EnableAccompanyLoopBack:"+ret);
        return ret;
    }

    public int SetAccompanyVolume(int vol)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().SetAccompanyVolume(vol);
		PrintLog("SetAccompanyVolume:"+ret);
        return ret;
    }

    public int GetAccompanyVolume()
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().GetAccompanyVolume();
		PrintLog("GetAccompanyVolume:"+ret);
        return ret;
    }

    public uint GetAccompanyFileTotalTimeByMs()
    {
        // The uint return means callers get an unsigned millisecond count.
        uint ret = ITMGContext.GetInstance().GetAudioEffectCtrl().GetAccompanyFileTotalTimeByMs();
		PrintLog("GetAccompanyFileTotalTimeByMs:"+ret);
        return ret;
    }

    public uint GetAccompanyFileCurrentPlayedTimeByMs()
    {
        uint ret = ITMGContext.GetInstance().GetAudioEffectCtrl().GetAccompanyFileCurrentPlayedTimeByMs();
		PrintLog("GetAccompanyFileCurrentPlayedTimeByMs:"+ret);
        return ret;
    }

    public int SetAccompanyFileCurrentPlayedTimeByMs(uint time)
    {
        // The offset is an unsigned millisecond count, so a negative position cannot be passed.
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().SetAccompanyFileCurrentPlayedTimeByMs(time);
		PrintLog("SetAccompanyFileCurrentPlayedTimeByMs:"+ret);
        return ret;
    }

    // 音效API
    public int PlayEffect(int soundID, string filePath, bool loop = false, double pitch = 1, double pan = 0, double gain = 1)
    {
        // The defaults give an unlooped effect with pitch 1, pan 0 and gain 1. soundID is the
        // handle that PauseEffect, ResumeEffect and StopEffect take later.
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().PlayEffect(soundID, filePath, loop, pitch, pan, gain);
		PrintLog("PlayEffect:"+ret);
        return ret;
    }

    public int PauseEffect(int soundID)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().PauseEffect(soundID);
		PrintLog("PauseEffect:"+ret);
        return ret;
    }

    public int PauseAllEffects()
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().PauseAllEffects();
		PrintLog("PauseAllEffects:"+ret);
        return ret;
    }

    public int ResumeEffect(int soundID)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().ResumeEffect(soundID);
		PrintLog("ResumeEffect:"+ret);
        return ret;
    }

    public int ResumeAllEffects()
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().ResumeAllEffects();
		PrintLog("ResumeAllEffects:"+ret);
        return ret;
    }

    public int StopEffect(int soundID)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().StopEffect(soundID);
		PrintLog("StopEffect:"+ret);
        return ret;
    }

    public int StopAllEffects()
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().StopAllEffects();
		PrintLog("StopAllEffects:"+ret);
        return ret;
    }

    public int setVoiceType(int type)
    {
        // This method name starts lower case, unlike the other wrappers, so callers must use it as
        // spelled.
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().SetVoiceType(type);
		PrintLog("setVoiceType:"+ret);
        return ret;
    }

    public int SetKaraokeType(int type)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().SetKaraokeType(type);
		PrintLog("SetKaraokeType:"+ret);
        return ret;
    }

    public int GetEffectsVolume()
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().GetEffectsVolume();
		PrintLog("GetEffectsVolume:"+ret);
        return ret;
    }

    public int SetEffectsVolume(int volume)
    {
        int ret = ITMGContext.GetInstance().GetAudioEffectCtrl().SetEffectsVolume(volume);
		PrintLog("SetEffectsVolume:"+ret);
        return ret;
    }

    public int ApplyPTTAuthbuffer(byte[] authBuffer)
    {
        // The buffer is forwarded unchanged. Each voice-message call after this one has a handler
        // subscribed in Start that reports its completion through sendAppEvent.
        int ret = ITMGContext.GetInstance().GetPttCtrl().ApplyPTTAuthbuffer(authBuffer);
		PrintLog("ApplyPTTAuthbuffer:"+ret);
        return ret;
    }

	public int SetMaxMessageLength(int msTime)
    {
        // msTime is forwarded unchanged to the SDK as the message length limit.
        int ret = ITMGContext.GetInstance().GetPttCtrl().SetMaxMessageLength(msTime);
		PrintLog("SetMaxMessageLength:"+ret);
        return ret;
    }

    public int StartRecording(string filePath)
    {
        // The result is only the start code. StopRecording ends the recording, and
        // OnRecordFileComplete later reports the outcome.
        int ret = ITMGContext.GetInstance().GetPttCtrl().StartRecording(filePath);
		PrintLog("StartRecording:"+ret);
        return ret;
    }

    private void OnRecordFileComplete(int code, string filePath)
    {
		PrintLog("OnRecordFileComplete:"+code+"|"+filePath);
		// The payload is code|filePath; code 0 and path p give "0|p".
		SandyEvent e = new SandyEvent(SandyEventEnum.OnRecordFileComplete, ""+code+"|"+filePath);
		sendAppEvent (e);
    }

    public int StartRecordingWithStreamingRecognition(string filePath, string language = "cmn-Hans-CN")
    {
        // language defaults to "cmn-Hans-CN". The recognized text arrives in
        // OnStreamingSpeechComplete, not in this return value.
        int ret = ITMGContext.GetInstance().GetPttCtrl().StartRecordingWithStreamingRecognition(filePath, language);
		PrintLog("StartRecordingWithStreamingRecognition:"+ret);
        return ret;
    }

    private void OnStreamingSpeechComplete(int code, string fileid, string filepath, string result)
    {
		PrintLog("OnStreamingSpeechComplete:"+code+"|"+fileid+"|"+filepath+"|"+result);
		// Four fields are joined in a fixed order, so listeners splitting on '|' read code,
		// fileid, filepath and result.
		SandyEvent e = new SandyEvent(SandyEventEnum.OnStreamingSpeechComplete, ""+code+"|"+fileid+"|"+filepath+"|"+result);
		sendAppEvent (e);
    }

    public int StopRecording()
    {
        int ret = ITMGContext.GetInstance().GetPttCtrl().StopRecording();
		PrintLog("StopRecording:"+ret);
        return ret;
    }

    public int CancelRecording()
    {
        int ret = ITMGContext.GetInstance().GetPttCtrl().CancelRecording();
		PrintLog("CancelRecording:"+ret);
        return ret;
    }

    public int UploadRecordedFile(string filePath)
    {
        // The file id that DownloadRecordedFile and SpeechToText take is reported in
        // OnUploadFileComplete, not returned here.
        int ret = ITMGContext.GetInstance().GetPttCtrl().UploadRecordedFile(filePath);
		PrintLog("UploadRecordedFile:"+ret);
        return ret;
    }

    private void OnUploadFileComplete(int code, string filepath, string fileid)
    {
		PrintLog("OnUploadFileComplete:"+code +"|"+ filepath+"|"+fileid);
		// The payload order is code|filepath|fileid, the same order OnDownloadFileComplete uses.
		SandyEvent e = new SandyEvent(SandyEventEnum.OnUploadFileComplete, ""+code+"|"+filepath+"|"+fileid);
		sendAppEvent (e);
    }

    public int DownloadRecordedFile(string fileID, string downloadFilePath)
    {
        // fileID is the id reported by OnUploadFileComplete, and downloadFilePath is where the SDK
        // writes the file. Completion comes through OnDownloadFileComplete.
        int ret = ITMGContext.GetInstance().GetPttCtrl().DownloadRecordedFile(fileID, downloadFilePath);
		PrintLog("DownloadRecordedFile:"+ret);
        return ret;
    }

    private void OnDownloadFileComplete(int code, string filepath, string fileid)
    {	
		PrintLog("OnDownloadFileComplete:"+code+"|"+filepath+"|"+fileid);
		SandyEvent e = new SandyEvent(SandyEventEnum.OnDownloadFileComplete,""+code+"|"+ filepath+"|"+fileid);
		sendAppEvent (e);
    }

    public int PlayRecordedFile(string filePath)
    {
        // Playback ends asynchronously. OnPlayFileComplete reports code|filepath, and StopPlayFile
        // can end playback early.
        int ret = ITMGContext.GetInstance().GetPttCtrl().PlayRecordedFile(filePath);
		PrintLog("PlayRecordedFile:"+ret);
        return ret;
    }

    private void OnPlayFileComplete(int code, string filepath)
    {
		PrintLog("OnPlayFileComplete:"+code+"|"+filepath);
		SandyEvent e = new SandyEvent(SandyEventEnum.OnPlayFileComplete, ""+code+"|"+filepath);
		sendAppEvent (e);
    }

    public int StopPlayFile()
    {
        int ret = ITMGContext.GetInstance().GetPttCtrl().StopPlayFile();
		PrintLog("StopPlayFile:"+ret);
        return ret;
    }

    public int GetFileSize(string filePath)
    {
        int ret = ITMGContext.GetInstance().GetPttCtrl().GetFileSize(filePath);
		PrintLog("GetFileSize:"+ret);
        return ret;
    }

    public int GetVoiceFileDuration(string filePath)
    {
        int ret = ITMGContext.GetInstance().GetPttCtrl().GetVoiceFileDuration(filePath);
		PrintLog("GetVoiceFileDuration:"+ret);
        return ret;
    }

    public int SpeechToText(string fileID, string language = "cmn-Hans-CN")
    {
        // This works from an uploaded file id, not a local path, and uses the same default
        // language as streaming recognition. The text comes back through OnSpeechToTextComplete.
        int ret = ITMGContext.GetInstance().GetPttCtrl().SpeechToText(fileID, language);
		PrintLog("SpeechToText:"+ret);
        return ret;
    }

    private void OnSpeechToTextComplete(int code, string fileid, string result)
    {
		PrintLog("OnSpeechToTextComplete:"+code+"|"+fileid+"|"+result);
		// The payload is code|fileid|result, for example "0|id|text".
		SandyEvent e = new SandyEvent(SandyEventEnum.OnSpeechToTextComplete, ""+code+"|"+fileid+"|"+result);
		sendAppEvent (e);
    }
}
