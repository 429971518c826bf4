using System;
using System.Collections.Generic;

/// <summary>
/// A received message, read item by item from its ByteArray (framing: see ByteArray). A parser
/// reads the header first (three shorts, then the flags byte: items 0-3), then the payload items
/// in their order; getItemData(i) returns item i.
/// </summary>
public class SandySocketReceiveDataProxy
{
    private ByteArray buf;
    private List<object> items = new List<object>();

    public void setByteArray(ByteArray b)
    {
        buf = b;
        buf.position = 0;
    }

    public void addShortData()
    {
        items.Add(buf.readShort());
    }

    public void addIntData()
    {
        items.Add(buf.readInt());
    }

    public void addLongData()
    {
        items.Add(buf.readLong());
    }

    public void addFloatData()
    {
        items.Add(buf.readFloat());
    }

    /// <summary>A signed byte (-128..127).</summary>
    public void addByteData()
    {
        items.Add((sbyte)buf.readByte());
    }

    /// <summary>An unsigned byte (0..255), as the header's flags.</summary>
    public void addByteData2()
    {
        items.Add(buf.readByte());
    }

    /// <summary>A length-prefixed string.</summary>
    public void addMutableString()
    {
        items.Add(buf.readUTF());
    }

    public object getItemData(int index)
    {
        if (index < 0 || index >= items.Count)
        {
            return null;
        }
        return items[index];
    }

    public int getMsgHead()
    {
        return Convert.ToInt32(items[0]);
    }

    public short getErrorCode()
    {
        return Convert.ToInt16(items[2]);
    }

    public bool isErrorCode()
    {
        return getErrorCode() != 0;
    }

    public void clear()
    {
        items.Clear();
        buf = null;
    }
}
