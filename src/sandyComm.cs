/// <summary>Shared secrets of the client. This project's own lua.zip is not password-protected, so its key is empty.</summary>
public static class sandyComm
{
    public static string secretKey = string.Empty;
}
