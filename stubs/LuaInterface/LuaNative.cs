// Stands in for tolua's native Lua binding: P/Invoke declarations of the Lua 5.4 C API in KeraLua's liblua54.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    /// <summary>Raw Lua 5.4 C API, bound to the native library that the KeraLua package ships.</summary>
    internal static unsafe class LuaNative
    {
        const string Lib = "lua54";

        public const int LUA_REGISTRYINDEX = -1000000 - 1000;
        public const int LUA_RIDX_MAINTHREAD = 1;
        public const int LUA_RIDX_GLOBALS = 2;
        public const int LUA_MULTRET = -1;

        public const int LUA_TNONE = -1;
        public const int LUA_TNIL = 0;
        public const int LUA_TBOOLEAN = 1;
        public const int LUA_TLIGHTUSERDATA = 2;
        public const int LUA_TNUMBER = 3;
        public const int LUA_TSTRING = 4;
        public const int LUA_TTABLE = 5;
        public const int LUA_TFUNCTION = 6;
        public const int LUA_TUSERDATA = 7;
        public const int LUA_TTHREAD = 8;

        public const int LUA_GCCOLLECT = 2;

        public static int lua_upvalueindex(int i) { return LUA_REGISTRYINDEX - i; }

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr luaL_newstate();
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_openlibs(IntPtr L);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_close(IntPtr L);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(IntPtr L);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_checkstack(IntPtr L, int n);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_type(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumberx(IntPtr L, int idx, int* isnum);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern long lua_tointegerx(IntPtr L, int idx, int* isnum);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_toboolean(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern ulong lua_rawlen(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_tothread(IntPtr L, int idx);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_pushlstring(IntPtr L, byte* s, UIntPtr len);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushboolean(IntPtr L, int b);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_next(IntPtr L, int idx);

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int msgh, IntPtr ctx, IntPtr k);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_loadbufferx(IntPtr L, byte* buff, UIntPtr sz, byte* name, byte* mode);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gc(IntPtr L, int what, int a, int b, int c);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_unref(IntPtr L, int t, int r);

        // ---- small helpers (macros of lua.h) ----
        public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        public static void lua_insert(IntPtr L, int idx) { lua_rotate(L, idx, 1); }
        public static void lua_remove(IntPtr L, int idx) { lua_rotate(L, idx, -1); lua_settop(L, -2); }
        public static void lua_newtable(IntPtr L) { lua_createtable(L, 0, 0); }
        public static int lua_pcall(IntPtr L, int nargs, int nresults, int msgh) { return lua_pcallk(L, nargs, nresults, msgh, IntPtr.Zero, IntPtr.Zero); }
        public static void lua_pushglobaltable(IntPtr L) { lua_rawgeti(L, LUA_REGISTRYINDEX, LUA_RIDX_GLOBALS); }

        public static double lua_tonumber(IntPtr L, int idx) { return lua_tonumberx(L, idx, null); }
        public static long lua_tointeger(IntPtr L, int idx) { return lua_tointegerx(L, idx, null); }

        public static void lua_pushstring(IntPtr L, string s)
        {
            // The string goes through lua_pushlstring with its UTF-8 byte count, so an embedded
            // '\0' is kept, whereas the C lua_pushstring measures the string with strlen and stops
            // at the first zero byte.
            if (s == null) { lua_pushnil(L); return; }
            int max = Encoding.UTF8.GetMaxByteCount(s.Length);
            if (max <= 512)
            {
                byte* buf = stackalloc byte[max];
                int n;
                fixed (char* c = s) n = Encoding.UTF8.GetBytes(c, s.Length, buf, max);
                lua_pushlstring(L, buf, (UIntPtr)n);
            }
            else
            {
                byte[] b = Encoding.UTF8.GetBytes(s);
                fixed (byte* p = b) lua_pushlstring(L, p, (UIntPtr)b.Length);
            }
        }

        /// <summary>String (or number converted in place) at idx; null for other types.</summary>
        public static string lua_tostring(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero) return null;
            return Encoding.UTF8.GetString((byte*)p, (int)len);
        }

        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero) return null;
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }

        public static int luaL_loadbuffer(IntPtr L, byte[] buf, int size, string name)
        {
            // A null name becomes the chunk name "chunk" here; the C luaL_loadbuffer passes NULL
            // on, and lua_load then names the chunk "?".
            byte[] nm = Encoding.UTF8.GetBytes((name ?? "chunk") + "\0");
            // A negative size or a null buffer loads zero bytes, and a size past the array end is
            // cut to the array length; the C function takes the size as given and reads that many
            // bytes.
            if (size < 0 || buf == null) size = 0;
            if (buf != null && size > buf.Length) size = buf.Length;
            byte dummy = 0;
            fixed (byte* pn = nm)
            fixed (byte* pb = buf)
            {
                byte* data = (buf == null || buf.Length == 0) ? &dummy : pb;
                return luaL_loadbufferx(L, data, (UIntPtr)size, pn, null);
            }
        }

        public static string TypeName(int t)
        {
            switch (t)
            {
                case LUA_TNONE: return "no value";
                case LUA_TNIL: return "nil";
                case LUA_TBOOLEAN: return "boolean";
                case LUA_TLIGHTUSERDATA: return "lightuserdata";
                case LUA_TNUMBER: return "number";
                case LUA_TSTRING: return "string";
                case LUA_TTABLE: return "table";
                case LUA_TFUNCTION: return "function";
                case LUA_TUSERDATA: return "userdata";
                case LUA_TTHREAD: return "thread";
            }
            return "?";
        }
    }
}
