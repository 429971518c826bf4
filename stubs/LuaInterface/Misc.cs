// Replacement for tolua's small runtime types: LuaCSFunction, MonoPInvokeCallbackAttribute, LuaException, LuaMisc, ObjectTranslator, Debugger.
using System;
using System.Text;

namespace LuaInterface
{
    /// <summary>A C# function callable from Lua: reads its arguments from the Lua stack of L and returns how many results it pushed.</summary>
    public delegate int LuaCSFunction(IntPtr L);

    /// <summary>Marks a method handed to native code as a callback (AOT platforms need it; here it is informational).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public Type type;
        public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }

    /// <summary>An error raised by Lua code (message and traceback) or by the binding layer.</summary>
    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg) { }
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    public static class LuaMisc
    {
        /// <summary>C#-style readable name: namespace-qualified, nested types with '.', generic arguments in angle brackets.</summary>
        public static string GetTypeName(Type t)
        {
            if (t == null) return "null";
            if (t.IsArray) return GetTypeName(t.GetElementType()) + "[" + new string(',', t.GetArrayRank() - 1) + "]";
            if (t.IsByRef) return GetTypeName(t.GetElementType()) + "&";
            if (t.IsGenericParameter) return t.Name;
            string name;
            if (t.IsNested && t.DeclaringType != null)
                name = GetTypeName(t.DeclaringType) + "." + StripArity(t.Name);
            else
                name = string.IsNullOrEmpty(t.Namespace) ? StripArity(t.Name) : t.Namespace + "." + StripArity(t.Name);
            if (t.IsGenericType)
            {
                Type[] args = t.GetGenericArguments();
                if (t.IsNested && t.DeclaringType != null && t.DeclaringType.IsGenericType)
                {
                    int outer = t.DeclaringType.GetGenericArguments().Length;
                    Type[] own = new Type[Math.Max(0, args.Length - outer)];
                    Array.Copy(args, outer, own, 0, own.Length);
                    args = own;
                }
                if (args.Length > 0)
                {
                    StringBuilder sb = new StringBuilder(name).Append('<');
                    for (int i = 0; i < args.Length; i++)
                    {
                        if (i > 0) sb.Append(", ");
                        sb.Append(GetTypeName(args[i]));
                    }
                    name = sb.Append('>').ToString();
                }
            }
            return name;
        }

        internal static string StripArity(string n)
        {
            int i = n.IndexOf('`');
            return i < 0 ? n : n.Substring(0, i);
        }
    }

    /// <summary>The per-state object table of tolua; here only a handle to the owning LuaState.</summary>
    public class ObjectTranslator
    {
        public readonly LuaState state;
        public ObjectTranslator(LuaState state) { this.state = state; }
    }

    /// <summary>Logging front end used by C# and (through LuaInterface_DebuggerWrap) by Lua.</summary>
    public static class Debugger
    {
        public static bool useLog = true;

        static string Format(string fmt, object[] args)
        {
            if (args == null || args.Length == 0) return fmt;
            try { return string.Format(fmt, args); }
            catch (FormatException) { return fmt + " " + string.Join(" ", Array.ConvertAll(args, a => a == null ? "null" : a.ToString())); }
        }

        public static void Log(string str) { if (useLog) UnityEngine.Debug.Log(str); }
        public static void Log(object message) { if (useLog) UnityEngine.Debug.Log(message); }
        public static void Log(string fmt, params object[] args) { if (useLog) UnityEngine.Debug.Log(Format(fmt, args)); }
    }
}
