using System.IO;

/// <summary>
/// A .pkg held open for reading its files; UpdateVerControl.Update closes it after a while unread, the next read opens
/// it again. Reads are locked: the Lua unpacking threads read packages too.
/// </summary>
public class UpdateVerOpenFile
{
    private const float closeTime = 5f;

    public string path;
    public BinaryReader reader;

    private float idleTime;

    public UpdateVerOpenFile(string path)
    {
        this.path = path;
        open();
    }

    private void open()
    {
        reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read));
    }

    internal BinaryReader getReader()
    {
        lock (this)
        {
            if (reader == null)
            {
                open();
            }
            idleTime = 0f;
            return reader;
        }
    }

    public byte[] read(long start, int length)
    {
        lock (this)
        {
            getReader();
            reader.BaseStream.Seek(start, SeekOrigin.Begin);
            byte[] bytes = reader.ReadBytes(length);
            if (bytes.Length != length)
            {
                throw new EndOfStreamException(path + " ends before " + (start + length));
            }
            return bytes;
        }
    }

    public void Update(float dt)
    {
        lock (this)
        {
            if (reader == null)
            {
                return;
            }
            idleTime += dt;
            if (idleTime >= closeTime)
            {
                close();
            }
        }
    }

    public void close()
    {
        lock (this)
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
        }
    }
}
