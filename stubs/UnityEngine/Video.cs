// Stand-in for UnityEngine.Video (Unity is not part of this project): a VideoPlayer keeps its url, target texture and play state; nothing is decoded or drawn.
namespace UnityEngine.Video
{
    public enum VideoRenderMode
    {
        CameraFarPlane = 0,
        CameraNearPlane = 1,
        RenderTexture = 2,
        MaterialOverride = 3,
        APIOnly = 4,
    }

    public enum VideoSource
    {
        VideoClip = 0,
        Url = 1,
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoRenderMode renderMode { get; set; } = VideoRenderMode.RenderTexture;
        public RenderTexture targetTexture { get; set; }
        public bool isLooping { get; set; }
        public bool isPlaying { get; private set; }

        public event EventHandler loopPointReached;

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
