// Part of the stand-in for UnityEngine.Object.Instantiate (Unity is not part of this project): copies a hierarchy with its components and serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

// Unity decides what to copy by [Serializable] and [NonSerialized], the flags these checks read.
#pragma warning disable SYSLIB0050

namespace UnityEngine
{
    /// <summary>
    /// Instantiate of a GameObject (or a component of one) copies its whole hierarchy. Component state
    /// is copied field by field: every field of the stand-in's own components, and the public or
    /// [SerializeField] fields of the project's scripts (as Unity serializes them). A reference to an
    /// object inside the copied hierarchy is rewritten to its copy; UnityEvents start with no runtime
    /// listeners, as in Unity.
    /// </summary>
    internal static class Cloner
    {
        /// <summary>
        /// Copies an object for Instantiate. For a GameObject, or a component of one, CloneTree
        /// rebuilds the hierarchy and records each original-to-copy pair in a map. CopyFields then
        /// fills every copied component's fields through CloneValue, which swaps in the copy for
        /// any reference found in the map. Other assets are copied on their own and named with
        /// "(Clone)".
        /// </summary>
        static readonly Assembly engine = typeof(Object).Assembly;

        /// <summary>Unity's own types copy all their fields; by namespace, as a test build may compile scripts into the same assembly.</summary>
        static bool IsEngine(Type t) { return t.Assembly == engine && t.Namespace != null && (t.Namespace == "UnityEngine" || t.Namespace.StartsWith("UnityEngine.")); }

        internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject;
            if (src == null && original is Component) src = ((Component)original).gameObject;
            if (src == null)
            {
                Object copy = original is ScriptableObject ? CloneScriptable((ScriptableObject)original) : original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(src, null, map);
            clone.name = src.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map, typeof(Component));

            Transform t = clone.transform;
            if (parent != null)
            {
                clone.parentObject = parent.gameObject;
                parent.gameObject.children.Add(clone);
            }
            if (position.HasValue)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else if (parent != null && worldSpace)
            {
                t.position = src.transform.position;
                t.rotation = src.transform.rotation;
            }

            foreach (GameObject go in clone.SelfAndDescendants()) go.isTemplate = false;
            if (clone.parentObject == null) GameObject.roots.Add(clone);
            clone.SyncActive();
            return original is Component ? map[original] : clone;
        }

        /// <summary>Objects and components with no lifecycle yet (built as templates).</summary>
        static GameObject CloneTree(GameObject src, GameObject parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, src.transform is RectTransform, true);
            go.SetActiveSelfSilently(src.activeSelf);
            go.layer = src.layer;
            go.tag = src.tag;
            go.isStatic = src.isStatic;
            map[src] = go;
            map[src.transform] = go.transform;
            if (parent != null)
            {
                go.parentObject = parent;
                parent.children.Add(go);
            }
            for (int i = 1; i < src.components.Count; i++)
            {
                Component c = src.components[i];
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.attachedObject = go;
                go.components.Add(copy);
                if (copy is MonoBehaviour) PlayerHost.Register((MonoBehaviour)copy);
                map[c] = copy;
            }
            foreach (GameObject child in src.children)
                if (!child.destroyed) CloneTree(child, go, map);
            return go;
        }

        static ScriptableObject CloneScriptable(ScriptableObject src)
        {
            ScriptableObject copy = ScriptableObject.CreateInstance(src.GetType());
            CopyFields(src, copy, new Dictionary<Object, Object>(), typeof(ScriptableObject));
            return copy;
        }

        static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map, Type stopAt)
        {
            for (Type t = src.GetType(); t != null && t != stopAt && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
            {
                bool builtIn = IsEngine(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!builtIn && !IsSerialized(f)) continue;
                    f.SetValue(dst, CloneValue(f.GetValue(src), map, 0));
                }
            }
            if (src is Behaviour) ((Behaviour)dst).enabled = ((Behaviour)src).enabled;
        }

        /// <summary>What Unity serializes on a script: public or [SerializeField], not static, const, readonly or [NonSerialized].</summary>
        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
            return IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            if (t.IsValueType) return IsEngine(t) || IsSerializableClass(t);
            return IsSerializableClass(t) && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && !t.IsGenericTypeDefinition;
        }

        static bool IsSerializableClass(Type t) { return (t.Attributes & TypeAttributes.Serializable) != 0; }

        static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = v.GetType();
            if (t.IsValueType || v is string || v is Delegate || depth > 8) return v;
            if (v is Events.UnityEventBase) return Activator.CreateInstance(t, true);
            if (t.IsArray)
            {
                Array a = (Array)v;
                Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), map, depth + 1), i);
                return copy;
            }
            if (t.IsGenericType)
            {
                Type def = t.GetGenericTypeDefinition();
                if (def == typeof(List<>))
                {
                    IList src = (IList)v;
                    IList copy = (IList)Activator.CreateInstance(t);
                    foreach (object e in src) copy.Add(CloneValue(e, map, depth + 1));
                    return copy;
                }
                if (def == typeof(Dictionary<,>))
                {
                    IDictionary src = (IDictionary)v;
                    IDictionary copy = (IDictionary)Activator.CreateInstance(t);
                    foreach (DictionaryEntry e in src) copy[e.Key] = CloneValue(e.Value, map, depth + 1);
                    return copy;
                }
                if (def == typeof(HashSet<>)) return Activator.CreateInstance(t, v);
            }
            if (IsSerializableClass(t) && !t.IsAbstract)
            {
                object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                    foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, CloneValue(f.GetValue(v), map, depth + 1));
                return copy;
            }
            return v;
        }
    }
}
