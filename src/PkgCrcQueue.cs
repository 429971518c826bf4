using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Checks the cached patch packages of a folder against the CRCs of Patches.xml (SandyCore.patches), a slice of a
/// file per frame, then tells Loading1.afterPKg_CRC how many failed. Packages that Patches.xml does not list are left out.
/// </summary>
public class PkgCrcQueue
{
    private static Task task;

    public static void check(string dir)
    {
        List<PkgCrcQueueItem> items = new List<PkgCrcQueueItem>();
        if (Directory.Exists(dir))
        {
            foreach (FileInfo fi in new DirectoryInfo(dir).GetFiles("*.pkg"))
            {
                string crc = SandyCore.patches.getCRC(Path.GetFileNameWithoutExtension(fi.Name));
                if (!string.IsNullOrEmpty(crc))
                {
                    items.Add(new PkgCrcQueueItem(fi, crc));
                }
            }
        }
        if (task != null)
        {
            task.Stop();
        }
        task = new Task(run(items));
    }

    private static IEnumerator run(List<PkgCrcQueueItem> items)
    {
        int fail = 0;
        foreach (PkgCrcQueueItem item in items)
        {
            while (!item.step())
            {
                yield return null;
            }
            if (!item.ok)
            {
                SandyDebug.Log("PkgCrcQueue crc error", item.file.FullName, item.crc);
                fail++;
            }
        }
        task = null;
        Loading.Instance().ld1.afterPKg_CRC(fail);
    }
}

/// <summary>One package of the queue: its CRC32 is computed a 2 MB slice per step.</summary>
public class PkgCrcQueueItem
{
    public FileInfo file;
    public string crc;
    public bool ok;

    private FileStream stream;
    private ElviLix.CRC32 crc32;
    private readonly byte[] buffer = new byte[2 * 1024 * 1024];

    public PkgCrcQueueItem(FileInfo file, string crc)
    {
        this.file = file;
        this.crc = crc;
    }

    /// <summary>Reads the next slice; true once the file is done and ok is set.</summary>
    public bool step()
    {
        if (stream == null)
        {
            stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read);
            crc32 = new ElviLix.CRC32();
        }
        int n = stream.Read(buffer, 0, buffer.Length);
        if (n > 0)
        {
            crc32.Update(buffer, n);
            return false;
        }
        stream.Close();
        stream = null;
        ok = crc32.Final() == crc;
        return true;
    }
}
