using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// After the update packages are parsed, adds their Lua files to the Lua cache on a worker thread,
/// over the chunks of lua.zip with the same name: run1 as bytes (SandyLuaInit.luacache), run2 as
/// compiled functions (SandyLuaInit.luacacheNew). completeCall then gets the number of files.
/// </summary>
public class UnBytesThread : ThreadBase
{
    public RequestMessageQueue completeCall;

    public void run1()
    {
        startThread(() => run(unBytes));
    }

    public void run2()
    {
        startThread(() => run(unBytesNew));
    }

    /// <summary>A file that cannot be read is logged; the cache keeps what was added before it.</summary>
    void run(Func<int> work)
    {
        int n = 0;
        try
        {
            n = work();
        }
        catch (Exception e)
        {
            trace(e.ToString());
        }
        if (thread != null && completeCall != null)
        {
            completeCall.push(new RequestMessage(this, n));
        }
    }

    List<KeyValuePair<string, UpdateVerFile>> luaFiles()
    {
        List<KeyValuePair<string, UpdateVerFile>> list = new List<KeyValuePair<string, UpdateVerFile>>();
        foreach (KeyValuePair<string, UpdateVerFile> kv in UpdateVerControl.lst_path)
        {
            if (kv.Value.isLua())
            {
                list.Add(kv);
            }
        }
        return list;
    }

    int unBytes()
    {
        int n = 0;
        foreach (KeyValuePair<string, UpdateVerFile> kv in luaFiles())
        {
            if (thread == null)
            {
                break;
            }
            SandyLuaInit.luacache[SandyLuaInit.getKey(kv.Key)] = kv.Value.read();
            n++;
        }
        return n;
    }

    int unBytesNew()
    {
        int n = 0;
        LuaState ls = LuaScriptMgr.Instance.getLuaStateNew();
        foreach (KeyValuePair<string, UpdateVerFile> kv in luaFiles())
        {
            if (thread == null)
            {
                break;
            }
            string key = SandyLuaInit.getKey(kv.Key);
            byte[] bytes = kv.Value.read();
            int oldtop = ls.LuaGetTop();
            if (ls.LuaLoadBuffer(bytes, bytes.Length, key) == 0)
            {
                SandyLuaInit.luacacheNew[key] = ls.GetFunction(ls.ToLuaRef());
                n++;
            }
            else
            {
                trace(ls.LuaToString(-1));
            }
            ls.LuaSetTop(oldtop);
        }
        return n;
    }
}
