// Replacement for the tolua runtime's LuaState (registration half): modules, classes, enums, preloads and the C# object table.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LuaInterface
{
    public unsafe partial class LuaState
    {
        // ---------------- C# objects living in Lua ----------------
        internal readonly List<object> objs = new List<object>();
        internal readonly Stack<int> freeIds = new Stack<int>();
        internal readonly Dictionary<object, int> objIds = new Dictionary<object, int>(ObjKeyComparer.Instance);

        /// <summary>Reference types by identity; enum values by value (so one enum value is one Lua value).</summary>
        sealed class ObjKeyComparer : IEqualityComparer<object>
        {
            public static readonly ObjKeyComparer Instance = new ObjKeyComparer();
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b) || (a is Enum && a.Equals(b)); }
            public int GetHashCode(object o) { return o is Enum ? o.GetHashCode() ^ o.GetType().GetHashCode() : RuntimeHelpers.GetHashCode(o); }
        }

        internal object GetObject(int id)
        {
            return id >= 0 && id < objs.Count ? objs[id] : null;
        }

        internal void FreeObject(int id)
        {
            if (id < 0 || id >= objs.Count) return;
            object o = objs[id];
            objs[id] = null;
            freeIds.Push(id);
            int cur;
            if (o != null && objIds.TryGetValue(o, out cur) && cur == id) objIds.Remove(o);
        }

        /// <summary>Pushes o as userdata with the metatable of ci (one userdata per reference object while it lives in Lua).</summary>
        internal void PushUserdata(IntPtr L, object o, ClassInfo ci)
        {
            bool cache = !o.GetType().IsValueType || o is Enum;
            int id;
            LuaNative.lua_checkstack(L, 4);
            if (cache && objIds.TryGetValue(o, out id))
            {
                PushRef(L, uboxRef);
                LuaNative.lua_rawgeti(L, -1, id);
                if (LuaNative.lua_type(L, -1) == LuaNative.LUA_TUSERDATA)
                {
                    LuaNative.lua_remove(L, -2);
                    return;
                }
                LuaNative.lua_pop(L, 2);
            }
            if (freeIds.Count > 0) { id = freeIds.Pop(); objs[id] = o; }
            else { id = objs.Count; objs.Add(o); }
            if (cache) objIds[o] = id;
            int* p = (int*)LuaNative.lua_newuserdatauv(L, (UIntPtr)UdataSize, 0);
            p[0] = id;
            p[1] = UdataMagic;
            PushRef(L, ci.reference);
            LuaNative.lua_setmetatable(L, -2);
            if (cache)
            {
                PushRef(L, uboxRef);
                LuaNative.lua_pushvalue(L, -2);
                LuaNative.lua_rawseti(L, -2, id);
                LuaNative.lua_pop(L, 1);
            }
        }

        // ---------------- classes ----------------
        internal sealed class ClassInfo
        {
            public Type type;
            public Type baseType;
            public int reference;
            public bool isEnum;
            public bool hidden;
            public Type[] chain;
            public string name;
        }

        readonly Dictionary<Type, ClassInfo> classes = new Dictionary<Type, ClassInfo>();
        readonly Dictionary<Type, ClassInfo> hiddenClasses = new Dictionary<Type, ClassInfo>();
        readonly Dictionary<Type, ClassInfo> metaCache = new Dictionary<Type, ClassInfo>();
        readonly Dictionary<Type, string> preloadTypes = new Dictionary<Type, string>();
        readonly List<int> moduleStack = new List<int>();
        readonly List<string> moduleNames = new List<string>();
        ClassInfo current;
        int preloadRef;

        static Type[] AncestorChain(Type baseType)
        {
            List<Type> l = new List<Type>();
            for (Type x = baseType; x != null; x = x.BaseType) l.Add(x);
            return l.ToArray();
        }

        internal ClassInfo FindRegistered(Type t)
        {
            ClassInfo ci;
            classes.TryGetValue(t, out ci);
            return ci;
        }

        /// <summary>The class (metatable) used for objects of runtime type t: the nearest registered type in its base chain,
        /// after trying a registered preload; otherwise a class bound by reflection for t itself.</summary>
        internal ClassInfo GetClassFor(Type t)
        {
            ClassInfo ci;
            if (metaCache.TryGetValue(t, out ci)) return ci;
            // a preload registered for t (or a base nearer than any registered one) is run first
            for (Type x = t; x != null && !t.IsArray; x = x.BaseType)
            {
                if (classes.ContainsKey(x)) break;
                string pre;
                if (preloadTypes.TryGetValue(x, out pre))
                {
                    preloadTypes.Remove(x);
                    RunRequire(pre);
                    break;
                }
            }
            ci = FindInChain(t);
            if (ci == null)
            {
                Type key = t.IsArray ? typeof(Array) : t;
                if (!hiddenClasses.TryGetValue(key, out ci))
                {
                    ci = ReflectionWrap.CreateHiddenClass(this, key);
                    hiddenClasses[key] = ci;
                }
            }
            metaCache[t] = ci;
            return ci;
        }

        ClassInfo FindInChain(Type t)
        {
            ClassInfo ci;
            if (t.IsArray)
                return classes.TryGetValue(typeof(Array), out ci) ? ci : null;
            for (Type x = t; x != null; x = x.BaseType)
                if (classes.TryGetValue(x, out ci)) return ci;
            return null;
        }

        void RunRequire(string name)
        {
            int top = LuaNative.lua_gettop(L);
            LuaNative.lua_pushglobaltable(L);
            LuaNative.lua_pushstring(L, "require");
            LuaNative.lua_rawget(L, -2);
            LuaNative.lua_pushstring(L, name);
            LuaNative.lua_pcall(L, 1, 0, 0);
            LuaNative.lua_settop(L, top);
        }

        int CurrentModuleRef()
        {
            if (moduleStack.Count == 0)
            {
                LuaNative.lua_pushglobaltable(L);
                moduleStack.Add(LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX));
                moduleNames.Add("");
            }
            return moduleStack[moduleStack.Count - 1];
        }

        string CurrentModuleName()
        {
            return moduleNames.Count == 0 ? "" : moduleNames[moduleNames.Count - 1];
        }

        /// <summary>Creates the class table (also the instance metatable); placed as parent[name] unless parentRef is 0.</summary>
        internal ClassInfo CreateClass(Type t, Type baseType, string name, string fullName, int parentRef, bool isEnum, bool hidden)
        {
            int top = LuaNative.lua_gettop(L);
            if (parentRef != 0) PushRef(parentRef); else LuaNative.lua_pushnil(L);   // top+1
            PushRef(newclassRef);                                                      // top+2
            if (parentRef != 0)
            {
                LuaNative.lua_pushstring(L, name);
                LuaNative.lua_rawget(L, top + 1);                                      // existing table (a module) is adopted
                bool adopt = LuaNative.lua_type(L, -1) == LuaNative.LUA_TTABLE;
                if (adopt)
                {
                    LuaNative.lua_pushstring(L, "__name");
                    LuaNative.lua_rawget(L, -2);
                    adopt = LuaNative.lua_type(L, -1) == LuaNative.LUA_TNIL;
                    LuaNative.lua_pop(L, 1);
                }
                if (!adopt) { LuaNative.lua_pop(L, 1); LuaNative.lua_pushnil(L); }
            }
            else LuaNative.lua_pushnil(L);
            LuaNative.lua_pushstring(L, fullName);
            PushRef(defToStringRef);
            PushRef(defEqRef);
            try { RtCall(4, 1); }
            catch { LuaNative.lua_settop(L, top); throw; }
            if (parentRef != 0)
            {
                LuaNative.lua_pushstring(L, name);
                LuaNative.lua_pushvalue(L, top + 2);
                LuaNative.lua_rawset(L, top + 1);
            }
            LuaNative.lua_pushvalue(L, top + 2);
            ClassInfo ci = new ClassInfo();
            ci.reference = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
            ci.type = t;
            ci.baseType = baseType;
            ci.isEnum = isEnum;
            ci.hidden = hidden;
            ci.name = fullName;
            ci.chain = AncestorChain(baseType);
            LuaNative.lua_settop(L, top);
            return ci;
        }

        // ---------------- modules ----------------
        public void BeginModule(string name)
        {
            lock (syncRoot)
            {
                if (name == null)
                {
                    LuaNative.lua_pushglobaltable(L);
                    moduleStack.Add(LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX));
                    moduleNames.Add("");
                    return;
                }
                int parent = CurrentModuleRef();
                string full = CurrentModuleName();
                PushModuleChain(parent, full, name);
                moduleStack.Add(LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX));
                moduleNames.Add(JoinName(full, name));
            }
        }

        static string JoinName(string a, string b) { return string.IsNullOrEmpty(a) ? b : a + "." + b; }

        /// <summary>Pushes parent.a.b.c (dotted name), creating missing module tables.</summary>
        void PushModuleChain(int parentRef, string parentName, string dotted)
        {
            PushRef(parentRef);
            string full = parentName;
            foreach (string part in dotted.Split('.'))
            {
                if (part.Length == 0) continue;
                full = JoinName(full, part);
                PushRef(moduleRef);
                LuaNative.lua_pushvalue(L, -2);
                LuaNative.lua_pushstring(L, part);
                LuaNative.lua_pushstring(L, full);
                RtCall(3, 1);
                LuaNative.lua_remove(L, -2);
            }
        }

        public void EndModule()
        {
            lock (syncRoot)
            {
                if (moduleStack.Count == 0) return;
                int r = moduleStack[moduleStack.Count - 1];
                moduleStack.RemoveAt(moduleStack.Count - 1);
                moduleNames.RemoveAt(moduleNames.Count - 1);
                LuaNative.luaL_unref(L, LuaNative.LUA_REGISTRYINDEX, r);
            }
        }

        /// <summary>Opens a module from the global table (used by preload loaders).</summary>
        public void BeginPreModule(string name)
        {
            lock (syncRoot)
            {
                LuaNative.lua_pushglobaltable(L);
                int g = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
                PushModuleChain(g, "", name ?? "");
                LuaNative.luaL_unref(L, LuaNative.LUA_REGISTRYINDEX, g);
                moduleStack.Add(LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX));
                moduleNames.Add(name ?? "");
            }
        }

        /// <summary>Closes the pre-module and pushes the value of reference (the class table) onto L as the loader's result.</summary>
        public void EndPreModule(IntPtr L, int reference)
        {
            EndModule();
            LuaNative.lua_rawgeti(L, LuaNative.LUA_REGISTRYINDEX, reference);
        }

        /// <summary>Registry reference of the class table (metatable) registered for t; LUA_REFNIL (-1) if none.</summary>
        public int GetMetaReference(Type t)
        {
            lock (syncRoot)
            {
                ClassInfo ci = FindRegistered(t);
                return ci == null ? -1 : ci.reference;
            }
        }

        // ---------------- classes and enums ----------------
        public int BeginClass(Type t, Type baseType, string name = null)
        {
            return BeginClassImpl(t, baseType, name, false);
        }

        int BeginClassImpl(Type t, Type baseType, string name, bool isEnum)
        {
            lock (syncRoot)
            {
                if (name == null) name = LuaMisc.StripArity(t.Name);
                int parent = CurrentModuleRef();
                ClassInfo ci;
                if (classes.TryGetValue(t, out ci))
                {
                    // registered again: keep the same class table, place it in this module too
                    PushRef(parent);
                    LuaNative.lua_pushstring(L, name);
                    PushRef(ci.reference);
                    LuaNative.lua_rawset(L, -3);
                    LuaNative.lua_pop(L, 1);
                    if (baseType != ci.baseType && baseType != null) { ci.baseType = baseType; ci.chain = AncestorChain(baseType); }
                }
                else
                {
                    ci = CreateClass(t, baseType, name, JoinName(CurrentModuleName(), name), parent, isEnum, false);
                    classes[t] = ci;
                }
                current = ci;
                metaCache.Clear();
                return ci.reference;
            }
        }

        public void EndClass()
        {
            lock (syncRoot)
            {
                ClassInfo ci = current;
                current = null;
                if (ci == null) return;
                Relink(ci);
                metaCache.Clear();
            }
        }

        /// <summary>Links ci and every registered class that derives from it to its nearest registered ancestor.</summary>
        void Relink(ClassInfo ci)
        {
            List<ClassInfo> affected = new List<ClassInfo>();
            affected.Add(ci);
            foreach (ClassInfo c in classes.Values)
                if (c != ci && Array.IndexOf(c.chain, ci.type) >= 0) affected.Add(c);
            affected.Sort((a, b) => a.chain.Length.CompareTo(b.chain.Length));
            foreach (ClassInfo c in affected) LinkToBase(c);
        }

        internal void LinkToBase(ClassInfo c)
        {
            ClassInfo b = null;
            foreach (Type x in c.chain)
                if (x != c.type && classes.TryGetValue(x, out b)) break;
            PushRef(linkRef);
            PushRef(c.reference);
            if (b != null) PushRef(b.reference); else LuaNative.lua_pushnil(L);
            RtCall(2, 0);
        }

        public int BeginEnum(Type t)
        {
            int r = BeginClassImpl(t, null, null, true);
            RegFunction("ToInt", new LuaCSFunction(EnumToInt));
            return r;
        }

        public void EndEnum() { EndClass(); }

        static int EnumToInt(IntPtr L)
        {
            object o = ToLua.ToObject(L, 1);
            if (o is Enum) LuaNative.lua_pushinteger(L, Convert.ToInt64(o));
            else LuaNative.lua_pushinteger(L, (long)LuaNative.lua_tonumber(L, 1));
            return 1;
        }

        /// <summary>Adds a function to the current class (method, static function or metamethod) or module.</summary>
        public void RegFunction(string name, LuaCSFunction func)
        {
            lock (syncRoot)
            {
                if (current != null)
                {
                    PushRef(setfuncRef);
                    PushRef(current.reference);
                    LuaNative.lua_pushstring(L, name);
                    PushWrapped(func);
                    RtCall(3, 0);
                }
                else
                {
                    PushRef(CurrentModuleRef());
                    LuaNative.lua_pushstring(L, name);
                    PushWrapped(func);
                    LuaNative.lua_rawset(L, -3);
                    LuaNative.lua_pop(L, 1);
                }
            }
        }

        /// <summary>Adds a property: get is called with (self) and set with (self, value); a null set makes it read-only.</summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            lock (syncRoot)
            {
                PushRef(setvarRef);
                PushRef(current != null ? current.reference : CurrentModuleRef());
                LuaNative.lua_pushstring(L, name);
                PushWrapped(get);
                PushWrapped(set);
                RtCall(4, 0);
            }
        }

        /// <summary>Integer-key access for the current class (arrays, lists): get(obj, k), set(obj, k, v).</summary>
        internal void RegNumberIndex(LuaCSFunction get, LuaCSFunction set)
        {
            lock (syncRoot)
            {
                PushRef(setnumRef);
                PushRef(current.reference);
                PushWrapped(get);
                PushWrapped(set);
                RtCall(3, 0);
            }
        }

        internal void SetCurrentClass(ClassInfo ci) { current = ci; }
        internal ClassInfo CurrentClass { get { return current; } }

        // ---------------- preload ----------------
        public void BeginPreLoad()
        {
            lock (syncRoot)
            {
                LuaNative.lua_pushglobaltable(L);
                LuaNative.lua_pushstring(L, "package");
                LuaNative.lua_rawget(L, -2);
                LuaNative.lua_pushstring(L, "preload");
                LuaNative.lua_rawget(L, -2);
                preloadRef = LuaNative.luaL_ref(L, LuaNative.LUA_REGISTRYINDEX);
                LuaNative.lua_pop(L, 2);
            }
        }

        /// <summary>package.preload[name] = func; objects of type t pushed before the require trigger it.</summary>
        public void AddPreLoad(string name, LuaCSFunction func, Type type)
        {
            lock (syncRoot)
            {
                if (preloadRef == 0) { BeginPreLoad(); }
                PushRef(preloadRef);
                LuaNative.lua_pushstring(L, name);
                PushWrapped(func);
                LuaNative.lua_rawset(L, -3);
                LuaNative.lua_pop(L, 1);
                if (type != null) preloadTypes[type] = name;
            }
        }

        public void EndPreLoad()
        {
            lock (syncRoot)
            {
                if (preloadRef != 0) LuaNative.luaL_unref(L, LuaNative.LUA_REGISTRYINDEX, preloadRef);
                preloadRef = 0;
            }
        }
    }
}
