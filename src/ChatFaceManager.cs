/// <summary>
/// The chat faces: Lua sets the sprite of each face code (such as "#01"); nothing in this project reads them back.
/// </summary>
public class ChatFaceManager
{
    public static void setFace(string k, string v)
    {
    }
}
