using System;

/// <summary>A message ready to go out: its frame bytes (see ByteArray) and what the send log prints.</summary>
public class SocketLog
{
    public short msgHead;
    public int socketIndex;
    public byte[] bytes;
    public DateTime time = DateTime.Now;

    public SocketLog(short msgHead, int socketIndex, byte[] bytes)
    {
        this.msgHead = msgHead;
        this.socketIndex = socketIndex;
        this.bytes = bytes;
    }

    public override string ToString()
    {
        return "send msgHead:" + msgHead + " index:" + socketIndex + " bytes:" + bytes.Length + " " + time.ToString("HH:mm:ss.fff");
    }
}
