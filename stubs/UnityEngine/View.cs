// Part of the stand-in for Unity's prefabs and serialized assets (Unity is not part of this project): builds views and ScriptableObjects from JSON.
//
// View file "<name>.prefab.json":
//   {"name": "root", "active": true, "layer": 5, "tag": "Untagged",
//    "components": ["RectTransform", "Canvas", "UILoading"],
//    "fields": {"Text.text": "...", "RectTransform.sizeDelta": [640, 1136],
//               "checkManager.btnLoadToTxt": {"ref": "panel/btnSave", "type": "Button"}},
//    "children": [ { ...same shape... } ]}
// Every key is optional. "components" are type names: the project's global namespace first, then
// UnityEngine, UnityEngine.UI, UnityEngine.EventSystems (a full name with dots also works); an unknown
// name logs "The referenced script (X) on this Behaviour is missing!" and is skipped, like Unity.
// "fields" keys are "Type.member" (a field at any visibility or a property with a setter on the first
// component of that type; "GameObject.member" targets the object itself). Values: JSON numbers,
// strings (also enum names), booleans; arrays for Vector2/3/4, Quaternion, Color, Color32 ([r,g,b(,a)])
// and Rect ([x,y,w,h]) or for arrays/Lists; objects for plain [Serializable] classes; and
// {"ref": "child/path", "type": "Button"} for a GameObject or component inside the same view ("" is
// the root; "type" defaults to the member's type); a string for a Sprite is a blank placeholder sprite of
// that name (an atlas's UIAtlas.sprites). Fields are applied after the whole tree is built.
//
// ScriptableObject file "<name>.asset.json" or "<name>.json": a JSON object of field names and values
// in the same value syntax.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class ViewLoader
    {
        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        static bool referencesLoaded;

        internal static GameObject Load(string file, string assetName)
        {
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                {
                    List<KeyValuePair<GameObject, JsonElement>> fields = new List<KeyValuePair<GameObject, JsonElement>>();
                    GameObject root = BuildNode(doc.RootElement, null, fields, assetName);
                    foreach (KeyValuePair<GameObject, JsonElement> f in fields) ApplyFields(f.Key, f.Value, root);
                    return root;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Could not read view " + file + ": " + e.Message);
                return null;
            }
        }

        internal static ScriptableObject LoadScriptable(string file, Type type, string assetName)
        {
            try
            {
                ScriptableObject so = ScriptableObject.CreateSilently(type);
                so.name = assetName;
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                    foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                        SetMember(so, p.Name, p.Value, null);
                ScriptableObject.Awaken(so);
                return so;
            }
            catch (Exception e)
            {
                Debug.LogError("Could not read asset " + file + ": " + e.Message);
                return null;
            }
        }

        static GameObject BuildNode(JsonElement node, GameObject parent, List<KeyValuePair<GameObject, JsonElement>> fields, string defaultName)
        {
            JsonElement v;
            string name = node.TryGetProperty("name", out v) ? v.GetString() : defaultName;
            GameObject go = new GameObject(name, false, true);
            if (parent != null)
            {
                go.parentObject = parent;
                parent.children.Add(go);
            }
            if (node.TryGetProperty("active", out v)) go.SetActiveSelfSilently(v.GetBoolean());
            if (node.TryGetProperty("layer", out v)) go.layer = v.GetInt32();
            if (node.TryGetProperty("tag", out v)) go.tag = v.GetString();
            if (node.TryGetProperty("components", out v))
            {
                foreach (JsonElement c in v.EnumerateArray())
                {
                    string typeName = c.GetString();
                    Type t = FindType(typeName);
                    if (t == null || !typeof(Component).IsAssignableFrom(t))
                    {
                        Debug.LogWarning("The referenced script (" + typeName + ") on this Behaviour is missing!");
                        continue;
                    }
                    if (t != typeof(Transform)) go.AddComponent(t);
                }
            }
            if (node.TryGetProperty("fields", out v)) fields.Add(new KeyValuePair<GameObject, JsonElement>(go, v));
            if (node.TryGetProperty("children", out v))
                foreach (JsonElement child in v.EnumerateArray()) BuildNode(child, go, fields, "GameObject");
            return go;
        }

        static void ApplyFields(GameObject go, JsonElement fields, GameObject root)
        {
            foreach (JsonProperty p in fields.EnumerateObject())
            {
                int dot = p.Name.LastIndexOf('.');
                if (dot <= 0) { Debug.LogWarning("View field '" + p.Name + "' on " + go.name + " is not of the form Type.member"); continue; }
                string typeName = p.Name.Substring(0, dot);
                string member = p.Name.Substring(dot + 1);
                object target;
                if (typeName == "GameObject") target = go;
                else
                {
                    Type t = FindType(typeName);
                    target = t == null ? null : go.GetComponent(t);
                }
                if (target == null) { Debug.LogWarning("View field '" + p.Name + "': no " + typeName + " on " + go.name); continue; }
                SetMember(target, member, p.Value, root);
            }
        }

        static void SetMember(object target, string member, JsonElement value, GameObject root)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, flags);
                if (f != null) { f.SetValue(target, Convert(value, f.FieldType, root)); return; }
                PropertyInfo p = t.GetProperty(member, flags);
                if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0) { p.SetValue(target, Convert(value, p.PropertyType, root)); return; }
            }
            Debug.LogWarning("No member '" + member + "' on " + target.GetType().Name);
        }

        static object Convert(JsonElement e, Type type, GameObject root)
        {
            if (e.ValueKind == JsonValueKind.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            JsonElement r;
            if (e.ValueKind == JsonValueKind.Object && e.TryGetProperty("ref", out r)) return Resolve(e, r.GetString(), type, root);
            if (type == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.ToString();
            if (type == typeof(Sprite) && e.ValueKind == JsonValueKind.String) { Sprite s = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f)); s.name = e.GetString(); return s; }
            if (type == typeof(bool)) return e.GetBoolean();
            if (type.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(type, e.GetString(), true) : Enum.ToObject(type, e.GetInt64());
            if (type.IsPrimitive) return System.Convert.ChangeType(e.GetDouble(), type, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(Vector2)) { float[] a = Floats(e); return new Vector2(At(a, 0), At(a, 1)); }
            if (type == typeof(Vector3)) { float[] a = Floats(e); return new Vector3(At(a, 0), At(a, 1), At(a, 2)); }
            if (type == typeof(Vector4)) { float[] a = Floats(e); return new Vector4(At(a, 0), At(a, 1), At(a, 2), At(a, 3)); }
            if (type == typeof(Quaternion)) { float[] a = Floats(e); return new Quaternion(At(a, 0), At(a, 1), At(a, 2), a.Length > 3 ? a[3] : 1f); }
            if (type == typeof(Color)) { float[] a = Floats(e); return new Color(At(a, 0), At(a, 1), At(a, 2), a.Length > 3 ? a[3] : 1f); }
            if (type == typeof(Color32)) { float[] a = Floats(e); return new Color32((byte)At(a, 0), (byte)At(a, 1), (byte)At(a, 2), (byte)(a.Length > 3 ? a[3] : 255)); }
            if (type == typeof(Rect)) { float[] a = Floats(e); return new Rect(At(a, 0), At(a, 1), At(a, 2), At(a, 3)); }
            if (type.IsArray)
            {
                Type et = type.GetElementType();
                Array arr = Array.CreateInstance(et, e.GetArrayLength());
                int i = 0;
                foreach (JsonElement item in e.EnumerateArray()) arr.SetValue(Convert(item, et, root), i++);
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in e.EnumerateArray()) list.Add(Convert(item, et, root));
                return list;
            }
            if (e.ValueKind == JsonValueKind.Object && !typeof(Object).IsAssignableFrom(type))
            {
                object o = Activator.CreateInstance(type, true);
                foreach (JsonProperty p in e.EnumerateObject()) SetMember(o, p.Name, p.Value, root);
                return o;
            }
            throw new FormatException("cannot read " + e.ValueKind + " as " + type.Name);
        }

        static float[] Floats(JsonElement e)
        {
            List<float> list = new List<float>();
            foreach (JsonElement item in e.EnumerateArray()) list.Add((float)item.GetDouble());
            return list.ToArray();
        }

        static float At(float[] a, int i) { return i < a.Length ? a[i] : 0f; }

        static object Resolve(JsonElement refValue, string path, Type memberType, GameObject root)
        {
            if (root == null) return null;
            Transform t = string.IsNullOrEmpty(path) ? root.transform : root.transform.Find(path);
            if (t == null) { Debug.LogWarning("View reference '" + path + "' not found under " + root.name); return null; }
            JsonElement typeElement;
            Type want = memberType;
            if (refValue.TryGetProperty("type", out typeElement)) want = FindType(typeElement.GetString()) ?? memberType;
            if (want == typeof(GameObject) || want == typeof(Object)) return t.gameObject;
            if (typeof(Component).IsAssignableFrom(want)) return t.gameObject.GetComponent(want);
            return null;
        }

        /// <summary>A type by name: the project's global namespace, then UnityEngine, UnityEngine.UI, UnityEngine.EventSystems.</summary>
        internal static Type FindType(string name)
        {
            Type found;
            lock (typeCache)
                if (typeCache.TryGetValue(name, out found)) return found;
            found = Search(name);
            if (found == null && !referencesLoaded)
            {
                LoadReferences();
                found = Search(name);
            }
            if (found != null) lock (typeCache) typeCache[name] = found;
            return found;
        }

        static Type Search(string name)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (string candidate in new[] { name, "UnityEngine." + name, "UnityEngine.UI." + name, "UnityEngine.EventSystems." + name })
            {
                foreach (Assembly a in assemblies)
                {
                    if (a.IsDynamic) continue;
                    Type t = a.GetType(candidate, false);
                    if (t != null) return t;
                }
            }
            return null;
        }

        /// <summary>The project's assembly may not be loaded yet when a view is read first: load what the program references.</summary>
        static void LoadReferences()
        {
            referencesLoaded = true;
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry == null) return;
            foreach (AssemblyName n in entry.GetReferencedAssemblies())
            {
                try { Assembly.Load(n); }
                catch (Exception) { }
            }
        }
    }
}
