// Replacement for tolua's generated *Wrap classes where the project lacks them: one reflection-based class/enum registration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    /// <summary>
    /// Binds a C# type to Lua by reflection, the way a generated wrap would: inside the current module,
    /// BeginClass(t, baseType) + public methods (overloads picked by argument count, then by argument types),
    /// properties and fields (RegVar), constructors as "New", operators as metamethods, then EndClass.
    /// Enums get BeginEnum + one getter per value + IntToEnum.
    /// Members of t and of its base types up to the nearest base already registered are bound, so a class works
    /// whether or not its base class has a registration.
    /// </summary>
    public static class ReflectionWrap
    {
        public static void Register(LuaState L, Type t, Type baseType)
        {
            Register(L, t, baseType, null);
        }

        public static void Register(LuaState L, Type t, Type baseType, string name)
        {
            if (t.IsEnum)
            {
                RegisterEnum(L, t);
                return;
            }
            if (baseType == null && t.BaseType != null && t.BaseType != typeof(object) && !t.IsValueType) baseType = t.BaseType;
            L.BeginClass(t, baseType, name);
            BindMembers(L, t, false);
            L.EndClass();
        }

        public static void RegisterEnum(LuaState L, Type t)
        {
            L.BeginEnum(t);
            BindEnumValues(L, t);
            L.EndEnum();
        }

        static void BindEnumValues(LuaState L, Type t)
        {
            foreach (string n in Enum.GetNames(t))
            {
                object v = Enum.Parse(t, n);
                L.RegVar(n, l => { ToLua.Push(l, (Enum)v); return 1; }, null);
            }
            L.RegFunction("IntToEnum", l =>
            {
                long n = (long)LuaNative.lua_tonumber(l, 1);
                ToLua.Push(l, (Enum)Enum.ToObject(t, n));
                return 1;
            });
        }

        /// <summary>A class for objects of a type no registration covers (not placed in any module).</summary>
        internal static LuaState.ClassInfo CreateHiddenClass(LuaState L, Type t)
        {
            LuaState.ClassInfo saved = L.CurrentClass;
            LuaState.ClassInfo ci = L.CreateClass(t, null, LuaMisc.StripArity(t.Name), LuaMisc.GetTypeName(t), 0, t.IsEnum, true);
            L.SetCurrentClass(ci);
            try
            {
                if (t.IsEnum) BindEnumValues(L, t);
                else BindMembers(L, t, true);
            }
            finally
            {
                L.SetCurrentClass(saved);
            }
            return ci;
        }

        // ---------------- members ----------------
        const BindingFlags Declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

        static readonly Dictionary<string, string> operators = new Dictionary<string, string>
        {
            { "op_Addition", "__add" }, { "op_Subtraction", "__sub" }, { "op_Multiply", "__mul" },
            { "op_Division", "__div" }, { "op_Modulus", "__mod" }, { "op_UnaryNegation", "__unm" },
            { "op_Equality", "__eq" }, { "op_LessThan", "__lt" }, { "op_LessThanOrEqual", "__le" },
        };

        static void BindMembers(LuaState L, Type t, bool wholeChain)
        {
            // t and its bases up to the nearest registered one
            List<Type> types = new List<Type>();
            for (Type x = t; x != null; x = x.BaseType)
            {
                if (x != t && !wholeChain && L.FindRegistered(x) != null) break;
                if (x == typeof(object) && types.Count > 0 && !wholeChain) break;
                types.Add(x);
            }

            Dictionary<string, List<MethodBase>> groups = new Dictionary<string, List<MethodBase>>();
            HashSet<string> vars = new HashSet<string>();
            foreach (Type x in types)
            {
                foreach (MethodInfo m in x.GetMethods(Declared))
                {
                    if (m.IsGenericMethodDefinition || HasPointer(m)) continue;
                    string name = m.Name;
                    if (m.IsSpecialName)
                    {
                        string mm;
                        if (operators.TryGetValue(name, out mm)) name = mm;
                        else if (name != "get_Item" && name != "set_Item") continue;
                    }
                    List<MethodBase> g;
                    if (!groups.TryGetValue(name, out g)) { g = new List<MethodBase>(); groups[name] = g; }
                    if (!g.Exists(o => SameSignature(o, m))) g.Add(m);
                }
                foreach (PropertyInfo p in x.GetProperties(Declared))
                {
                    if (p.GetIndexParameters().Length > 0 || vars.Contains(p.Name)) continue;
                    vars.Add(p.Name);
                    PropertyInfo prop = p;
                    MethodInfo getter = p.GetGetMethod();
                    MethodInfo setter = p.GetSetMethod();
                    L.RegVar(p.Name,
                        getter == null ? null : new LuaCSFunction(l => GetProperty(l, prop, getter)),
                        setter == null ? null : new LuaCSFunction(l => SetProperty(l, prop, setter)));
                }
                foreach (FieldInfo f in x.GetFields(Declared))
                {
                    if (vars.Contains(f.Name) || f.FieldType.IsPointer) continue;
                    vars.Add(f.Name);
                    FieldInfo field = f;
                    bool ro = f.IsInitOnly || f.IsLiteral;
                    L.RegVar(f.Name, l => GetField(l, field), ro ? null : new LuaCSFunction(l => SetField(l, field)));
                }
            }
            foreach (KeyValuePair<string, List<MethodBase>> kv in groups)
            {
                if (vars.Contains(kv.Key)) continue;
                MethodBase[] cands = Sorted(kv.Value);
                L.RegFunction(kv.Key, l => CallGroup(l, cands, t, kv.Key));
            }

            // constructors
            List<MethodBase> ctors = new List<MethodBase>();
            if (!t.IsAbstract)
                foreach (ConstructorInfo c in t.GetConstructors(BindingFlags.Public | BindingFlags.Instance))
                    if (!HasPointer(c)) ctors.Add(c);
            if (ctors.Count > 0 || (t.IsValueType && !t.IsPrimitive))
            {
                MethodBase[] cands = Sorted(ctors);
                L.RegFunction("New", l => CallConstructor(l, cands, t));
            }

            if (typeof(Delegate).IsAssignableFrom(t) && t.GetMethod("Invoke") != null)
            {
                MethodBase[] inv = { t.GetMethod("Invoke") };
                L.RegFunction("__call", l => CallGroup(l, inv, t, "Invoke"));
            }

            if (t == typeof(Array))
            {
                L.RegNumberIndex(ArrayGet, ArraySet);
                L.RegFunction("__len", ArrayLength);
                L.RegFunction("ToTable", ArrayToTable);
            }
            else if (typeof(IList).IsAssignableFrom(t))
            {
                L.RegNumberIndex(ListGet, ListSet);
                L.RegFunction("__len", ListCount);
            }
        }

        static bool HasPointer(MethodBase m)
        {
            foreach (ParameterInfo p in m.GetParameters())
                if (p.ParameterType.IsPointer || p.ParameterType.IsByRefLike) return true;
            MethodInfo mi = m as MethodInfo;
            return mi != null && (mi.ReturnType.IsPointer || mi.ReturnType.IsByRefLike);
        }

        static bool SameSignature(MethodBase a, MethodBase b)
        {
            if (a.IsStatic != b.IsStatic) return false;
            ParameterInfo[] pa = a.GetParameters(), pb = b.GetParameters();
            if (pa.Length != pb.Length) return false;
            for (int i = 0; i < pa.Length; i++)
                if (pa[i].ParameterType != pb[i].ParameterType) return false;
            return true;
        }

        static bool IsParams(ParameterInfo p)
        {
            return p.ParameterType.IsArray && p.IsDefined(typeof(ParamArrayAttribute), false);
        }

        /// <summary>Exact-arity overloads before params ones; specific parameter types before object.</summary>
        static MethodBase[] Sorted(List<MethodBase> list)
        {
            MethodBase[] a = list.ToArray();
            Array.Sort(a, (x, y) => Score(x).CompareTo(Score(y)));
            return a;
        }

        static int Score(MethodBase m)
        {
            int s = 0;
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length > 0 && IsParams(ps[ps.Length - 1])) s += 1000;
            foreach (ParameterInfo p in ps)
            {
                if (p.ParameterType == typeof(object)) s += 10;
                else if (p.ParameterType.IsInterface || p.ParameterType.IsAbstract) s += 1;
                if (p.IsOptional) s += 100;
            }
            return s;
        }

        // ---------------- calls ----------------
        static int CallGroup(IntPtr L, MethodBase[] cands, Type t, string name)
        {
            int n = LuaNative.lua_gettop(L);
            object self = null;
            bool haveSelf = false;
            if (n >= 1 && LuaNative.lua_type(L, 1) == LuaNative.LUA_TUSERDATA)
            {
                self = ToLua.ToObject(L, 1);
                haveSelf = self != null;
            }
            // instance overloads first when the first argument is an instance
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (MethodBase m in cands)
                {
                    bool inst = !m.IsStatic;
                    if (pass == 0 && !inst) continue;
                    if (pass == 1 && inst) continue;
                    int first = 1;
                    if (inst)
                    {
                        if (!haveSelf || !m.DeclaringType.IsInstanceOfType(self)) continue;
                        first = 2;
                    }
                    object[] args;
                    if (!Match(L, m, first, n, out args)) continue;
                    // Any exception thrown by the bound method reaches the caller wrapped in
                    // TargetInvocationException, because MethodBase.Invoke wraps it. A call made
                    // directly in compiled code would let the original exception through.
                    object ret = m.Invoke(inst ? self : null, args);
                    return PushResults(L, m, ret, args);
                }
            }
            throw new LuaException(string.Format("invalid arguments to method: {0}.{1}", LuaMisc.GetTypeName(t), name));
        }

        static int CallConstructor(IntPtr L, MethodBase[] cands, Type t)
        {
            int n = LuaNative.lua_gettop(L);
            if (n == 0 && t.IsValueType)
            {
                ToLua.Push(L, Activator.CreateInstance(t));
                return 1;
            }
            foreach (MethodBase m in cands)
            {
                object[] args;
                if (!Match(L, m, 1, n, out args)) continue;
                // ConstructorInfo.Invoke also wraps an exception thrown by the constructor in
                // TargetInvocationException, unlike a direct `new`.
                object o = ((ConstructorInfo)m).Invoke(args);
                ToLua.Push(L, o);
                return 1;
            }
            throw new LuaException("invalid arguments to ctor method: " + LuaMisc.GetTypeName(t) + ".New");
        }

        /// <summary>Checks and converts Lua arguments first..n to m's parameters (optional and params supported).</summary>
        static bool Match(IntPtr L, MethodBase m, int first, int n, out object[] args)
        {
            args = null;
            ParameterInfo[] ps = m.GetParameters();
            int count = n - first + 1;
            bool hasParams = ps.Length > 0 && IsParams(ps[ps.Length - 1]);
            int fixedCount = hasParams ? ps.Length - 1 : ps.Length;
            if (count > fixedCount && !hasParams) return false;
            for (int i = count; i < fixedCount; i++)
                if (!ps[i].IsOptional && !ps[i].IsOut) return false;
            for (int i = 0; i < Math.Min(count, fixedCount); i++)
            {
                if (ps[i].IsOut) continue;
                if (!TypeChecker.CheckType(ps[i].ParameterType, L, first + i)) return false;
            }
            Type elem = hasParams ? ps[ps.Length - 1].ParameterType.GetElementType() : null;
            if (hasParams)
                for (int i = fixedCount; i < count; i++)
                    if (!TypeChecker.CheckType(elem, L, first + i)) return false;

            args = new object[ps.Length];
            for (int i = 0; i < fixedCount; i++)
            {
                Type pt = ps[i].ParameterType;
                if (i < count && !ps[i].IsOut)
                {
                    object v;
                    if (!ToLua.TryConvert(L, first + i, pt, out v)) return false;
                    args[i] = v;
                }
                else if (ps[i].IsOptional && ps[i].HasDefaultValue && ps[i].DefaultValue != DBNull.Value)
                    args[i] = ps[i].DefaultValue;
                else
                {
                    Type et = pt.IsByRef ? pt.GetElementType() : pt;
                    args[i] = et.IsValueType ? Activator.CreateInstance(et) : null;
                }
            }
            if (hasParams)
            {
                int extra = Math.Max(0, count - fixedCount);
                // a single argument that already is the array is passed as is
                if (extra == 1 && LuaNative.lua_type(L, first + fixedCount) == LuaNative.LUA_TUSERDATA
                    && ps[ps.Length - 1].ParameterType.IsInstanceOfType(ToLua.ToObject(L, first + fixedCount)))
                {
                    args[ps.Length - 1] = ToLua.ToObject(L, first + fixedCount);
                }
                else
                {
                    Array arr = Array.CreateInstance(elem, extra);
                    for (int i = 0; i < extra; i++)
                    {
                        object v;
                        if (!ToLua.TryConvert(L, first + fixedCount + i, elem, out v)) return false;
                        arr.SetValue(v, i);
                    }
                    args[ps.Length - 1] = arr;
                }
            }
            return true;
        }

        static int PushResults(IntPtr L, MethodBase m, object ret, object[] args)
        {
            int pushed = 0;
            MethodInfo mi = m as MethodInfo;
            if (mi != null && mi.ReturnType != typeof(void))
            {
                ToLua.Push(L, ret);
                pushed++;
            }
            ParameterInfo[] ps = m.GetParameters();
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ParameterType.IsByRef)
                {
                    LuaNative.lua_checkstack(L, 2);
                    ToLua.Push(L, args[i]);
                    pushed++;
                }
            }
            return pushed;
        }

        static object Self(IntPtr L, Type declaring, string member)
        {
            object o = ToLua.ToObject(L, 1);
            if (o == null) throw new LuaException("attempt to index " + member + " on a nil value");
            if (!declaring.IsInstanceOfType(o)) throw ToLua.ArgError(L, 1, declaring);
            return o;
        }

        static int GetProperty(IntPtr L, PropertyInfo p, MethodInfo getter)
        {
            object self = getter.IsStatic ? null : Self(L, p.DeclaringType, p.Name);
            ToLua.Push(L, getter.Invoke(self, null));
            return 1;
        }

        static int SetProperty(IntPtr L, PropertyInfo p, MethodInfo setter)
        {
            object self = setter.IsStatic ? null : Self(L, p.DeclaringType, p.Name);
            object v = ToLua.CheckObject(L, 2, p.PropertyType);
            setter.Invoke(self, new object[] { v });
            return 0;
        }

        static int GetField(IntPtr L, FieldInfo f)
        {
            object self = f.IsStatic ? null : Self(L, f.DeclaringType, f.Name);
            ToLua.Push(L, f.GetValue(self));
            return 1;
        }

        static int SetField(IntPtr L, FieldInfo f)
        {
            object self = f.IsStatic ? null : Self(L, f.DeclaringType, f.Name);
            object v = ToLua.CheckObject(L, 2, f.FieldType);
            f.SetValue(self, v);
            return 0;
        }

        // ---------------- arrays and lists (0-based integer keys, as in C#) ----------------
        static int ArrayGet(IntPtr L)
        {
            Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
            int i = (int)LuaDLL.luaL_checknumber(L, 2);
            // An out-of-range index is reported here as a LuaException that gives the index and
            // the length. Array.GetValue on its own would throw IndexOutOfRangeException instead.
            if (i < 0 || i >= a.Length) throw new LuaException(string.Format("array index {0} out of bounds (length {1})", i, a.Length));
            ToLua.Push(L, a.GetValue(i));
            return 1;
        }

        static int ArraySet(IntPtr L)
        {
            Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
            int i = (int)LuaDLL.luaL_checknumber(L, 2);
            if (i < 0 || i >= a.Length) throw new LuaException(string.Format("array index {0} out of bounds (length {1})", i, a.Length));
            a.SetValue(ToLua.CheckObject(L, 3, a.GetType().GetElementType()), i);
            return 0;
        }

        static int ArrayLength(IntPtr L)
        {
            Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
            LuaNative.lua_pushinteger(L, a.Length);
            return 1;
        }

        /// <summary>arr:ToTable() → a Lua sequence {arr[0], arr[1], ...}.</summary>
        static int ArrayToTable(IntPtr L)
        {
            Array a = (Array)ToLua.CheckObject(L, 1, typeof(Array));
            LuaNative.lua_createtable(L, a.Length, 0);
            for (int i = 0; i < a.Length; i++)
            {
                LuaNative.lua_checkstack(L, 3);
                ToLua.Push(L, a.GetValue(i));
                LuaNative.lua_rawseti(L, -2, i + 1);
            }
            return 1;
        }

        static int ListGet(IntPtr L)
        {
            IList a = (IList)ToLua.CheckObject(L, 1, typeof(IList));
            int i = (int)LuaDLL.luaL_checknumber(L, 2);
            // An index outside 0..Count-1 pushes nil here. List<T>'s own indexer throws
            // ArgumentOutOfRangeException in that case.
            if (i < 0 || i >= a.Count) { LuaNative.lua_pushnil(L); return 1; }
            ToLua.Push(L, a[i]);
            return 1;
        }

        static int ListSet(IntPtr L)
        {
            IList a = (IList)ToLua.CheckObject(L, 1, typeof(IList));
            int i = (int)LuaDLL.luaL_checknumber(L, 2);
            Type et = typeof(object);
            Type lt = a.GetType();
            if (lt.IsGenericType) et = lt.GetGenericArguments()[0];
            a[i] = ToLua.CheckObject(L, 3, et);
            return 0;
        }

        static int ListCount(IntPtr L)
        {
            IList a = (IList)ToLua.CheckObject(L, 1, typeof(IList));
            LuaNative.lua_pushinteger(L, a.Count);
            return 1;
        }
    }
}
