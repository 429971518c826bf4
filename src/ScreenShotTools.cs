using System.IO;
using UnityEngine;

/// <summary>
/// Screen captures: genScreenTex reads the screen (or shotRect, when it has a size) into a texture,
/// saveScreenTexFile writes it as a PNG file, destoryScreenTex frees it.
/// </summary>
public class ScreenShotTools
{
    private static ScreenShotTools _instance;

    public Rect shotRect;

    private Texture2D _screenTex;

    public static ScreenShotTools Instance()
    {
        if (_instance == null)
        {
            _instance = new ScreenShotTools();
        }
        return _instance;
    }

    public void genScreenTex()
    {
        destoryScreenTex();
        Rect r = shotRect;
        if (r.width <= 0 || r.height <= 0)
        {
            r = new Rect(0, 0, Screen.width, Screen.height);
        }
        _screenTex = new Texture2D((int)r.width, (int)r.height, TextureFormat.RGB24, false);
        _screenTex.ReadPixels(r, 0, 0);
        _screenTex.Apply();
    }

    /// <summary>The last capture, taken now if there is none.</summary>
    public Texture2D getSpecialScreenTex()
    {
        if (_screenTex == null)
        {
            genScreenTex();
        }
        return _screenTex;
    }

    /// <summary>
    /// Writes the capture to filename (under persistentDataPath when relative). The file is a PNG,
    /// which is lossless, so qulity has no effect; toPhoto (the phone's album) has no target on PC.
    /// </summary>
    public void saveScreenTexFile(string filename, int qulity, bool toPhoto)
    {
        Texture2D tex = getSpecialScreenTex();
        string path = Path.IsPathRooted(filename) ? filename : Path.Combine(Application.persistentDataPath, filename);
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
        {
            Directory.CreateDirectory(dir);
        }
        File.WriteAllBytes(path, tex.EncodeToPNG());
    }

    public void destoryScreenTex()
    {
        if (_screenTex != null)
        {
            Object.Destroy(_screenTex);
            _screenTex = null;
        }
    }
}
