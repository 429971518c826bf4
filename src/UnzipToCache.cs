using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// The old loader's unpacker of lua.zip: every file becomes its bytes in a dictionary by module
/// name, handed to completeCall (SandyLuaInit.luacache). A broken archive goes to errorCall.
/// </summary>
public class UnzipToCache : ThreadBase
{
    public RequestMessageQueue completeCall;
    public RequestMessageQueue errorCall;
    public string Password;
    public byte[] streamBytes;

    public void unzip()
    {
        Dictionary<string, byte[]> luacache = new Dictionary<string, byte[]>();
        try
        {
            using (ZipInputStream s = new ZipInputStream(new MemoryStream(streamBytes)))
            {
                s.Password = Password;
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (thread == null)
                    {
                        return;
                    }
                    if (!theEntry.IsFile)
                    {
                        continue;
                    }
                    MemoryStream ms = new MemoryStream();
                    s.CopyTo(ms);
                    luacache[SandyLuaInit.getKey(theEntry.Name)] = ms.ToArray();
                }
            }
        }
        catch (Exception e)
        {
            trace(e.ToString());
            if (errorCall != null) errorCall.push(new RequestMessage(this, e));
            killThread();
            return;
        }
        if (completeCall != null) completeCall.push(new RequestMessage(this, luacache));
        killThread();
    }

    public override void killThread()
    {
        UnZipThread.removeDownThread(this);
        base.killThread();
    }
}

/// <summary>
/// Unpacks a zip file into a folder of the cache, keeping its paths; completeCall gets the folder.
/// </summary>
public class UnzipToFolder : ThreadBase
{
    public RequestMessageQueue completeCall;
    public RequestMessageQueue errorCall;
    public string zipPath;
    public string folder;

    public void unzip()
    {
        try
        {
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipPath)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (thread == null)
                    {
                        return;
                    }
                    string path = Path.Combine(folder, theEntry.Name);
                    if (theEntry.IsDirectory)
                    {
                        SandyIO.createDirectory(path);
                        continue;
                    }
                    SandyIO.createDirectory(Path.GetDirectoryName(path));
                    using (FileStream fs = File.Create(path))
                    {
                        s.CopyTo(fs);
                    }
                }
            }
        }
        catch (Exception e)
        {
            trace(e.ToString());
            if (errorCall != null) errorCall.push(new RequestMessage(this, e));
            killThread();
            return;
        }
        if (completeCall != null) completeCall.push(new RequestMessage(this, folder));
        killThread();
    }

    public override void killThread()
    {
        UnZipThread.removeDownThread(this);
        base.killThread();
    }
}
