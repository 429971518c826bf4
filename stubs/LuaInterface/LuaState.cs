// Replacement for the tolua runtime's LuaState, on KeraLua's native Lua 5.4.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace LuaInterface
{
    /// <summary>
    /// One Lua interpreter with the binding registry: modules, classes (one metatable per bound type), enums,
    /// preloads, and the table of C# objects handed to Lua as userdata.
    /// C# functions are never called by Lua directly: each registered LuaCSFunction runs behind a managed
    /// trampoline and a small Lua wrapper, so an error reported by C# is raised by Lua's own <c>error</c>
    /// (no longjmp ever crosses a managed frame).
    /// </summary>
    public unsafe partial class LuaState : IDisposable
    {
        // ---------------- state registry ----------------
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly object statesLock = new object();

        internal IntPtr L;
        internal readonly object syncRoot = new object();

        int rtRef, wrapRef, newclassRef, setfuncRef, setvarRef, setnumRef, linkRef, moduleRef,
            tracebackRef, getpathRef, getRef, setRef, uboxRef;
        int defToStringRef, defEqRef;

        /// <summary>The LuaState owning L (L may be a coroutine of the state).</summary>
        public static LuaState Get(IntPtr L)
        {
            if (L == IntPtr.Zero) return null;
            LuaState s;
            lock (statesLock)
            {
                if (states.TryGetValue(L, out s)) return s;
            }
            // A coroutine: find its main thread through the registry.
            LuaNative.lua_rawgeti(L, LuaNative.LUA_REGISTRYINDEX, LuaNative.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaNative.lua_tothread(L, -1);
            LuaNative.lua_pop(L, 1);
            lock (statesLock)
            {
                states.TryGetValue(main, out s);
            }
            return s;
        }

        // ---------------- C# function dispatch ----------------
        static LuaCSFunction[] funcs = new LuaCSFunction[256];
        static int funcCount = 0;
        static readonly Dictionary<LuaCSFunction, int> funcIds = new Dictionary<LuaCSFunction, int>();
        static readonly object funcsLock = new object();
        static readonly IntPtr sentinel = Marshal.AllocHGlobal(8);
        static readonly IntPtr dispatchPtr = (IntPtr)(delegate* unmanaged[Cdecl]<IntPtr, int>)&Dispatch;
        static readonly IntPtr gcPtr = (IntPtr)(delegate* unmanaged[Cdecl]<IntPtr, int>)&GcDispatch;

        [ThreadStatic] static string pendingError;

        internal const int UdataSize = 8;
        internal const int UdataMagic = 0x70A1EE51;

        /// <summary>Records an error for the running C# function; its trampoline raises it in Lua once the function returns.</summary>
        internal static void SetPendingError(string msg)
        {
            pendingError = msg ?? "unknown error";
        }

        static int RegisterFunc(LuaCSFunction f)
        {
            lock (funcsLock)
            {
                int id;
                if (funcIds.TryGetValue(f, out id)) return id;
                if (funcCount == funcs.Length)
                {
                    LuaCSFunction[] n = new LuaCSFunction[funcs.Length * 2];
                    Array.Copy(funcs, n, funcs.Length);
                    funcs = n;
                }
                id = funcCount;
                funcs[id] = f;
                funcCount++;
                funcIds[f] = id;
                return id;
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int Dispatch(IntPtr L)
        {
            string err = null;
            int n = 0;
            try
            {
                int id = (int)LuaNative.lua_tointegerx(L, LuaNative.lua_upvalueindex(1), null);
                LuaCSFunction f = funcs[id];
                pendingError = null;
                n = f(L);
                err = pendingError;
            }
            catch (Exception e)
            {
                err = LuaDLL.ExceptionMessage(e, null, null);
            }
            pendingError = null;
            if (err != null)
            {
                try
                {
                    LuaNative.lua_settop(L, 0);
                    LuaNative.lua_pushlightuserdata(L, sentinel);
                    LuaNative.lua_pushstring(L, err);
                }
                catch { }
                return 2;
            }
            return n;
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static int GcDispatch(IntPtr L)
        {
            try
            {
                int id = ReadId(L, 1);
                if (id >= 0)
                {
                    LuaState s = Get(L);
                    if (s != null) s.FreeObject(id);
                }
            }
            catch { }
            return 0;
        }

        /// <summary>Object id of one of our userdata at idx, or -1.</summary>
        internal static int ReadId(IntPtr L, int idx)
        {
            if (LuaNative.lua_type(L, idx) != LuaNative.LUA_TUSERDATA) return -1;
            if (LuaNative.lua_rawlen(L, idx) != UdataSize) return -1;
            int* p = (int*)LuaNative.lua_touserdata(L, idx);
            if (p == null || p[1] != UdataMagic) return -1;
            return p[0];
        }

        // ---------------- construction ----------------
        public LuaState()
        {
            L = LuaNative.luaL_newstate();
            if (L == IntPtr.Zero) throw new LuaException("cannot create Lua state");
            lock (statesLock) states[L] = this;
            LuaNative.luaL_openlibs(L);

            byte[] src = Encoding.UTF8.GetBytes(Bootstrap.Source);
            if (LuaNative.luaL_loadbuffer(L, src, src.Length, "=tolua") != 0)
                throw new LuaException(LuaNative.lua_tostring(L, -1));
            LuaNative.lua_pushlightuserdata(L, sentinel);
            LuaNative.lua_pushcclosure(L, gcPtr, 0);
            PushWrappedRaw(new LuaCSFunction(LuaLog));
            if (LuaNative.lua_pcall(L, 3, 1, 0) != 0)
                throw new LuaException(LuaNative.lua_tostring(L, -1));
            rtRef = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);

            wrapRef = RtField("wrap");
            newclassRef = RtField("newclass");
            setfuncRef = RtField("setfunc");
            setvarRef = RtField("setvar");
            setnumRef = RtField("setnum");
            linkRef = RtField("link");
            moduleRef = RtField("module");
            tracebackRef = RtField("traceback");
            getpathRef = RtField("getpath");
            getRef = RtField("get");
            setRef = RtField("set");

            // Weak-valued cache: object id -> its userdata, so one C# object is one Lua value.
            LuaNative.lua_newtable(L);
            LuaNative.lua_newtable(L);
            LuaNative.lua_pushstring(L, "__mode");
            LuaNative.lua_pushstring(L, "v");
            LuaNative.lua_rawset(L, -3);
            LuaNative.lua_setmetatable(L, -2);
            uboxRef = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
            // Reverse map: function/table value -> its registry reference (one wrapper per Lua value).
            LuaNative.lua_newtable(L);
            refmapRef = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);

            PushWrapped(new LuaCSFunction(ToLua.op_ToString));
            defToStringRef = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
            PushWrapped(new LuaCSFunction(DefaultEquals));
            defEqRef = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);

            // print goes to Debugger.Log
            LuaNative.lua_pushglobaltable(L);
            LuaNative.lua_pushstring(L, "print");
            PushRef(rtRef);
            LuaNative.lua_pushstring(L, "print");
            LuaNative.lua_rawget(L, -2);
            LuaNative.lua_remove(L, -2);
            LuaNative.lua_rawset(L, -3);
            LuaNative.lua_pop(L, 1);
        }

        int RtField(string name)
        {
            PushRef(rtRef);
            LuaNative.lua_pushstring(L, name);
            LuaNative.lua_rawget(L, -2);
            int r = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
            LuaNative.lua_pop(L, 1);
            return r;
        }

        static int LuaLog(IntPtr L)
        {
            Debugger.Log(LuaNative.lua_tostring(L, 1) ?? "nil");
            return 0;
        }

        static int DefaultEquals(IntPtr L)
        {
            object a = ToLua.ToObject(L, 1);
            object b = ToLua.ToObject(L, 2);
            LuaNative.lua_pushboolean(L, (a == null ? b == null : a.Equals(b)) ? 1 : 0);
            return 1;
        }

        // ---------------- low-level helpers ----------------
        internal void PushRef(int r) { LuaNative.lua_rawgeti(L, LuaNative.LUA_REGISTRYINDEX, r); }
        internal static void PushRef(IntPtr L, int r) { LuaNative.lua_rawgeti(L, LuaNative.LUA_REGISTRYINDEX, r); }

        void PushWrappedRaw(LuaCSFunction f)
        {
            int id = RegisterFunc(f);
            LuaNative.lua_pushinteger(L, id);
            LuaNative.lua_pushcclosure(L, dispatchPtr, 1);
        }

        /// <summary>Pushes a Lua function that calls f and raises f's reported error as a Lua error.</summary>
        internal void PushWrapped(LuaCSFunction f)
        {
            if (f == null) { LuaNative.lua_pushnil(L); return; }
            PushRef(wrapRef);
            PushWrappedRaw(f);
            RtCall(1, 1);
        }

        /// <summary>Calls the function below nargs arguments (on L's main stack) and throws LuaException on error.</summary>
        void RtCall(int nargs, int nres)
        {
            int err = LuaNative.lua_pcall(L, nargs, nres, 0);
            if (err != 0)
            {
                string msg = LuaNative.lua_tostring(L, -1) ?? "error";
                LuaNative.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        /// <summary>Runs the function at stack top-nargs under the traceback handler; throws LuaException on error; leaves results from oldTop+1.</summary>
        internal int PCallTraceback(int nargs, int oldTop)
        {
            int funcIdx = LuaNative.lua_gettop(L) - nargs;
            PushRef(tracebackRef);
            LuaNative.lua_insert(L, funcIdx);
            int err = LuaNative.lua_pcall(L, nargs, LuaNative.LUA_MULTRET, funcIdx);
            if (err != 0)
            {
                string msg = LuaNative.lua_tostring(L, -1) ?? "error object is not a string";
                LuaNative.lua_settop(L, oldTop);
                throw new LuaException(msg);
            }
            LuaNative.lua_remove(L, funcIdx);
            return LuaNative.lua_gettop(L) - oldTop;
        }

        object[] PopResults(int oldTop)
        {
            int n = LuaNative.lua_gettop(L) - oldTop;
            object[] r = new object[Math.Max(n, 0)];
            for (int i = 0; i < n; i++) r[i] = ToLua.ToVarObject(L, oldTop + 1 + i);
            LuaNative.lua_settop(L, oldTop);
            return r;
        }

        // ---------------- running code ----------------
        public object[] DoString(string chunk, string chunkName = "LuaState.cs")
        {
            byte[] buf = Encoding.UTF8.GetBytes(chunk ?? "");
            return DoBuffer(buf, "@" + chunkName);
        }

        object[] DoBuffer(byte[] buf, string chunkName)
        {
            lock (syncRoot)
            {
                CheckDelayed();
                int oldTop = LuaNative.lua_gettop(L);
                if (LuaNative.luaL_loadbuffer(L, buf, buf.Length, chunkName) != 0)
                {
                    string msg = LuaNative.lua_tostring(L, -1);
                    LuaNative.lua_settop(L, oldTop);
                    throw new LuaException(msg);
                }
                PCallTraceback(0, oldTop);
                return PopResults(oldTop);
            }
        }

        readonly List<string> searchPaths = new List<string>();

        /// <summary>Adds dir/?.lua (and dir/?/init.lua) to the front of package.path; DoFile searches dir too.</summary>
        public void AddSearchPath(string fullPath)
        {
            // An empty path is ignored and a relative one is accepted, whereas tolua's
            // AddSearchPath throws LuaException for a path that is not rooted.
            if (string.IsNullOrEmpty(fullPath)) return;
            string dir = fullPath.Replace('\\', '/').TrimEnd('/');
            if (dir.EndsWith("?.lua")) dir = dir.Substring(0, dir.Length - 5).TrimEnd('/');
            lock (syncRoot)
            {
                if (searchPaths.Contains(dir)) return;
                searchPaths.Insert(0, dir);
                string path = GetPackageString("path");
                string add = dir + "/?.lua;" + dir + "/?/init.lua";
                SetPackageString("path", string.IsNullOrEmpty(path) ? add : add + ";" + path);
            }
        }

        string GetPackageString(string key)
        {
            LuaNative.lua_pushglobaltable(L);
            LuaNative.lua_pushstring(L, "package");
            LuaNative.lua_rawget(L, -2);
            LuaNative.lua_pushstring(L, key);
            LuaNative.lua_rawget(L, -2);
            string s = LuaNative.lua_tostring(L, -1);
            LuaNative.lua_pop(L, 3);
            return s;
        }

        void SetPackageString(string key, string value)
        {
            LuaNative.lua_pushglobaltable(L);
            LuaNative.lua_pushstring(L, "package");
            LuaNative.lua_rawget(L, -2);
            LuaNative.lua_pushstring(L, key);
            LuaNative.lua_pushstring(L, value);
            LuaNative.lua_rawset(L, -3);
            LuaNative.lua_pop(L, 2);
        }

        /// <summary>Finds a file by name: as given, then in each search path (".lua" appended when missing).</summary>
        public string FindFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return null;
            string name = fileName.Replace('\\', '/');
            if (File.Exists(name)) return name;
            string withExt = name.EndsWith(".lua") ? name : name + ".lua";
            if (File.Exists(withExt)) return withExt;
            string dotted = name.EndsWith(".lua") ? name : name.Replace('.', '/') + ".lua";
            foreach (string dir in searchPaths)
            {
                string p = dir + "/" + withExt;
                if (File.Exists(p)) return p;
                p = dir + "/" + dotted;
                if (File.Exists(p)) return p;
            }
            return null;
        }

        public object[] DoFile(string fileName)
        {
            // The file is looked up on disk through FindFile and read with File.ReadAllBytes, not
            // through tolua's LuaFileUtils loader.
            string path = FindFile(fileName);
            if (path == null) throw new LuaException(string.Format("cannot open {0}: file not found", fileName));
            byte[] buf = File.ReadAllBytes(path);
            return DoBuffer(buf, "@" + path);
        }

        /// <summary>Pushes the value at a dotted global path (e.g. "M.f") onto the main stack; nil when missing.</summary>
        internal void PushPath(string path)
        {
            int top = LuaNative.lua_gettop(L);
            PushRef(getpathRef);
            LuaNative.lua_pushstring(L, path);
            if (LuaNative.lua_pcall(L, 1, 1, 0) != 0)
            {
                LuaNative.lua_settop(L, top);
                LuaNative.lua_pushnil(L);
            }
        }

        /// <summary>The Lua function at a dotted global path, or null.</summary>
        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            lock (syncRoot)
            {
                PushPath(name);
                // beLogMiss is ignored, so a missing or non-function value gives null with no log
                // line, where tolua's GetFunction logs the miss when beLogMiss is true.
                if (LuaNative.lua_type(L, -1) != LuaNative.LUA_TFUNCTION)
                {
                    LuaNative.lua_pop(L, 1);
                    return null;
                }
                // Each successful call takes a new registry reference and a new wrapper, whereas
                // tolua's GetFunction caches wrappers by name and reuses them.
                int r = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
                return new LuaFunction(r, this);
            }
        }

        /// <summary>A LuaFunction for an existing registry reference (e.g. from ToLuaRef).</summary>
        public LuaFunction GetFunction(int reference)
        {
            return new LuaFunction(reference, this);
        }

        public LuaTable GetTable(string name, bool beLogMiss = true)
        {
            lock (syncRoot)
            {
                PushPath(name);
                // beLogMiss is ignored here too, whereas tolua's GetTable logs a missing table
                // when it is true.
                if (LuaNative.lua_type(L, -1) != LuaNative.LUA_TTABLE)
                {
                    LuaNative.lua_pop(L, 1);
                    return null;
                }
                int r = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
                return new LuaTable(r, this);
            }
        }

        // ---------------- raw stack access (UnzipToCacheNew) ----------------
        public int LuaGetTop() { lock (syncRoot) return LuaNative.lua_gettop(L); }
        public void LuaSetTop(int newTop) { lock (syncRoot) LuaNative.lua_settop(L, newTop); }
        public void LuaPop(int n) { lock (syncRoot) LuaNative.lua_pop(L, n); }

        /// <summary>Compiles buf[0..size) as a chunk named name and pushes it (or the error message). 0 on success.</summary>
        public int LuaLoadBuffer(byte[] buffer, int size, string name)
        {
            lock (syncRoot) return LuaNative.luaL_loadbuffer(L, buffer, size, name);
        }

        /// <summary>Pops the top value into the registry and returns its reference.</summary>
        public int ToLuaRef()
        {
            lock (syncRoot) return LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
        }

        public string LuaToString(int index)
        {
            lock (syncRoot)
            {
                int t = LuaNative.lua_type(L, index);
                // The C lua_tostring gives no string for booleans, nil and other values that are
                // neither strings nor numbers; this method instead returns "true"/"false", "nil"
                // or the type name (for example "table").
                if (t == LuaNative.LUA_TSTRING || t == LuaNative.LUA_TNUMBER) return LuaNative.lua_tostring(L, index);
                if (t == LuaNative.LUA_TBOOLEAN) return LuaNative.lua_toboolean(L, index) != 0 ? "true" : "false";
                if (t == LuaNative.LUA_TNIL) return "nil";
                return LuaNative.TypeName(t);
            }
        }

        // ---------------- references and GC ----------------
        readonly ConcurrentQueue<KeyValuePair<LuaBaseRef, int>> pendingReleases = new ConcurrentQueue<KeyValuePair<LuaBaseRef, int>>();
        readonly List<LuaBaseRef> delayed = new List<LuaBaseRef>();
        internal bool disposed;

        /// <summary>Disposes a function/table later (on the next Collect or top-level call), as tolua does for removed delegates.</summary>
        public void DelayDispose(LuaBaseRef br)
        {
            if (br == null) return;
            lock (delayed) delayed.Add(br);
        }

        internal void CheckDelayed()
        {
            KeyValuePair<LuaBaseRef, int> r;
            while (pendingReleases.TryDequeue(out r))
                if (!disposed) ReleaseNow(r.Key, r.Value);
            if (delayed.Count == 0 || callDepth > 0) return;
            LuaBaseRef[] list;
            lock (delayed) { list = delayed.ToArray(); delayed.Clear(); }
            foreach (LuaBaseRef b in list) b.Dispose();
        }

        internal int callDepth;

        /// <summary>Full garbage collection, plus pending reference releases.</summary>
        public void Collect()
        {
            lock (syncRoot)
            {
                if (disposed) return;
                CheckDelayed();
                LuaNative.lua_gc(L, LuaNative.LUA_GCCOLLECT, 0, 0, 0);
            }
        }

        public void Dispose()
        {
            lock (syncRoot)
            {
                if (disposed) return;
                IntPtr l = L;
                LuaNative.lua_close(l);
                disposed = true;
                lock (statesLock) states.Remove(l);
                objs.Clear();
                objIds.Clear();
                freeIds.Clear();
                L = IntPtr.Zero;
            }
        }

        // ---------------- Lua delegates (DelegateFactory) ----------------
        readonly Dictionary<long, WeakReference<LuaDelegate>> delegateMap = new Dictionary<long, WeakReference<LuaDelegate>>();

        static long DelegateKey(LuaFunction func, LuaTable self)
        {
            long k = func == null ? 0 : func.GetReference();
            if (self != null) k = (k << 32) | (uint)self.GetReference();
            return k;
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func)
        {
            return GetLuaDelegate(func, null);
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self)
        {
            if (func == null) return null;
            WeakReference<LuaDelegate> w;
            LuaDelegate d;
            lock (delegateMap)
            {
                if (delegateMap.TryGetValue(DelegateKey(func, self), out w) && w.TryGetTarget(out d) && d.func != null && !d.func.IsDisposed)
                    return d;
            }
            return null;
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func)
        {
            AddLuaDelegate(target, func, null);
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self)
        {
            if (target == null || func == null) return;
            lock (delegateMap) delegateMap[DelegateKey(func, self)] = new WeakReference<LuaDelegate>(target);
        }
    }
}
