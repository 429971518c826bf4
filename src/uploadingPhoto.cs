using System.Collections.Generic;

/// <summary>
/// The photos picked through the SDK, kept as bytes until the game uploads them.
/// </summary>
public static class uploadingPhoto
{
    private static List<byte[]> photos = new List<byte[]>();

    public static void addPhotoBytes(byte[] bytes)
    {
        photos.Add(bytes);
    }

    public static int getCount()
    {
        return photos.Count;
    }

    public static void clearData()
    {
        photos.Clear();
    }
}
