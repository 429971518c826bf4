using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A frame animation on the Image of its object. play shows the object and runs the frames at fps
/// (the sprites of the atlas named atlas when frames is empty); at the end it starts over when loop
/// is set, else it stops, which hides the object.
/// </summary>
public class SandyMotion : SandyComponent
{
    public Sprite[] frames;
    public string atlas;
    public float fps = 24;
    public bool loop;

    private Image _image;
    private float _time;
    private bool _playing;

    /// <summary>
    /// The draw depth of the motion inside its canvas.
    /// </summary>
    public int depth { get; set; }

    public void play()
    {
        if ((frames == null || frames.Length == 0) && !string.IsNullOrEmpty(atlas))
        {
            UIAtlas a = SandyThemeManager.getAtlas(atlas);
            if (a != null)
            {
                frames = a.sprites;
            }
        }
        if (_image == null)
        {
            _image = GetComponent<Image>();
        }
        gameObject.SetActive(true);
        _time = 0;
        _playing = true;
        showFrame(0);
    }

    public void stop()
    {
        _playing = false;
        gameObject.SetActive(false);
    }

    private void showFrame(int n)
    {
        if (_image != null && frames != null && n < frames.Length)
        {
            _image.sprite = frames[n];
        }
    }

    private void Update()
    {
        if (!_playing)
        {
            return;
        }
        _time += Time.deltaTime;
        int total = frames == null ? 0 : frames.Length;
        int n = (int)(_time * fps);
        if (n >= total)
        {
            if (!loop || total == 0)
            {
                stop();
                return;
            }
            n %= total;
        }
        showFrame(n);
    }
}
