// Replacement for tolua's LuaDelegate, DelegateTraits/TypeTraits/StackTraits and TypeChecker: C# delegates backed by Lua functions, generic type checks.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace LuaInterface
{
    /// <summary>The target object of a delegate that calls a Lua function (with self as first argument when set).</summary>
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;
        public MethodInfo method = null;

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        public override bool Equals(object o)
        {
            LuaDelegate d = o as LuaDelegate;
            if (ReferenceEquals(d, null)) return false;
            return func == d.func && self == d.self;
        }

        public override int GetHashCode()
        {
            return (func == null ? 0 : func.GetHashCode()) ^ (self == null ? 0 : self.GetHashCode() << 8);
        }

        /// <summary>Calls the Lua function with args (self first when set); returns the first result or null.</summary>
        public object InvokeLua(object[] args)
        {
            if (func == null || !func.IsAlive) return null;
            object[] r = func.GetLuaState().CallFunction(func, args, self);
            return r.Length > 0 ? r[0] : null;
        }

        // ---- delegates of any type over a LuaDelegate target ----
        static readonly Dictionary<Type, DynamicMethod> thunks = new Dictionary<Type, DynamicMethod>();
        // The makers installed through DelegateTraits<T>.Init (DelegateFactory's creators), used first for their types.
        internal static readonly Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>> creators = new Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>>();
        static readonly MethodInfo invokeLua = typeof(LuaDelegate).GetMethod("InvokeLua");
        static readonly MethodInfo changeType = typeof(ToLua).GetMethod("ChangeType");
        static readonly MethodInfo typeFromHandle = typeof(Type).GetMethod("GetTypeFromHandle");

        /// <summary>A delegate of type t whose Target is a LuaDelegate(func, self); arguments are boxed and pushed,
        /// the first Lua result is converted to the return type. A null func gives a do-nothing delegate.</summary>
        public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
        {
            Func<LuaFunction, LuaTable, bool, Delegate> create;
            lock (creators)
                creators.TryGetValue(t, out create);
            if (create != null) return create(func, self, self != null);
            // A type with no creator installed through DelegateTraits<T>.Init gets a delegate
            // built on the fly by IL emission (GetThunk) here, whereas tolua's DelegateFactory
            // rejects a delegate type it has not registered.
            LuaDelegate target = new LuaDelegate(func, self);
            Delegate d = GetThunk(t).CreateDelegate(t, target);
            target.method = d.Method;
            return d;
        }

        static DynamicMethod GetThunk(Type t)
        {
            lock (thunks)
            {
                DynamicMethod dm;
                if (thunks.TryGetValue(t, out dm)) return dm;
                MethodInfo inv = t.GetMethod("Invoke");
                if (inv == null) throw new LuaException(LuaMisc.GetTypeName(t) + " is not a delegate type");
                ParameterInfo[] ps = inv.GetParameters();
                Type[] types = new Type[ps.Length + 1];
                types[0] = typeof(LuaDelegate);
                for (int i = 0; i < ps.Length; i++) types[i + 1] = ps[i].ParameterType;
                dm = new DynamicMethod("LuaDelegate_" + t.Name, inv.ReturnType, types, typeof(LuaDelegate).Module, true);
                ILGenerator il = dm.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldc_I4, ps.Length);
                il.Emit(OpCodes.Newarr, typeof(object));
                for (int i = 0; i < ps.Length; i++)
                {
                    Type pt = ps[i].ParameterType;
                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldc_I4, i);
                    il.Emit(OpCodes.Ldarg, (short)(i + 1));
                    if (pt.IsByRef)
                    {
                        pt = pt.GetElementType();
                        il.Emit(OpCodes.Ldobj, pt);
                    }
                    if (pt.IsValueType) il.Emit(OpCodes.Box, pt);
                    il.Emit(OpCodes.Stelem_Ref);
                }
                il.Emit(OpCodes.Call, invokeLua);
                if (inv.ReturnType == typeof(void))
                {
                    il.Emit(OpCodes.Pop);
                }
                else
                {
                    il.Emit(OpCodes.Ldtoken, inv.ReturnType);
                    il.Emit(OpCodes.Call, typeFromHandle);
                    il.Emit(OpCodes.Call, changeType);
                    il.Emit(OpCodes.Unbox_Any, inv.ReturnType);
                }
                il.Emit(OpCodes.Ret);
                thunks[t] = dm;
                return dm;
            }
        }
    }

    /// <summary>Makes delegates of type T from Lua functions. DelegateFactory may install its own creator with Init.</summary>
    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, T> create;

        public static void Init(Func<LuaFunction, LuaTable, bool, T> func)
        {
            create = func;
            lock (LuaDelegate.creators)
                LuaDelegate.creators[typeof(T)] = (f, s, b) => func(f, s, b) as Delegate;
        }

        public static Delegate Create(LuaFunction func)
        {
            if (create != null) return create(func, null, false) as Delegate;
            return LuaDelegate.CreateDelegate(typeof(T), func, null);
        }

        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            if (create != null) return create(func, self, true) as Delegate;
            return LuaDelegate.CreateDelegate(typeof(T), func, self);
        }
    }

    /// <summary>Per-type "is the Lua value at pos a T" check; wraps may replace it.</summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = DefaultCheck;

        static bool DefaultCheck(IntPtr L, int pos)
        {
            return TypeChecker.CheckType(typeof(T), L, pos);
        }
    }

    /// <summary>Per-type push/check/to delegates; wraps may replace them.</summary>
    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = DefaultPush;
        public static Func<IntPtr, int, T> Check = DefaultCheck;

        static void DefaultPush(IntPtr L, T value) { ToLua.Push(L, (object)value); }
        static T DefaultCheck(IntPtr L, int pos) { return (T)ToLua.CheckObject(L, pos, typeof(T)); }
    }

    /// <summary>Type tests on Lua stack values, used by wraps to pick overloads.</summary>
    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin) && TypeTraits<T2>.Check(L, begin + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int begin)
        {
            return TypeTraits<T1>.Check(L, begin) && TypeTraits<T2>.Check(L, begin + 1) && TypeTraits<T3>.Check(L, begin + 2);
        }

        /// <summary>nil, a Lua function, or a delegate userdata of type t.</summary>
        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            int lt = LuaNative.lua_type(L, pos);
            if (lt == LuaNative.LUA_TNIL || lt == LuaNative.LUA_TFUNCTION) return true;
            if (lt == LuaNative.LUA_TUSERDATA)
            {
                object o = ToLua.ToObject(L, pos);
                return o != null && type.IsInstanceOfType(o);
            }
            return false;
        }

        /// <summary>An enum userdata of type t, or a number.</summary>
        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            int lt = LuaNative.lua_type(L, pos);
            if (lt == LuaNative.LUA_TNUMBER) return true;
            if (lt == LuaNative.LUA_TUSERDATA)
            {
                object o = ToLua.ToObject(L, pos);
                return o != null && o.GetType() == type;
            }
            return false;
        }

        /// <summary>Whether the value at pos can be converted to t (without converting it).</summary>
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            if (t == null || t == typeof(object)) return LuaNative.lua_type(L, pos) != LuaNative.LUA_TNONE;
            if (t.IsByRef) t = t.GetElementType();
            Type under = Nullable.GetUnderlyingType(t);
            int lt = LuaNative.lua_type(L, pos);
            if (under != null)
            {
                if (lt == LuaNative.LUA_TNIL) return true;
                t = under;
            }
            switch (lt)
            {
                case LuaNative.LUA_TNIL:
                    return !t.IsValueType;
                case LuaNative.LUA_TNUMBER:
                    return t.IsEnum || (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr)) || t == typeof(decimal)
                        || t == typeof(string) || t.IsAssignableFrom(typeof(double));
                case LuaNative.LUA_TSTRING:
                    return t == typeof(string) || t == typeof(byte[]) || t == typeof(char[]) || t.IsAssignableFrom(typeof(string));
                case LuaNative.LUA_TBOOLEAN:
                    return t == typeof(bool) || t.IsAssignableFrom(typeof(bool));
                case LuaNative.LUA_TFUNCTION:
                    return t == typeof(LuaFunction) || t == typeof(LuaBaseRef) || (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate));
                case LuaNative.LUA_TTABLE:
                    return t == typeof(LuaTable) || t == typeof(LuaBaseRef) || t.IsArray
                        || (t.IsValueType && !t.IsPrimitive && !t.IsEnum);
                case LuaNative.LUA_TUSERDATA:
                    {
                        if (LuaState.ReadId(L, pos) < 0) return false;
                        object o = ToLua.ToObject(L, pos);
                        return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
                    }
                case LuaNative.LUA_TLIGHTUSERDATA:
                    return t == typeof(IntPtr);
            }
            return false;
        }
    }
}
