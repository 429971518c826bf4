using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Patches.xml, the server's list of patch packages for one app version:
/// <code>
/// &lt;patches MaxVersion="2"&gt;
///     &lt;pkg name="0_2" size="120" crc="1c291ca3"/&gt;   the full package up to version 2
///     &lt;pkg name="1" size="40" crc="..."/&gt;         the patch from version 0 to 1
///     &lt;pkg name="2" size="35" crc="..."/&gt;
/// &lt;/patches&gt;
/// </code>
/// name is the package file name without ".pkg", size is in KB, crc is the CRC32 of the file as ElviLix.CRC32.Final writes it.
/// </summary>
public class PatchesVO
{
    public int MaxVersion;

    public Dictionary<string, XmlNode> dict = new Dictionary<string, XmlNode>();

    private XmlDocument doc;

    public bool parser(string xml)
    {
        if (string.IsNullOrEmpty(xml))
        {
            return false;
        }
        try
        {
            XmlDocument d = new XmlDocument();
            d.LoadXml(xml);
            XmlElement root = d.DocumentElement;
            if (root == null || root.Name != "patches" || !root.HasAttribute("MaxVersion"))
            {
                return false;
            }
            MaxVersion = int.Parse(root.GetAttribute("MaxVersion"));
            dict.Clear();
            foreach (XmlNode node in root.SelectNodes("pkg"))
            {
                dict[node.Attributes["name"].Value] = node;
            }
            doc = d;
            return true;
        }
        catch (System.Exception e)
        {
            SandyDebug.Log("PatchesVO.parser", e.Message);
            return false;
        }
    }

    public void delNode(string name)
    {
        XmlNode node;
        if (dict.TryGetValue(name, out node))
        {
            node.ParentNode.RemoveChild(node);
            dict.Remove(name);
        }
    }

    public void createNode(string name, int size, string crc)
    {
        if (doc == null)
        {
            newDoc();
        }
        delNode(name);
        XmlElement node = doc.CreateElement("pkg");
        node.SetAttribute("name", name);
        node.SetAttribute("size", size.ToString());
        node.SetAttribute("crc", crc);
        doc.DocumentElement.AppendChild(node);
        dict[name] = node;
    }

    /// <summary>Writes the list, with MaxVersion, to the file at path.</summary>
    public void createXML(string path)
    {
        if (doc == null)
        {
            newDoc();
        }
        doc.DocumentElement.SetAttribute("MaxVersion", MaxVersion.ToString());
        SandyIO.createDirectory(Path.GetDirectoryName(path));
        doc.Save(path);
    }

    private void newDoc()
    {
        doc = new XmlDocument();
        doc.AppendChild(doc.CreateElement("patches"));
    }

    public string getCRC(string name)
    {
        XmlNode node;
        if (dict.TryGetValue(name, out node) && node.Attributes["crc"] != null)
        {
            return node.Attributes["crc"].Value;
        }
        return string.Empty;
    }

    public Dictionary<string, string> getCRC_map()
    {
        Dictionary<string, string> map = new Dictionary<string, string>();
        foreach (string name in dict.Keys)
        {
            map[name] = getCRC(name);
        }
        return map;
    }

    /// <summary>True when the package file's CRC32 is the one listed for its name.</summary>
    public bool checkCRC(FileInfo fi)
    {
        if (fi == null || !fi.Exists)
        {
            return false;
        }
        string crc = getCRC(Path.GetFileNameWithoutExtension(fi.Name));
        if (string.IsNullOrEmpty(crc))
        {
            return false;
        }
        return crc == getFileCRC(fi.FullName);
    }

    private static string getFileCRC(string path)
    {
        ElviLix.CRC32 crc32 = new ElviLix.CRC32();
        byte[] bytes = new byte[1024 * 1024];
        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
        {
            int n;
            while ((n = fs.Read(bytes, 0, bytes.Length)) > 0)
            {
                crc32.Update(bytes, n);
            }
        }
        return crc32.Final();
    }

    public int getSize(string name)
    {
        XmlNode node;
        if (dict.TryGetValue(name, out node) && node.Attributes["size"] != null)
        {
            int size;
            int.TryParse(node.Attributes["size"].Value, out size);
            return size;
        }
        return 0;
    }
}
