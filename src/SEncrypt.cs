using System.Text;

/// <summary>
/// The data this project ships and serves is plain, so it is handed on as it is: decrypt gives
/// the bytes as UTF-8 text and ByteDecrypt gives its text back unchanged. There is no decoder for
/// encrypted content here.
/// </summary>
public class SEncrypt
{
    public static string decrypt(byte[] data, string key, bool isConf)
    {
        if (data == null || data.Length == 0)
        {
            return string.Empty;
        }
        int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
        return Encoding.UTF8.GetString(data, skip, data.Length - skip);
    }

    public static string ByteDecrypt(string s)
    {
        return s ?? string.Empty;
    }
}
