// Replacement for the tolua runtime's LuaState (reference and call half): shared LuaFunction/LuaTable wrappers, calls into Lua.
using System;
using System.Collections.Generic;
using System.Threading;

namespace LuaInterface
{
    public partial class LuaState
    {
        int refmapRef;
        readonly Dictionary<int, WeakReference<LuaBaseRef>> refObjects = new Dictionary<int, WeakReference<LuaBaseRef>>();

        /// <summary>The shared LuaFunction/LuaTable for the value at idx of L (a coroutine of this state or its main thread).</summary>
        internal LuaBaseRef GetRefObject(IntPtr L, int idx, bool isFunction)
        {
            lock (syncRoot)
            {
                idx = LuaNative.lua_absindex(L, idx);
                LuaNative.lua_checkstack(L, 4);
                PushRef(L, refmapRef);
                LuaNative.lua_pushvalue(L, idx);
                LuaNative.lua_rawget(L, -2);
                int r;
                LuaBaseRef obj;
                WeakReference<LuaBaseRef> w;
                if (LuaNative.lua_type(L, -1) == LuaNative.LUA_TNUMBER)
                {
                    r = (int)LuaNative.lua_tointeger(L, -1);
                    LuaNative.lua_pop(L, 2);
                    if (refObjects.TryGetValue(r, out w) && w.TryGetTarget(out obj) && !obj.IsDisposed)
                    {
                        obj.AddRef();
                        return obj;
                    }
                }
                else
                {
                    LuaNative.lua_pop(L, 1);
                    LuaNative.lua_pushvalue(L, idx);
                    r = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
                    LuaNative.lua_pushvalue(L, idx);
                    LuaNative.lua_pushinteger(L, r);
                    LuaNative.lua_rawset(L, -3);
                    LuaNative.lua_pop(L, 1);
                }
                obj = isFunction ? (LuaBaseRef)new LuaFunction(r, this) : new LuaTable(r, this);
                refObjects[r] = new WeakReference<LuaBaseRef>(obj);
                return obj;
            }
        }

        internal void ReleaseRef(LuaBaseRef obj, int reference, bool onOwnerThread)
        {
            if (disposed || reference <= 0) return;
            if (onOwnerThread && Monitor.TryEnter(syncRoot))
            {
                try { ReleaseNow(obj, reference); }
                finally { Monitor.Exit(syncRoot); }
            }
            else pendingReleases.Enqueue(new KeyValuePair<LuaBaseRef, int>(obj, reference));
        }

        void ReleaseNow(LuaBaseRef obj, int r)
        {
            if (disposed) return;
            WeakReference<LuaBaseRef> w;
            LuaBaseRef cur;
            if (refObjects.TryGetValue(r, out w))
            {
                // A newer wrapper owns this reference: leave it alone.
                if (w.TryGetTarget(out cur) && !ReferenceEquals(cur, obj) && !cur.IsDisposed) return;
                refObjects.Remove(r);
            }
            PushRef(refmapRef);
            PushRef(r);
            LuaNative.lua_pushvalue(L, -1);
            LuaNative.lua_rawget(L, -3);
            bool mapped = LuaNative.lua_type(L, -1) == LuaNative.LUA_TNUMBER && LuaNative.lua_tointeger(L, -1) == r;
            LuaNative.lua_pop(L, 1);
            if (mapped && LuaNative.lua_type(L, -1) != LuaNative.LUA_TNIL)
            {
                LuaNative.lua_pushnil(L);
                LuaNative.lua_rawset(L, -3);
            }
            else LuaNative.lua_pop(L, 1);
            LuaNative.lua_pop(L, 1);
            LuaNative.luaL_unref(L, LuaNative.LUA_REGISTRYINDEX, r);
        }

        internal object[] CallFunction(LuaFunction func, object[] args, LuaTable self)
        {
            lock (syncRoot)
            {
                if (callDepth == 0) CheckDelayed();
                int n = args == null ? 0 : args.Length;
                int oldTop = LuaNative.lua_gettop(L);
                if (LuaNative.lua_checkstack(L, n + 8) == 0) throw new LuaException("stack overflow");
                func.PushRefValue(L);
                if (self != null) { self.PushRefValue(L); n++; }
                if (args != null) for (int i = 0; i < args.Length; i++) ToLua.Push(L, args[i]);
                callDepth++;
                try
                {
                    PCallTraceback(n, oldTop);
                }
                finally
                {
                    callDepth--;
                }
                return PopResults(oldTop);
            }
        }

        internal object TableGet(LuaTable t, object key)
        {
            lock (syncRoot)
            {
                int top = LuaNative.lua_gettop(L);
                try
                {
                    PushRef(getRef);
                    t.PushRefValue(L);
                    ToLua.Push(L, key);
                    RtCall(2, 1);
                    return ToLua.ToVarObject(L, -1);
                }
                finally { LuaNative.lua_settop(L, top); }
            }
        }

        internal void TableSet(LuaTable t, object key, object value)
        {
            lock (syncRoot)
            {
                int top = LuaNative.lua_gettop(L);
                try
                {
                    PushRef(setRef);
                    t.PushRefValue(L);
                    ToLua.Push(L, key);
                    ToLua.Push(L, value);
                    RtCall(3, 0);
                }
                finally { LuaNative.lua_settop(L, top); }
            }
        }

        internal object[] TableToArray(LuaTable t)
        {
            lock (syncRoot)
            {
                int top = LuaNative.lua_gettop(L);
                t.PushRefValue(L);
                int n = (int)LuaNative.lua_rawlen(L, -1);
                object[] r = new object[n];
                for (int i = 1; i <= n; i++)
                {
                    LuaNative.lua_rawgeti(L, top + 1, i);
                    r[i - 1] = ToLua.ToVarObject(L, -1);
                    LuaNative.lua_pop(L, 1);
                }
                LuaNative.lua_settop(L, top);
                return r;
            }
        }

        internal Dictionary<object, object> TableToDict(LuaTable t)
        {
            lock (syncRoot)
            {
                int top = LuaNative.lua_gettop(L);
                Dictionary<object, object> d = new Dictionary<object, object>();
                t.PushRefValue(L);
                if (LuaNative.lua_type(L, -1) == LuaNative.LUA_TTABLE)
                {
                    LuaNative.lua_pushnil(L);
                    while (LuaNative.lua_next(L, top + 1) != 0)
                    {
                        object k = ToLua.ToVarObject(L, -2);
                        object v = ToLua.ToVarObject(L, -1);
                        if (k != null) d[k] = v;
                        LuaNative.lua_pop(L, 1);
                    }
                }
                LuaNative.lua_settop(L, top);
                return d;
            }
        }
    }
}
