using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Plays a video with the VideoPlayer on its object into a render texture that backBg shows. At the
/// end of the video, or on stop, it dispatches onCompleteEvent.
/// </summary>
public class SandyVideo : SandyComponent
{
    /// <summary>
    /// Feature switch flag_99 from the version data.
    /// </summary>
    public static bool flag11;

    public SandyImage backBg;

    private VideoPlayer _player;
    private RenderTexture _frame;

    protected override void myAwake()
    {
        if (_myAwake)
        {
            return;
        }
        base.myAwake();
        _player = GetComponent<VideoPlayer>();
        if (_player == null)
        {
            _player = gameObject.AddComponent<VideoPlayer>();
        }
        _player.loopPointReached += onVideoEnd;
    }

    public void play(string url)
    {
        myAwake();
        if (_frame == null)
        {
            _frame = new RenderTexture(Screen.width, Screen.height, 0);
        }
        _player.source = VideoSource.Url;
        _player.url = url;
        _player.renderMode = VideoRenderMode.RenderTexture;
        _player.targetTexture = _frame;
        if (backBg != null)
        {
            backBg.texture.texture = _frame;
            backBg.gameObject.SetActive(true);
        }
        gameObject.SetActive(true);
        _player.Play();
    }

    public void stop()
    {
        myAwake();
        _player.Stop();
        if (backBg != null)
        {
            backBg.texture.texture = null;
        }
        SandyEvent evt = new SandyEvent(SandyEventEnum.onCompleteEvent);
        evt.target = this;
        dispatchEvent(evt);
    }

    private void onVideoEnd(VideoPlayer source)
    {
        if (!_player.isLooping)
        {
            stop();
        }
    }
}
