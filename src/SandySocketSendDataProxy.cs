using System;

/// <summary>
/// A message to send: addMsgHead writes the header, the add*Data writers the payload items, and
/// createSendByteArray makes the frame (framing: see ByteArray).
/// </summary>
public class SandySocketSendDataProxy : DisposeData
{
    /// <summary>Indices handed out so far (createIndex).</summary>
    public static int socket_total = 0;
    /// <summary>Compress the payload of the frames made from now on.</summary>
    public static bool needCompress = false;
    /// <summary>Log every message sent.</summary>
    public static bool logEnabled = false;

    public int socketIndex;
    public short msgHead;
    /// <summary>The id the reply comes back under (0: none).</summary>
    public short msgBackCode;
    /// <summary>Size of the last frame made.</summary>
    public int byte_total;

    private ByteArray data = new ByteArray();

    public SandySocketSendDataProxy()
    {
    }

    public void createIndex()
    {
        socketIndex = ++socket_total;
    }

    public short getHead()
    {
        return msgHead;
    }

    public void addMsgHead(short head)
    {
        msgHead = head;
        data.writeShort(head);
        data.writeShort(msgBackCode);
        data.writeShort(0);
        data.writeByte(0);
        createIndex();
    }

    public void addShortData(short v)
    {
        data.writeShort(v);
    }

    public void addIntData(int v)
    {
        data.writeInt(v);
    }

    public void addLongData(long v)
    {
        data.writeLong(v);
    }

    public void addFloatData(float v)
    {
        data.writeFloat(v);
    }

    public void addStringData(string v)
    {
        data.writeUTF(v);
    }

    public void addByteData(byte v)
    {
        data.writeByte(v);
    }

    public void addByteArray(byte[] v)
    {
        data.writeBytes(v, 0, v.Length);
    }

    public SocketLog createSendByteArray()
    {
        byte[] body = data.toArray();
        if (needCompress && body.Length > ByteArray.HEAD_SIZE)
        {
            byte[] payload = ByteArray.compress(body, ByteArray.HEAD_SIZE);
            Array.Resize(ref body, ByteArray.HEAD_SIZE + payload.Length);
            Buffer.BlockCopy(payload, 0, body, ByteArray.HEAD_SIZE, payload.Length);
            body[ByteArray.HEAD_SIZE - 1] |= 1;
        }
        ByteArray frame = new ByteArray();
        frame.writeInt(body.Length);
        frame.writeBytes(body, 0, body.Length);
        byte_total = frame.length;
        return new SocketLog(msgHead, socketIndex, frame.toArray());
    }

    public void clear()
    {
        data.clear();
        msgHead = 0;
        msgBackCode = 0;
        socketIndex = 0;
        byte_total = 0;
    }

    public override void Dispose()
    {
        clear();
        base.Dispose();
    }
}
