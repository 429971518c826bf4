/*
 * Holds a static client update pack URL, empty by default; init is empty.
 */
using SimpleJSON;

public class Services
{
    public static string clientUpdatePackURL = string.Empty;

    public Services()
    {
    }

    public static void init()
    {
    }

    
}
