/*
 * Small conversions: an int widened to float, UTF-8 bytes decoded to a string, and an XmlDocument
 * written out as text.
 */
using System.IO;
using System.Text;
using System.Xml;

public class ConvertUtils
{
    public static float intTofloat(int n)
    {
        // Implicit widening; past 2^24 precision is lost, e.g. 16777217 comes back as 16777216.
        return n;
    }

    public static string byteArrayToString(byte[] bytes)
    {
        return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>The whole document as indented UTF-8 text, declaration included.</summary>
    public static string ConvertXmlToString(XmlDocument xml)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // No byte-order mark, so the returned string does not start with U+FEFF.
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                xml.Save(writer);
            }
            return Encoding.UTF8.GetString(ms.ToArray());
        }
    }
}
