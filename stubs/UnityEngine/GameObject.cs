// Stand-in for UnityEngine's GameObject (Unity is not part of this project): hierarchy, activation, components, messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    public sealed class GameObject : Object
    {
        /// <summary>Root objects of the loaded scene, in creation order (templates are not here).</summary>
        internal static readonly List<GameObject> roots = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        internal GameObject parentObject;
        internal readonly List<GameObject> children = new List<GameObject>();
        /// <summary>A view loaded by Resources (or a clone under construction): kept out of the scene, never active in hierarchy.</summary>
        internal bool isTemplate;
        /// <summary>What the lifecycle last saw of activeInHierarchy (Awake/OnEnable sent while true).</summary>
        internal bool lifecycleActive;

        bool selfActive = true;
        int layerValue;
        string tagValue = "Untagged";

        public GameObject() : this("New Game Object", false, false) { }

        public GameObject(string name) : this(name, false, false) { }

        public GameObject(string name, params Type[] components) : this(name, false, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool rectTransform, bool template)
        {
            this.name = name;
            isTemplate = template;
            Transform tr = rectTransform ? new RectTransform() : new Transform();
            tr.attachedObject = this;
            components.Add(tr);
            if (!template)
            {
                roots.Add(this);
                lifecycleActive = true;
            }
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return (Transform)components[0]; } }

        /// <summary>
        /// Any value is kept here; Unity logs an error for a layer outside 0 to 31.
        /// </summary>
        public int layer { get { return layerValue; } set { layerValue = value; } }
        /// <summary>
        /// Any string is accepted here, while Unity throws for a tag that is not defined in its tag
        /// manager.
        /// </summary>
        public string tag { get { return tagValue; } set { tagValue = value; } }

        public bool activeSelf { get { return selfActive; } }

        public bool activeInHierarchy
        {
            get { return !isTemplate && !destroyed && selfActive && (parentObject == null || parentObject.activeInHierarchy); }
        }

        public bool isStatic { get; set; }

        /// <summary>activeSelf without any message (objects under construction).</summary>
        internal void SetActiveSelfSilently(bool value) { selfActive = value; }

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            selfActive = value;
            SyncActive();
        }

        /// <summary>Sends Awake/OnEnable or OnDisable down the hierarchy when activeInHierarchy changed.</summary>
        internal void SyncActive()
        {
            bool now = activeInHierarchy;
            if (now == lifecycleActive) return;
            lifecycleActive = now;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed || mb.gameObject != this) continue;
                if (now) PlayerHost.Activate(mb);
                else PlayerHost.Deactivate(mb);
                if (lifecycleActive != now) return;
            }
            foreach (GameObject child in children.ToArray())
                child.SyncActive();
        }

        // ---- Find ----

        internal static IEnumerable<GameObject> AllSceneObjects()
        {
            foreach (GameObject root in roots.ToArray())
                foreach (GameObject go in root.SelfAndDescendants())
                    yield return go;
        }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (GameObject child in children.ToArray())
                foreach (GameObject go in child.SelfAndDescendants())
                    yield return go;
        }

        /// <summary>By name among active objects, or by path "A/B" from a root ("/A/B" too).</summary>
        public static GameObject Find(string name)
        {
            if (name == null) return null;
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string first = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject root in roots.ToArray())
                {
                    if (root.name != first || root.destroyed) continue;
                    GameObject found = slash < 0 ? root : root.transform.Find(path.Substring(slash + 1))?.gameObject;
                    if (found != null && found.activeInHierarchy) return found;
                }
                return null;
            }
            foreach (GameObject go in AllSceneObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        // ---- Components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
            if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("Cannot add component of type '" + componentType.Name + "' to '" + name + "'");
                return null;
            }
            if (componentType == typeof(Transform)) return null;
            if (componentType == typeof(RectTransform))
            {
                if (!(transform is RectTransform)) SwapToRectTransform();
                return transform;
            }
            if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
            {
                Debug.LogWarning("Can't add component '" + componentType.Name + "' to " + name + " because such a component is already added to the game object!");
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);

            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.attachedObject = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                PlayerHost.Register(mb);
                if (lifecycleActive) PlayerHost.Activate(mb);
            }
            return c;
        }

        void SwapToRectTransform()
        {
            Transform old = transform;
            RectTransform rt = new RectTransform();
            rt.attachedObject = this;
            rt.CopyLocal(old);
            components[0] = rt;
            old.destroyed = true;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (c.GetType().Name == type) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            foreach (Component c in components)
                if (c is T) result.Add((T)(object)c);
            return result.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (GameObject go in SelfAndDescendants())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                Component c = go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            foreach (GameObject go in SelfAndDescendants())
                if (includeInactive || go.activeInHierarchy) result.AddRange(go.GetComponents<T>());
            return result.ToArray();
        }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public Component GetComponentInParent(Type type)
        {
            for (GameObject go = this; go != null; go = go.parentObject)
            {
                if (!go.activeInHierarchy) continue;
                Component c = go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---- Messages ----

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        /// <summary>Calls the method of that name on every MonoBehaviour of this object, as Unity does.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // Inactive objects still receive messages in this stub; Unity sends no messages to
            // inactive objects.
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed) continue;
                MethodInfo m = PlayerHost.FindMessage(mb.GetType(), methodName, value);
                if (m == null) continue;
                received = true;
                PlayerHost.Invoke(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- Destroy ----

        internal override void DestroyNow()
        {
            if (destroyed) return;
            // OnDisable for the whole hierarchy first, then OnDestroy, children before parents.
            if (lifecycleActive) DisableForDestroy();
            DestroyTree();
            if (parentObject != null) parentObject.children.Remove(this);
            else roots.Remove(this);
            parentObject = null;
        }

        void DisableForDestroy()
        {
            lifecycleActive = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) PlayerHost.Deactivate((MonoBehaviour)c);
            foreach (GameObject child in children.ToArray())
                if (child.lifecycleActive) child.DisableForDestroy();
        }

        void DestroyTree()
        {
            foreach (GameObject child in children.ToArray()) child.DestroyTree();
            for (int i = components.Count - 1; i >= 1; i--)
                components[i].DestroyComponent(false);
            components[0].destroyed = true;
            destroyed = true;
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }
}
