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
        public string name;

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

        public object[] LazyCall(params object[] args) { return Call(args); }


        public R Invoke<R>()
        {
            return First<R>(Call(new object[0]));
        }

        public R Invoke<T1, R>(T1 a1)
        {
            return First<R>(Call(new object[] { a1 }));
        }

        public R Invoke<T1, T2, R>(T1 a1, T2 a2)
        {
            return First<R>(Call(new object[] { a1, a2 }));
        }

        public R Invoke<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3)
        {
            return First<R>(Call(new object[] { a1, a2, a3 }));
        }

        public R Invoke<T1, T2, T3, T4, R>(T1 a1, T2 a2, T3 a3, T4 a4)
        {
            return First<R>(Call(new object[] { a1, a2, a3, a4 }));
        }

        static R First<R>(object[] r)
        {
            if (r == null || r.Length == 0) return default(R);
            return (R)ToLua.ChangeType(r[0], typeof(R));
        }

        // ---- tolua's step-by-step call protocol: BeginPCall, Push..., PCall, Check..., EndPCall ----
        int oldTop = -1;
        int argBase;
        int resultPos;
        bool entered;

        public void BeginPCall()
        {
            if (!IsAlive) throw new LuaException("attempt to call a disposed LuaFunction");
            Monitor.Enter(luaState.syncRoot);
            entered = true;
            IntPtr L = luaState.L;
            oldTop = LuaNative.lua_gettop(L);
            LuaNative.lua_checkstack(L, 32);
            PushRefValue(L);
            argBase = LuaNative.lua_gettop(L);
        }

        public void Push(object o) { LuaNative.lua_checkstack(luaState.L, 4); ToLua.Push(luaState.L, o); }
        public void Push(double d) { LuaNative.lua_pushnumber(luaState.L, d); }
        public void Push(int n) { LuaNative.lua_pushinteger(luaState.L, n); }
        public void Push(long n) { LuaNative.lua_pushinteger(luaState.L, n); }
        public void Push(bool b) { LuaNative.lua_pushboolean(luaState.L, b ? 1 : 0); }
        public void Push(string s) { LuaNative.lua_pushstring(luaState.L, s); }
        public void PushArgs(object[] args) { if (args != null) foreach (object o in args) Push(o); }

        public void PCall()
        {
            IntPtr L = luaState.L;
            int nargs = LuaNative.lua_gettop(L) - argBase;
            luaState.callDepth++;
            try
            {
                luaState.PCallTraceback(nargs, oldTop);
            }
            catch
            {
                EndPCall();
                throw;
            }
            finally
            {
                luaState.callDepth--;
            }
            resultPos = oldTop + 1;
        }

        object NextResult(Type t)
        {
            IntPtr L = luaState.L;
            int pos = resultPos++;
            if (pos > LuaNative.lua_gettop(L)) return t == null ? null : ToLua.ChangeType(null, t);
            return t == null ? ToLua.ToVarObject(L, pos) : ToLua.CheckObject(L, pos, t);
        }

        public double CheckNumber() { return Convert.ToDouble(NextResult(typeof(double))); }
        public float CheckFloat() { return Convert.ToSingle(NextResult(typeof(double))); }
        public int CheckInteger() { return Convert.ToInt32(NextResult(typeof(int))); }
        public long CheckLong() { return Convert.ToInt64(NextResult(typeof(long))); }
        public bool CheckBoolean() { return (bool)NextResult(typeof(bool)); }
        public string CheckString() { return (string)NextResult(typeof(string)); }
        public object CheckVariant() { return NextResult(null); }
        public LuaFunction CheckLuaFunction() { return (LuaFunction)NextResult(typeof(LuaFunction)); }
        public LuaTable CheckLuaTable() { return (LuaTable)NextResult(typeof(LuaTable)); }
        public object CheckObject(Type t) { return NextResult(t); }
        public T CheckValue<T>() { return (T)NextResult(typeof(T)); }

        public void EndPCall()
        {
            if (!entered) return;
            entered = false;
            if (oldTop >= 0 && !luaState.disposed) LuaNative.lua_settop(luaState.L, oldTop);
            oldTop = -1;
            Monitor.Exit(luaState.syncRoot);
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

        public object this[int key]
        {
            get { return luaState.TableGet(this, key); }
            set { luaState.TableSet(this, key, value); }
        }

        public object RawGet(object key) { return luaState.TableGet(this, key); }

        /// <summary>The # length (honours __len).</summary>
        public int Length { get { return luaState.TableLength(this); } }

        public LuaFunction GetLuaFunction(string name)
        {
            return luaState.TableGet(this, name) as LuaFunction;
        }

        public LuaTable GetTable(string name)
        {
            return luaState.TableGet(this, name) as LuaTable;
        }

        public T Get<T>(object key) { return (T)ToLua.ChangeType(luaState.TableGet(this, key), typeof(T)); }

        /// <summary>Calls this[name] with (args...) (no self).</summary>
        public object[] Call(string name, params object[] args)
        {
            LuaFunction f = GetLuaFunction(name);
            if (f == null) throw new LuaException("field " + name + " is not a function");
            return f.Call(args);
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

        public LuaDictTable ToDict() { return new LuaDictTable(ToDictTable()); }

        public override string ToString() { return "table: ref " + reference; }
    }

    /// <summary>A snapshot of a table's pairs.</summary>
    public class LuaDictTable : IEnumerable<KeyValuePair<object, object>>
    {
        readonly Dictionary<object, object> d;
        public LuaDictTable(Dictionary<object, object> d) { this.d = d; }
        public object this[object key] { get { object v; return d.TryGetValue(key, out v) ? v : null; } }
        public int Count { get { return d.Count; } }
        public IEnumerator<KeyValuePair<object, object>> GetEnumerator() { return d.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return d.GetEnumerator(); }
    }
}
