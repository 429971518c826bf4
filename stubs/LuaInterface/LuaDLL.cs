// Replacement for tolua's LuaDLL (the C API surface the wraps call), on KeraLua's native Lua 5.4; errors never longjmp across C# frames.
using System;
using System.Reflection;

namespace LuaInterface
{
    /// <summary>
    /// The Lua C API as the wraps use it. Functions that raise errors in C (luaL_check*) throw LuaException here;
    /// toluaL_exception and luaL_throw record the message and the calling trampoline raises it as a Lua error
    /// once the wrap function returns (so a wrap's <c>return LuaDLL.toluaL_exception(L, e)</c> is the error exit).
    /// </summary>
    public static unsafe class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return LuaNative.lua_gettop(L); }

        public static void lua_pushboolean(IntPtr L, bool value) { LuaNative.lua_pushboolean(L, value ? 1 : 0); }
        public static void lua_pushstring(IntPtr L, string str) { LuaNative.lua_pushstring(L, str); }
        public static void lua_pushinteger(IntPtr L, long n) { LuaNative.lua_pushinteger(L, n); }
        public static void lua_pushnumber(IntPtr L, double n) { LuaNative.lua_pushnumber(L, n); }
        public static void lua_pushlightuserdata(IntPtr L, IntPtr udata) { LuaNative.lua_pushlightuserdata(L, udata); }

        public static double lua_tonumber(IntPtr L, int idx) { return LuaNative.lua_tonumber(L, idx); }
        public static bool lua_toboolean(IntPtr L, int idx) { return LuaNative.lua_toboolean(L, idx) != 0; }

        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            int isnum;
            double d = LuaNative.lua_tonumberx(L, stackPos, &isnum);
            if (isnum == 0) throw ToLua.ArgError(L, stackPos, "number");
            return d;
        }

        /// <summary>The boolean at stackPos; anything else (nil included) is an error.</summary>
        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            if (LuaNative.lua_type(L, stackPos) != LuaNative.LUA_TBOOLEAN) throw ToLua.ArgError(L, stackPos, "boolean");
            return LuaNative.lua_toboolean(L, stackPos) != 0;
        }

        // ---- 64-bit integers: Lua 5.4 integers are 64-bit, so these are plain integers ----
        public static long tolua_checkint64(IntPtr L, int stackPos)
        {
            int isnum;
            long n = LuaNative.lua_tointegerx(L, stackPos, &isnum);
            if (isnum != 0) return n;
            int t = LuaNative.lua_type(L, stackPos);
            if (t == LuaNative.LUA_TNUMBER) return (long)LuaNative.lua_tonumber(L, stackPos);
            if (t == LuaNative.LUA_TSTRING)
            {
                long v;
                if (long.TryParse(LuaNative.lua_tostring(L, stackPos), out v)) return v;
            }
            throw ToLua.ArgError(L, stackPos, "int64");
        }

        public static ulong tolua_checkuint64(IntPtr L, int stackPos)
        {
            int t = LuaNative.lua_type(L, stackPos);
            if (t == LuaNative.LUA_TNUMBER)
            {
                if (LuaNative.lua_isinteger(L, stackPos) != 0) return unchecked((ulong)LuaNative.lua_tointeger(L, stackPos));
                return (ulong)LuaNative.lua_tonumber(L, stackPos);
            }
            if (t == LuaNative.LUA_TSTRING)
            {
                ulong v;
                if (ulong.TryParse(LuaNative.lua_tostring(L, stackPos), out v)) return v;
            }
            throw ToLua.ArgError(L, stackPos, "uint64");
        }

        public static void tolua_pushint64(IntPtr L, long n) { LuaNative.lua_pushinteger(L, n); }

        /// <summary>Values above long.MaxValue go as (inexact) floats, the rest as integers.</summary>
        public static void tolua_pushuint64(IntPtr L, ulong n)
        {
            if (n <= long.MaxValue) LuaNative.lua_pushinteger(L, (long)n);
            else LuaNative.lua_pushnumber(L, n);
        }

        // ---- errors ----

        /// <summary>Raises msg as a Lua error when the calling C# function returns.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            LuaState.SetPendingError(message);
            return 0;
        }

        /// <summary>Raises the exception's message as a Lua error when the calling C# function returns.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            LuaState.SetPendingError(ExceptionMessage(e, null, msg == null ? null : msg));
            return 0;
        }

        /// <summary>As above; when the indexed object o is null (or a destroyed UnityEngine.Object) the error is msg ("attempt to index ... on a nil value").</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            bool isNull = o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null);
            LuaState.SetPendingError(isNull && msg != null ? msg : ExceptionMessage(e, null, null));
            return 0;
        }

        internal static string ExceptionMessage(Exception e, object o, string msg)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            if (e == null) return msg ?? "unknown error";
            return msg == null ? e.Message : msg + ": " + e.Message;
        }
    }
}
