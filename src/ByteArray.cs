using System;
using System.IO;
using System.IO.Compression;
using System.Text;

/// <summary>
/// Growable byte buffer that socket messages are written to and read from (big-endian).
///
/// Socket framing, the same for the game and the chat server, in both directions:
///   frame   = int bodyLength, body
///   body    = header, payload
///   header  = short msgHead, short msgBackCode, short errorCode, byte flags   (7 bytes)
///   flags   = bit 0 set: the payload is zlib-compressed (SandySocketSendDataProxy.needCompress)
///   payload = the message's items in order: short, int, long (times are longs, in milliseconds),
///             float (IEEE 754), byte, string (ushort byte count, then UTF-8), raw bytes
/// A request carries errorCode 0 and the id its reply comes back under in msgBackCode (0: none);
/// a reply with errorCode != 0 is an error. Once a socket has a key (setKey) the payload is
/// XORed with it, cycling, in both directions; the header never is.
/// </summary>
public class ByteArray
{
    public const int HEAD_SIZE = 7;

    private byte[] buffer;
    public int length;
    public int position;

    public ByteArray()
    {
        buffer = new byte[64];
    }

    public ByteArray(byte[] bytes)
    {
        buffer = bytes;
        length = bytes.Length;
    }

    private void ensure(int count)
    {
        if (position + count > buffer.Length)
        {
            Array.Resize(ref buffer, Math.Max(buffer.Length * 2, position + count));
        }
        if (position + count > length)
        {
            length = position + count;
        }
    }

    private void need(int count)
    {
        if (position + count > length)
        {
            throw new EndOfStreamException("ByteArray: " + count + " bytes wanted at " + position + ", length " + length);
        }
    }

    public void writeByte(byte b)
    {
        ensure(1);
        buffer[position++] = b;
    }

    public void writeShort(short v)
    {
        ensure(2);
        buffer[position++] = (byte)(v >> 8);
        buffer[position++] = (byte)v;
    }

    public void writeInt(int v)
    {
        ensure(4);
        for (int i = 3; i >= 0; i--)
        {
            buffer[position++] = (byte)(v >> (i * 8));
        }
    }

    public void writeLong(long v)
    {
        ensure(8);
        for (int i = 7; i >= 0; i--)
        {
            buffer[position++] = (byte)(v >> (i * 8));
        }
    }

    public void writeFloat(float v)
    {
        writeInt(BitConverter.SingleToInt32Bits(v));
    }

    public void writeUTF(string s)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(s ?? "");
        if (bytes.Length > ushort.MaxValue)
        {
            throw new ArgumentException("ByteArray.writeUTF: string longer than 65535 bytes");
        }
        writeShort((short)bytes.Length);
        writeBytes(bytes, 0, bytes.Length);
    }

    public void writeBytes(byte[] bytes, int offset, int count)
    {
        ensure(count);
        Buffer.BlockCopy(bytes, offset, buffer, position, count);
        position += count;
    }

    public byte readByte()
    {
        need(1);
        return buffer[position++];
    }

    public short readShort()
    {
        need(2);
        short v = (short)((buffer[position] << 8) | buffer[position + 1]);
        position += 2;
        return v;
    }

    public int readInt()
    {
        need(4);
        int v = 0;
        for (int i = 0; i < 4; i++)
        {
            v = (v << 8) | buffer[position++];
        }
        return v;
    }

    public long readLong()
    {
        need(8);
        long v = 0;
        for (int i = 0; i < 8; i++)
        {
            v = (v << 8) | buffer[position++];
        }
        return v;
    }

    public float readFloat()
    {
        return BitConverter.Int32BitsToSingle(readInt());
    }

    public string readUTF()
    {
        int count = (ushort)readShort();
        need(count);
        string s = Encoding.UTF8.GetString(buffer, position, count);
        position += count;
        return s;
    }

    public byte[] toArray()
    {
        byte[] bytes = new byte[length];
        Buffer.BlockCopy(buffer, 0, bytes, 0, length);
        return bytes;
    }

    public void clear()
    {
        length = 0;
        position = 0;
    }

    /// <summary>XORs bytes [offset, end) with the key, cycling from the key's start.</summary>
    public static void xor(byte[] bytes, int offset, byte[] key)
    {
        for (int i = offset; i < bytes.Length; i++)
        {
            bytes[i] ^= key[(i - offset) % key.Length];
        }
    }

    public static byte[] compress(byte[] bytes, int offset)
    {
        MemoryStream ms = new MemoryStream();
        using (ZLibStream z = new ZLibStream(ms, CompressionLevel.Fastest, true))
        {
            z.Write(bytes, offset, bytes.Length - offset);
        }
        return ms.ToArray();
    }

    public static byte[] uncompress(byte[] bytes, int offset)
    {
        MemoryStream ms = new MemoryStream();
        using (ZLibStream z = new ZLibStream(new MemoryStream(bytes, offset, bytes.Length - offset), CompressionMode.Decompress))
        {
            z.CopyTo(ms);
        }
        return ms.ToArray();
    }
}
