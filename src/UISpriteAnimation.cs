using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays a sprite sequence on the Image of its GameObject at a fixed frame rate. Without loop it
/// stops on the last frame and calls onPlayEnd.
/// </summary>
[RequireComponent(typeof(Image))]
public class UISpriteAnimation : MonoBehaviour
{
    public delegate void playEnd();

    public Sprite[] sprites;
    public float fps = 24;
    public bool loop = true;
    public bool playOnAwake = true;
    public playEnd onPlayEnd;

    private Image _image;
    private float _time;
    private int _index;
    private bool _playing;

    void Awake()
    {
        _image = GetComponent<Image>();
        if (playOnAwake)
        {
            Play();
        }
    }

    public void Play()
    {
        _time = 0;
        _index = 0;
        _playing = sprites != null && sprites.Length > 0;
        if (_playing)
        {
            _image.sprite = sprites[0];
        }
    }

    public void Stop()
    {
        _playing = false;
    }

    void Update()
    {
        if (!_playing || fps <= 0)
        {
            return;
        }
        _time += Time.deltaTime;
        int frame = (int)(_time * fps);
        if (frame >= sprites.Length)
        {
            if (!loop)
            {
                _playing = false;
                _image.sprite = sprites[sprites.Length - 1];
                if (onPlayEnd != null)
                {
                    onPlayEnd();
                }
                return;
            }
            frame %= sprites.Length;
        }
        if (frame != _index)
        {
            _index = frame;
            _image.sprite = sprites[frame];
        }
    }
}
