// Replacement for tolua's ToLua (Check*/To*/Push* marshalling between the Lua stack and C#), on KeraLua's native Lua 5.4.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Marshalling. Lua nil/boolean/number/string map to null/bool/double/string; tables and functions to LuaTable/LuaFunction;
    /// every other C# value (class objects, structs, arrays, delegates, registered enums) is a userdata whose metatable is the
    /// class registered for its type (nearest registered base type; a reflection-bound class when none is registered).
    /// Check* functions throw LuaException "bad argument #n (expected T, got X)"; the wraps turn it into a Lua error.
    /// </summary>
    public static unsafe class ToLua
    {
        // ---------------- errors ----------------
        internal static LuaException ArgError(IntPtr L, int idx, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} (expected {1}, got {2})", idx, expected, LuaTypeName(L, idx)));
        }

        internal static LuaException ArgError(IntPtr L, int idx, Type expected)
        {
            return ArgError(L, idx, LuaMisc.GetTypeName(expected));
        }

        /// <summary>Lua type name, or the C# type name for one of our userdata.</summary>
        public static string LuaTypeName(IntPtr L, int idx)
        {
            int t = LuaNative.lua_type(L, idx);
            if (t == LuaNative.LUA_TUSERDATA)
            {
                object o = ToObject(L, idx);
                if (o != null) return LuaMisc.GetTypeName(o.GetType());
            }
            return LuaNative.TypeName(t);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaNative.lua_gettop(L);
            if (n != count)
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments (expected {1})", n, count));
        }

        // ---------------- reading ----------------
        internal static LuaState State(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            if (s == null) throw new LuaException("no LuaState for this lua_State");
            return s;
        }

        /// <summary>The C# object of our userdata at idx; null for anything else.</summary>
        public static object ToObject(IntPtr L, int idx)
        {
            int id = LuaState.ReadId(L, idx);
            if (id < 0) return null;
            LuaState s = LuaState.Get(L);
            return s == null ? null : s.GetObject(id);
        }

        /// <summary>Any Lua value as C#: nil→null, boolean→bool, number→double, string→string, table→LuaTable,
        /// function→LuaFunction, our userdata→its object, light userdata→IntPtr.</summary>
        public static object ToVarObject(IntPtr L, int idx)
        {
            switch (LuaNative.lua_type(L, idx))
            {
                case LuaNative.LUA_TBOOLEAN: return LuaNative.lua_toboolean(L, idx) != 0;
                case LuaNative.LUA_TNUMBER: return LuaNative.lua_tonumber(L, idx);
                case LuaNative.LUA_TSTRING: return LuaNative.lua_tostring(L, idx);
                case LuaNative.LUA_TTABLE: return State(L).GetRefObject(L, idx, false);
                case LuaNative.LUA_TFUNCTION: return State(L).GetRefObject(L, idx, true);
                case LuaNative.LUA_TUSERDATA: return ToObject(L, idx);
                case LuaNative.LUA_TLIGHTUSERDATA: return LuaNative.lua_touserdata(L, idx);
            }
            return null;
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            if (count <= 0) return new object[0];
            object[] r = new object[count];
            for (int i = 0; i < count; i++) r[i] = ToVarObject(L, stackPos + i);
            return r;
        }

        /// <summary>The string (or number as text) at idx; null otherwise.</summary>
        public static string ToString(IntPtr L, int idx)
        {
            int t = LuaNative.lua_type(L, idx);
            if (t == LuaNative.LUA_TSTRING) return LuaNative.lua_tostring(L, idx);
            if (t == LuaNative.LUA_TNUMBER)
            {
                // convert a copy so the argument slot keeps its type
                LuaNative.lua_pushvalue(L, idx);
                string s = LuaNative.lua_tostring(L, -1);
                LuaNative.lua_pop(L, 1);
                return s;
            }
            return null;
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            int t = LuaNative.lua_type(L, stackPos);
            if (t == LuaNative.LUA_TSTRING || t == LuaNative.LUA_TNUMBER) return ToString(L, stackPos);
            if (t == LuaNative.LUA_TNIL) return null;
            if (t == LuaNative.LUA_TUSERDATA)
            {
                string s = ToObject(L, stackPos) as string;
                if (s != null) return s;
            }
            throw ArgError(L, stackPos, "string");
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            int t = LuaNative.lua_type(L, stackPos);
            if (t == LuaNative.LUA_TFUNCTION) return (LuaFunction)State(L).GetRefObject(L, stackPos, true);
            if (t == LuaNative.LUA_TNIL) return null;
            throw ArgError(L, stackPos, "function");
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            int t = LuaNative.lua_type(L, stackPos);
            if (t == LuaNative.LUA_TTABLE) return (LuaTable)State(L).GetRefObject(L, stackPos, false);
            if (t == LuaNative.LUA_TNIL) return null;
            throw ArgError(L, stackPos, "table");
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            object o;
            if (TryConvert(L, stackPos, type, out o)) return o;
            throw ArgError(L, stackPos, type);
        }

        public static object CheckObject<T>(IntPtr L, int stackPos) where T : class
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        public static T[] CheckStructArray<T>(IntPtr L, int stackPos) where T : struct
        {
            return (T[])CheckObject(L, stackPos, typeof(T[]));
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int stackPos)
        {
            return (T[])CheckObject(L, stackPos, typeof(T[]));
        }

        public static T[] ToNumberArray<T>(IntPtr L, int stackPos)
        {
            object o;
            return TryConvert(L, stackPos, typeof(T[]), out o) ? (T[])o : null;
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos)
        {
            return (T[])CheckObject(L, stackPos, typeof(T[]));
        }

        /// <summary>A Lua string (raw bytes), a byte[] userdata or a table of numbers.</summary>
        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            int t = LuaNative.lua_type(L, stackPos);
            if (t == LuaNative.LUA_TSTRING) return LuaNative.lua_tobytes(L, stackPos);
            return (byte[])CheckObject(L, stackPos, typeof(byte[]));
        }

        public static Type CheckMonoType(IntPtr L, int stackPos)
        {
            return (Type)CheckObject(L, stackPos, typeof(Type));
        }

        public static object CheckDelegate<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        /// <summary>
        /// In this stub ToVector3, ToColor and ToBounds go through CheckObject. A table is read by
        /// its public fields, or a userdata must hold a boxed value of that type, and anything else
        /// throws LuaException. This is unlike tolua, whose ToVector3 reads the x, y and z of a Lua
        /// table without that type check.
        /// </summary>
        public static Vector3 ToVector3(IntPtr L, int stackPos) { return (Vector3)CheckObject(L, stackPos, typeof(Vector3)); }
        public static Color ToColor(IntPtr L, int stackPos) { return (Color)CheckObject(L, stackPos, typeof(Color)); }
        public static Bounds ToBounds(IntPtr L, int stackPos) { return (Bounds)CheckObject(L, stackPos, typeof(Bounds)); }

        // ---------------- conversion core ----------------
        static bool IsNumeric(Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: case TypeCode.Char:
                    return !t.IsEnum;
            }
            return false;
        }

        static object NumberTo(double d, long l, bool isInt, Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.SByte: return isInt ? (sbyte)l : (sbyte)d;
                case TypeCode.Byte: return isInt ? (byte)l : (byte)d;
                case TypeCode.Int16: return isInt ? (short)l : (short)d;
                case TypeCode.UInt16: return isInt ? (ushort)l : (ushort)d;
                case TypeCode.Char: return isInt ? (char)l : (char)d;
                case TypeCode.Int32: return isInt ? (int)l : (int)d;
                case TypeCode.UInt32: return isInt ? (uint)l : (uint)d;
                case TypeCode.Int64: return isInt ? l : (long)d;
                case TypeCode.UInt64: return isInt ? unchecked((ulong)l) : (ulong)d;
                case TypeCode.Single: return (float)d;
                case TypeCode.Decimal: return (decimal)d;
                default: return d;
            }
        }

        /// <summary>Converts the Lua value at idx to type t if it is compatible.</summary>
        public static bool TryConvert(IntPtr L, int idx, Type t, out object result)
        {
            result = null;
            int lt = LuaNative.lua_type(L, idx);
            if (t == null || t == typeof(object))
            {
                result = ToVarObject(L, idx);
                return true;
            }
            if (t.IsByRef) t = t.GetElementType();
            Type under = Nullable.GetUnderlyingType(t);
            if (under != null)
            {
                if (lt <= LuaNative.LUA_TNIL) return true;
                t = under;
            }
            switch (lt)
            {
                case LuaNative.LUA_TNONE:
                case LuaNative.LUA_TNIL:
                    return !t.IsValueType;
                case LuaNative.LUA_TNUMBER:
                    {
                        bool isInt = LuaNative.lua_isinteger(L, idx) != 0;
                        long l = isInt ? LuaNative.lua_tointeger(L, idx) : 0;
                        double d = LuaNative.lua_tonumber(L, idx);
                        if (t.IsEnum)
                        {
                            result = Enum.ToObject(t, isInt ? l : (long)d);
                            return true;
                        }
                        if (IsNumeric(t)) { result = NumberTo(d, l, isInt, t); return true; }
                        if (t == typeof(string)) { result = ToString(L, idx); return true; }
                        if (t.IsAssignableFrom(typeof(double))) { result = d; return true; }
                        return false;
                    }
                case LuaNative.LUA_TSTRING:
                    if (t == typeof(string) || t.IsAssignableFrom(typeof(string))) { result = LuaNative.lua_tostring(L, idx); return true; }
                    if (t == typeof(byte[])) { result = LuaNative.lua_tobytes(L, idx); return true; }
                    if (t == typeof(char[])) { result = LuaNative.lua_tostring(L, idx).ToCharArray(); return true; }
                    if (t == typeof(Type)) { result = FindType(LuaNative.lua_tostring(L, idx)); return result != null; }
                    return false;
                case LuaNative.LUA_TBOOLEAN:
                    if (t == typeof(bool) || t.IsAssignableFrom(typeof(bool))) { result = LuaNative.lua_toboolean(L, idx) != 0; return true; }
                    return false;
                case LuaNative.LUA_TFUNCTION:
                    if (t == typeof(LuaFunction) || t == typeof(LuaBaseRef)) { result = State(L).GetRefObject(L, idx, true); return true; }
                    if (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate))
                    {
                        LuaFunction f = (LuaFunction)State(L).GetRefObject(L, idx, true);
                        result = LuaDelegate.CreateDelegate(t, f, null);
                        return true;
                    }
                    return false;
                case LuaNative.LUA_TTABLE:
                    if (t == typeof(LuaTable) || t == typeof(LuaBaseRef)) { result = State(L).GetRefObject(L, idx, false); return true; }
                    return TableTo(L, idx, t, out result);
                case LuaNative.LUA_TUSERDATA:
                    {
                        int id = LuaState.ReadId(L, idx);
                        if (id < 0) return false;
                        object o = State(L).GetObject(id);
                        if (o == null) return !t.IsValueType;
                        if (t.IsInstanceOfType(o)) { result = o; return true; }
                        if (o is Enum && IsNumeric(t)) { result = Convert.ChangeType(o, t); return true; }
                        return false;
                    }
                case LuaNative.LUA_TLIGHTUSERDATA:
                    if (t == typeof(IntPtr)) { result = LuaNative.lua_touserdata(L, idx); return true; }
                    return false;
            }
            return false;
        }

        static bool TableTo(IntPtr L, int idx, Type t, out object result)
        {
            result = null;
            idx = LuaNative.lua_absindex(L, idx);
            LuaNative.lua_checkstack(L, 4);
            if (t.IsArray && t.GetArrayRank() == 1)
            {
                Type et = t.GetElementType();
                int n = (int)LuaNative.lua_rawlen(L, idx);
                Array arr = Array.CreateInstance(et, n);
                for (int i = 0; i < n; i++)
                {
                    LuaNative.lua_rawgeti(L, idx, i + 1);
                    object e;
                    bool ok = TryConvert(L, -1, et, out e);
                    LuaNative.lua_pop(L, 1);
                    if (!ok) return false;
                    arr.SetValue(e, i);
                }
                result = arr;
                return true;
            }
            if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(List<>) || t.GetGenericTypeDefinition() == typeof(IList<>)
                || t.GetGenericTypeDefinition() == typeof(IEnumerable<>)))
            {
                Type et = t.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                int n = (int)LuaNative.lua_rawlen(L, idx);
                for (int i = 0; i < n; i++)
                {
                    LuaNative.lua_rawgeti(L, idx, i + 1);
                    object e;
                    bool ok = TryConvert(L, -1, et, out e);
                    LuaNative.lua_pop(L, 1);
                    if (!ok) return false;
                    list.Add(e);
                }
                result = list;
                return true;
            }
            if (t.IsValueType && !t.IsPrimitive && !t.IsEnum)
            {
                // a struct from a table of its public fields ({x=1, y=2, z=3} for a Vector3)
                object box = Activator.CreateInstance(t);
                bool any = false;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    LuaNative.lua_pushstring(L, f.Name);
                    LuaNative.lua_rawget(L, idx);
                    if (LuaNative.lua_type(L, -1) != LuaNative.LUA_TNIL)
                    {
                        object v;
                        bool ok = TryConvert(L, -1, f.FieldType, out v);
                        LuaNative.lua_pop(L, 1);
                        if (!ok) return false;
                        f.SetValue(box, v);
                        any = true;
                    }
                    else LuaNative.lua_pop(L, 1);
                }
                if (!any) return false;
                result = box;
                return true;
            }
            return false;
        }

        /// <summary>A type by full name, searched in every loaded assembly.</summary>
        public static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Type t = Type.GetType(name);
            if (t != null) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name);
                if (t != null) return t;
            }
            return null;
        }

        /// <summary>Converts a C# value (e.g. a result from ToVarObject) to t: numbers between numeric types and enums, null to default.</summary>
        public static object ChangeType(object v, Type t)
        {
            if (t == null || t == typeof(object) || t == typeof(void)) return v;
            Type under = Nullable.GetUnderlyingType(t);
            if (v == null) return t.IsValueType && under == null ? Activator.CreateInstance(t) : null;
            if (under != null) t = under;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(v));
            if (IsNumeric(t) || t == typeof(bool) || t == typeof(string)) return Convert.ChangeType(v, t);
            if (t.IsArray && v is LuaTable)
            {
                object[] items = ((LuaTable)v).ToArray();
                Array arr = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(ChangeType(items[i], t.GetElementType()), i);
                return arr;
            }
            if (typeof(Delegate).IsAssignableFrom(t) && v is LuaFunction) return LuaDelegate.CreateDelegate(t, (LuaFunction)v, null);
            return v;
        }

        // ---------------- pushing ----------------
        public static void Push(IntPtr L, object obj)
        {
            if (obj == null) { LuaNative.lua_pushnil(L); return; }
            switch (Type.GetTypeCode(obj.GetType()))
            {
                case TypeCode.String: LuaNative.lua_pushstring(L, (string)obj); return;
                case TypeCode.Boolean: LuaNative.lua_pushboolean(L, (bool)obj ? 1 : 0); return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.Char:
                    if (obj is Enum) { Push(L, (Enum)obj); return; }
                    // Here Int64 and the smaller integer types all become native Lua 5.4 integers.
                    // tolua instead pushes a long as its int64 userdata.
                    LuaNative.lua_pushinteger(L, Convert.ToInt64(obj));
                    return;
                case TypeCode.UInt64:
                    if (obj is Enum) { Push(L, (Enum)obj); return; }
                    LuaDLL.tolua_pushuint64(L, (ulong)obj);
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    LuaNative.lua_pushnumber(L, Convert.ToDouble(obj));
                    return;
            }
            LuaBaseRef r = obj as LuaBaseRef;
            if (r != null) { r.PushRefValue(L); return; }
            if (obj is IntPtr) { LuaNative.lua_pushlightuserdata(L, (IntPtr)obj); return; }
            UnityEngine.Object uo = obj as UnityEngine.Object;
            if (!ReferenceEquals(uo, null) && uo == null) { LuaNative.lua_pushnil(L); return; }
            LuaState s = State(L);
            s.PushUserdata(L, obj, s.GetClassFor(obj.GetType()));
        }

        /// <summary>An enum value: userdata of its class when BeginEnum registered the type, else its number.</summary>
        public static void Push(IntPtr L, Enum e)
        {
            if (e == null) { LuaNative.lua_pushnil(L); return; }
            LuaState s = State(L);
            LuaState.ClassInfo ci = s.FindRegistered(e.GetType());
            if (ci == null)
            {
                if (Type.GetTypeCode(e.GetType()) == TypeCode.UInt64) LuaDLL.tolua_pushuint64(L, Convert.ToUInt64(e));
                else LuaNative.lua_pushinteger(L, Convert.ToInt64(e));
                return;
            }
            s.PushUserdata(L, e, ci);
        }

        public static void Push(IntPtr L, UnityEngine.Object obj) { Push(L, (object)obj); }
        public static void Push(IntPtr L, Delegate d) { Push(L, (object)d); }
        public static void Push(IntPtr L, Array a) { Push(L, (object)a); }
        /// <summary>
        /// In this stub Vector3, Color and Bounds go through Push(object) and arrive in Lua as
        /// userdata of the class registered for their type. tolua instead pushes these Unity value
        /// types as Lua tables carrying its Lua-side metatables.
        /// </summary>
        public static void Push(IntPtr L, Vector3 v) { Push(L, (object)v); }
        public static void Push(IntPtr L, Color v) { Push(L, (object)v); }
        public static void Push(IntPtr L, Bounds v) { Push(L, (object)v); }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, (object)o); }

        /// <summary>__tostring: the C# ToString() of the object.</summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            if (o != null) LuaNative.lua_pushstring(L, o.ToString());
            else if (LuaNative.lua_type(L, 1) == LuaNative.LUA_TUSERDATA) LuaNative.lua_pushstring(L, "null");
            else LuaNative.lua_pushstring(L, ToString(L, 1) ?? LuaNative.TypeName(LuaNative.lua_type(L, 1)));
            return 1;
        }
    }
}
