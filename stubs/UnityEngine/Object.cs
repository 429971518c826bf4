// Stand-in for UnityEngine.Object (Unity is not part of this project): identity, destroyed-equals-null, Instantiate, Destroy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int nextInstanceId = 0;

        int instanceId;
        string objectName = "";
        internal bool destroyed;
        internal bool dontDestroyOnLoad;

        public Object()
        {
            instanceId = --nextInstanceId;
        }

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public override int GetHashCode() { return instanceId; }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && ReferenceEquals(o, null)) return false;
            return CompareBaseObjects(this, o);
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool CompareBaseObjects(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull && bNull) return true;
            if (aNull || bNull) return false;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object a, Object b) { return CompareBaseObjects(a, b); }
        public static bool operator !=(Object a, Object b) { return !CompareBaseObjects(a, b); }
        public static implicit operator bool(Object exists) { return !ReferenceEquals(exists, null) && !exists.destroyed; }

        // ---- Instantiate ----

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, false, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        // ---- Destroy ----

        /// <summary>Destroyed at the end of the current frame (or t seconds later).</summary>
        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null)) return;
            PlayerHost.ScheduleDestroy(obj, t);
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            // allowDestroyingAssets is ignored in this stub and an asset is destroyed like any
            // other object; Unity refuses to destroy an asset unless it is true.
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            obj.DestroyNow();
        }

        /// <summary>Copy of a non-scene object (asset) for Instantiate.</summary>
        internal virtual Object CloneAsset()
        {
            Object o = (Object)MemberwiseClone();
            o.instanceId = --nextInstanceId;
            o.destroyed = false;
            o.dontDestroyOnLoad = false;
            return o;
        }

        /// <summary>Tears the object down now: messages, detaching, marking it destroyed.</summary>
        internal virtual void DestroyNow()
        {
            destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (!target) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
            else target.dontDestroyOnLoad = true;
        }

        // ---- Find ----

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        /// <summary>The first active loaded object of that type (components on active objects only, as in Unity).</summary>
        public static Object FindObjectOfType(Type type)
        {
            if (typeof(GameObject) == type)
            {
                foreach (GameObject go in GameObject.AllSceneObjects())
                    if (go.activeInHierarchy) return go;
                return null;
            }
            foreach (GameObject go in GameObject.AllSceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (!type.IsInstanceOfType(c)) continue;
                    if (c is Behaviour && !((Behaviour)c).enabled) continue;
                    return c;
                }
            }
            return null;
        }
    }
}
