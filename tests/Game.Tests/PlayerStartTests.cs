using System.IO;
using UnityEngine;
using Xunit;

public class PlayerStartTests
{
    [Fact]
    public void Start_builds_the_boot_scene_runs_frames_and_stops_at_its_limit()
    {
        string dir = Path.Combine(Path.GetTempPath(), "player-" + System.Guid.NewGuid().ToString("N"));
        int before = Time.frameCount;
        int code = Program.Main(new[] { "--frames", "5", "--realtime", "false", "--data", dir + "/Data", "--persistent", dir + "/Persistent" });
        Assert.Equal(0, code);
        Assert.Equal(before + 5, Time.frameCount);
        Assert.True(PlayerHost.quitRequested);
        Assert.NotNull(GameObject.Find("UI Root"));
        PlayerHost.quitRequested = false;
        UnityEngine.SceneManagement.SceneManager.LoadScene("main");
        PlayerHost.Frame();
        Assert.Null(GameObject.Find("UI Root/bg"));
        Assert.NotNull(GameObject.Find("GameClearColorCamera"));
        if (Directory.Exists(dir))
            Directory.Delete(dir, true);
    }
}
