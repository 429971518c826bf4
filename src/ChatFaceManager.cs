using System.Collections.Generic;

/// <summary>
/// The chat faces: each face code (such as "#01") and the sprite Lua sets for it.
/// </summary>
public class ChatFaceManager
{
    public static Dictionary<string, string> faces = new Dictionary<string, string>();

    public static void setFace(string k, string v)
    {
        faces[k] = v;
    }
}
