/// <summary>
/// Integer error codes kept as public static mutable fields, so any code can reassign them.
/// </summary>
public class ErrorEnum
{
    public static int error_fullDisk_code = 23;
    public static int error_noFind_code = 404;
    public static int error_notPub_code = 403;
    public static int error_head_code = 13;
    public static int error_crc_code = 131;
    public static int CURLE_COULDNT_RESOLVE_HOST = 6;
}
