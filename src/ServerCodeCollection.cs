using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Message ids and their parsers. An id is known by name (a static short field of a server code
/// object such as ServerInterface, or a key of a Lua table); the parser of that name is a method
/// of a ServerCodeProxy (run on the receive thread) or a function of a Lua table (run on the main
/// thread, where Lua lives). A message with no parser gets its header read only.
/// </summary>
public static class ServerCodeCollection
{
    private static readonly object locker = new object();
    private static Dictionary<int, string> codeNames = new Dictionary<int, string>();
    private static Dictionary<string, KeyValuePair<ServerCodeProxy, MethodInfo>> parsers = new Dictionary<string, KeyValuePair<ServerCodeProxy, MethodInfo>>();
    private static Dictionary<string, string> luaParsers = new Dictionary<string, string>();
    private static ServerCodeProxy headParser = new ServerCodeProxy();

    public static void addServerInterface(object serverCode)
    {
        foreach (FieldInfo f in serverCode.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (f.FieldType == typeof(short) || f.FieldType == typeof(int))
            {
                addCode(Convert.ToInt32(f.GetValue(null)), f.Name);
            }
        }
    }

    public static void addParserServerCode(ServerCodeProxy parser)
    {
        foreach (MethodInfo m in parser.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            ParameterInfo[] ps = m.GetParameters();
            if (m.ReturnType == typeof(SandySocketReceiveDataProxy) && ps.Length == 1 && ps[0].ParameterType == typeof(ByteArray))
            {
                lock (locker)
                {
                    parsers[m.Name] = new KeyValuePair<ServerCodeProxy, MethodInfo>(parser, m);
                }
            }
        }
    }

    /// <summary>tab: message name = id.</summary>
    public static void addServerInterfaceLua(LuaTable tab, string tabname)
    {
        foreach (KeyValuePair<object, object> kv in tab.ToDictTable())
        {
            addCode(Convert.ToInt32(kv.Value), kv.Key.ToString());
        }
    }

    /// <summary>tab: message name = function(ByteArray) returning the proxy; it is called as tabname.name.</summary>
    public static void addParserServerCodeLua(LuaTable tab, string tabname)
    {
        foreach (KeyValuePair<object, object> kv in tab.ToDictTable())
        {
            if (kv.Value is LuaFunction)
            {
                lock (locker)
                {
                    luaParsers[kv.Key.ToString()] = tabname + "." + kv.Key;
                }
            }
        }
    }

    private static void addCode(int msgHead, string name)
    {
        lock (locker)
        {
            codeNames[msgHead] = name;
        }
    }

    private static string getName(int msgHead)
    {
        string name;
        lock (locker)
        {
            codeNames.TryGetValue(msgHead, out name);
        }
        return name;
    }

    /// <summary>
    /// Receive thread: parses buf with its C# parser, or reads the header when it has none.
    /// Returns null when the message's parser is in Lua (parseLua on the main thread).
    /// </summary>
    public static SandySocketReceiveDataProxy parse(int msgHead, ByteArray buf)
    {
        string name = getName(msgHead);
        KeyValuePair<ServerCodeProxy, MethodInfo> p = default(KeyValuePair<ServerCodeProxy, MethodInfo>);
        lock (locker)
        {
            if (name != null && luaParsers.ContainsKey(name))
            {
                return null;
            }
            if (name != null)
            {
                parsers.TryGetValue(name, out p);
            }
        }
        if (p.Value == null)
        {
            return headParser.createSocketReceiveDataProxy(buf);
        }
        try
        {
            return (SandySocketReceiveDataProxy)p.Value.Invoke(p.Key, new object[] { buf });
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    /// <summary>Main thread: runs the Lua parser of the message; its header only if it returns none.</summary>
    public static SandySocketReceiveDataProxy parseLua(ByteArray buf)
    {
        buf.position = 0;
        string fun;
        lock (locker)
        {
            luaParsers.TryGetValue(getName(buf.readShort()) ?? "", out fun);
        }
        object[] rets = fun == null ? null : SandyCallLuaTool.callLua(fun, buf, SceneEnum.scene0);
        SandySocketReceiveDataProxy d = rets != null && rets.Length > 0 ? rets[0] as SandySocketReceiveDataProxy : null;
        return d ?? headParser.createSocketReceiveDataProxy(buf);
    }
}
