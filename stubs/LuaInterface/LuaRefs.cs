// Replacement for tolua's LuaBaseRef, LuaFunction and LuaTable: registry references to Lua values, on KeraLua's native Lua 5.4.
using System;
using System.Collections.Generic;
using System.Threading;

namespace LuaInterface
{
    /// <summary>A registry reference to a Lua function or table. One Lua value has one shared wrapper per state (reference counted).</summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;
        internal int count = 1;
        bool disposed;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            this.luaState = state;
        }

        public bool IsDisposed { get { return disposed; } }
        public bool IsAlive { get { return !disposed && luaState != null && !luaState.disposed; } }
        public int GetReference() { return reference; }
        public LuaState GetLuaState() { return luaState; }

        public void AddRef() { Interlocked.Increment(ref count); }

        public virtual void Dispose()
        {
            if (disposed) return;
            if (Interlocked.Decrement(ref count) > 0) return;
            disposed = true;
            System.GC.SuppressFinalize(this);
            if (luaState != null) luaState.ReleaseRef(this, reference, true);
        }

        ~LuaBaseRef()
        {
            if (!disposed && luaState != null) luaState.ReleaseRef(this, reference, false);
        }

        internal void PushRefValue(IntPtr L)
        {
            if (disposed || luaState == null || luaState.disposed) LuaNative.lua_pushnil(L);
            else LuaNative.lua_rawgeti(L, LuaNative.LUA_REGISTRYINDEX, reference);
        }

        public override bool Equals(object o)
        {
            LuaBaseRef r = o as LuaBaseRef;
            if (ReferenceEquals(r, null)) return false;
            return ReferenceEquals(this, r) || (luaState == r.luaState && reference == r.reference && !disposed && !r.disposed);
        }

        public override int GetHashCode() { return reference; }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            bool an = ReferenceEquals(a, null), bn = ReferenceEquals(b, null);
            if (an || bn) return an && bn;
            return a.Equals(b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b) { return !(a == b); }
    }

    /// <summary>A Lua function held from C#. Errors raised while it runs surface as LuaException (message and traceback).</summary>
    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        /// <summary>Calls the function with args (converted like ToLua.Push) and returns all results (ToLua.ToVarObject); an empty array for none.</summary>
        public object[] Call(params object[] args)
        {
            if (!IsAlive) throw new LuaException("attempt to call a disposed LuaFunction");
            return luaState.CallFunction(this, args, null);
        }

        public override string ToString() { return "function: ref " + reference; }
    }

    /// <summary>A Lua table held from C#. Indexers read and write through metamethods (a failing metamethod raises LuaException).</summary>
    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        public object this[string key]
        {
            get { return luaState.TableGet(this, key); }
            set { luaState.TableSet(this, key, value); }
        }

        /// <summary>The array part 1..#t.</summary>
        public object[] ToArray()
        {
            return luaState.TableToArray(this);
        }

        /// <summary>All pairs (raw traversal).</summary>
        public Dictionary<object, object> ToDictTable()
        {
            return luaState.TableToDict(this);
        }

        public override string ToString() { return "table: ref " + reference; }
    }

    /// <summary>A snapshot of a table's pairs.</summary>
    public class LuaDictTable : IEnumerable<KeyValuePair<object, object>>
    {
        readonly Dictionary<object, object> d;
        public LuaDictTable(Dictionary<object, object> d) { this.d = d; }
        public IEnumerator<KeyValuePair<object, object>> GetEnumerator() { return d.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return d.GetEnumerator(); }
    }
}
