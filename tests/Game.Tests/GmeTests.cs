/*
 * Each test loads the "main" scene registered with PlayerHost, takes a snapshot of the root
 * objects already present, adds listeners under the "gmeTests" domain and creates the voice
 * manager. Events are recorded as name:data and compared as strings. stopVoice removes those
 * listeners, destroys the manager and every root object the scene added, runs a frame, then clears
 * SandyCore.game. The last test instead runs a whole Player through PlayerRun.
 */
using System.Collections.Generic;
using System.IO;
using TencentMobileGaming;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Voice chat: the GME manager as GameMain.createGMEVoice makes it in the main scene, over the GME
// stand-in. Results come back only from ITMGContext.Poll, which the manager runs in Update.
public class GmeTests
{
    static readonly byte[] auth = { 1, 2, 3 };
    /// <summary>
    /// Static so that stopVoice destroys only the root objects added after this snapshot.
    /// </summary>
    static HashSet<GameObject> before;

    static void frames(int n)
    {
        for (int i = 0; i < n; i++)
            PlayerHost.Frame();
    }

    static GMEVoiceManager startVoice(List<string> events, params string[] names)
    {
        // Instantiates the Scenes/main prefab and moves its children to the scene root before
        // destroying the wrapper, so the children become root objects.
        PlayerHost.RegisterScene("main", () =>
        {
            GameObject root = Object.Instantiate(Resources.Load<GameObject>("Scenes/main"));
            while (root.transform.childCount > 0)
                root.transform.GetChild(0).SetParent(null);
            Object.Destroy(root);
        });
        before = new HashSet<GameObject>(SceneManager.GetActiveScene().GetRootGameObjects());
        SceneManager.LoadScene("main");
        // Two frames let the scene load take effect before the manager is created.
        frames(2);
        foreach (string name in names)
            SandyLuaIO.listenerAppEvent(name, e => events.Add(e.name + ":" + e.data), "gmeTests");
        GMEVoiceManager voice = GameMain.Instance().createGMEVoice("u1", auth, "1400");
        frames(1);
        return voice;
    }

    static void stopVoice(GMEVoiceManager voice)
    {
        SandyLuaIO.removeAllAppEventByDomain("gmeTests");
        Object.Destroy(voice.gameObject);
        foreach (GameObject go in SceneManager.GetActiveScene().GetRootGameObjects())
            if (!before.Contains(go))
                Object.Destroy(go);
        frames(1);
        SandyCore.game = null;
    }

    [Fact]
    public void Joining_and_quitting_a_room_reach_GameMain_through_Poll()
    {
        List<string> events = new List<string>();
        GMEVoiceManager voice = startVoice(events, SandyEventEnum.OnJoinRoomComplete, SandyEventEnum.OnQuitRoomComplete);
        // A second call returns the same manager; the later quit event still names u1, not u2.
        Assert.Same(voice, GameMain.Instance().createGMEVoice("u2", auth, "1400"));

        // The call returns 0 at once, but the room counts as entered only after a frame's Poll.
        Assert.Equal(0, voice.JoinRoomBtn_Click("r1", "1", auth));
        Assert.False(voice.IsRoomEntered());
        frames(2);
        Assert.Equal(new[] { "OnJoinRoomComplete:0|r1|u1|" }, events);
        Assert.True(voice.IsRoomEntered());

        // A disabled component gets no Update, so Poll does not run and the quit event waits until
        // it is enabled again.
        voice.enabled = false;
        Assert.Equal(0, voice.QuitRoomBtn_Click("r1"));
        frames(2);
        Assert.Single(events);
        voice.enabled = true;
        frames(1);
        Assert.Equal("OnQuitRoomComplete:r1|u1", events[1]);
        Assert.False(voice.IsRoomEntered());
        stopVoice(voice);
    }

    [Fact]
    public void Mic_speaker_and_volumes_follow_their_calls()
    {
        GMEVoiceManager voice = startVoice(new List<string>());
        // An anchor join opens both the mic and the speaker, so both states read 1.
        Assert.Equal(0, voice.AnchorJoin_Click("r2", "1", auth));
        Assert.Equal(1, voice.GetMicState());
        Assert.Equal(1, voice.GetSpeakerState());
        voice.CloseMicBtn_Click();
        Assert.Equal(0, voice.GetMicState());
        Assert.False(voice.IsAudioSendEnabled());
        voice.CloseSpeakerBtn_Click();
        Assert.Equal(0, voice.GetSpeakerState());
        voice.OpenMicBtn_Click();
        Assert.True(voice.IsAudioCaptureDeviceEnabled());
        voice.SetMicVolume(60);
        // 130 is read back unchanged, so values above 100 are kept.
        voice.SetSpeakerVolume(130);
        Assert.Equal(60, voice.GetMicVolume());
        Assert.Equal(130, voice.GetSpeakerVolume());
        // After the -1 return, GetMicState reads 0.
        Assert.Equal(-1, voice.AudienceJoin_Click("r3", "standard", auth));
        Assert.Equal(0, voice.GetMicState());
        stopVoice(voice);
    }

    [Fact]
    public void Push_to_talk_records_uploads_downloads_plays_and_transcribes()
    {
        string dir = Path.Combine(Path.GetTempPath(), "gme-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string recorded = Path.Combine(dir, "a.pcm"), fetched = Path.Combine(dir, "b.pcm");
        // Sets the text that transcription returns; it is reset at the end of the test.
        ITMGContext.settings["SpeechText"] = "hello there";
        List<string> events = new List<string>();
        GMEVoiceManager voice = startVoice(events, SandyEventEnum.OnRecordFileComplete, SandyEventEnum.OnUploadFileComplete,
            SandyEventEnum.OnDownloadFileComplete, SandyEventEnum.OnPlayFileComplete, SandyEventEnum.OnSpeechToTextComplete);
        // PTT auth is applied before any recording call.
        Assert.Equal(0, voice.ApplyPTTAuthbuffer(auth));

        Assert.Equal(0, voice.StartRecording(recorded));
        frames(6);
        Assert.Equal(0, voice.StopRecording());
        frames(1);
        Assert.Equal("OnRecordFileComplete:0|" + recorded, events[0]);
        Assert.Equal(200, voice.GetVoiceFileDuration(recorded));

        voice.UploadRecordedFile(recorded);
        frames(2);
        // The file id is the third field of the upload data, laid out as code|path|id.
        string fileId = events[1].Split('|')[2];
        Assert.Equal("OnUploadFileComplete:0|" + recorded + "|" + fileId, events[1]);
        voice.DownloadRecordedFile(fileId, fetched);
        frames(2);
        Assert.Equal("OnDownloadFileComplete:0|" + fetched + "|" + fileId, events[2]);
        Assert.Equal(File.ReadAllBytes(recorded), File.ReadAllBytes(fetched));

        voice.PlayRecordedFile(fetched);
        // Playback is still running after 3 frames and done within 8.
        frames(3);
        Assert.Equal(3, events.Count);
        frames(5);
        Assert.Equal("OnPlayFileComplete:0|" + fetched, events[3]);
        voice.SpeechToText(fileId);
        // An unknown id gives code 1 and empty text.
        voice.SpeechToText("unknown");
        frames(2);
        Assert.Equal("OnSpeechToTextComplete:0|" + fileId + "|hello there", events[4]);
        Assert.Equal("OnSpeechToTextComplete:1|unknown|", events[5]);
        stopVoice(voice);
        ITMGContext.settings["SpeechText"] = "";
        Directory.Delete(dir, true);
    }

    [Fact]
    public void The_started_games_Lua_joins_a_room_through_createGMEVoice_and_hears_OnJoinRoomComplete()
    {
        // The README start, bound through SandyLuaBinder's batches.
        using (PlayerRun run = new PlayerRun())
        {
            // This Lua passes the string 'auth' and wraps the callback in SandyEvent.EventCallback
            // before adding it.
            File.WriteAllText(run.dir + "/Data/Lua/GameMain.lua", @"GameMain = {}
function GameMain.Start(main)
    SandyLuaIO.listenerAppEvent('OnJoinRoomComplete', SandyEvent.EventCallback(function(e)
        UnityEngine.Debug.Log('heard ' .. e.name .. ' ' .. e.data)
        main:quitGame()
    end), 'gme')
    local voice = main:createGMEVoice('player-9', 'auth', '1400089356')
    UnityEngine.Debug.Log('joining ' .. voice:JoinRoomBtn_Click('r1', '1', 'auth'))
end
");
            // Lua quits on the event: the frame limit is only a bound.
            string output = run.Run(1000);
            // Both lines come from the Player's log; "joining 0" is the return value of
            // JoinRoomBtn_Click.
            Assert.Contains("joining 0", output);
            Assert.Contains("heard OnJoinRoomComplete 0|r1|player-9|", output);
        }
    }
}
