// Stand-in for UnityEngine's Transform and RectTransform (Unity is not part of this project): hierarchy and local/world values.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps each transform's local position, rotation and scale in its own fields, and reads the
    /// hierarchy from the GameObject's parentObject and children and from the roots list.
    /// Parenting, sibling order, Find and enumeration all edit or walk those lists. World values
    /// are worked out on every read by recursing up the parent chain, and their setters convert
    /// back to local values through the parent. SetParent saves the world values before moving the
    /// object between lists and puts them back afterwards when worldPositionStays is set.
    /// </summary>
    public enum Space
    {
        World = 0,
        Self = 1,
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 m_LocalPosition = Vector3.zero;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        protected internal Transform() { }

        internal void CopyLocal(Transform other)
        {
            m_LocalPosition = other.m_LocalPosition;
            m_LocalRotation = other.m_LocalRotation;
            m_LocalScale = other.m_LocalScale;
        }

        // ---- Hierarchy (kept on the GameObjects) ----

        public Transform parent
        {
            get { GameObject p = gameObject.parentObject; return p == null ? null : p.transform; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            GameObject go = gameObject;
            GameObject newParent = p == null ? null : p.gameObject;
            if (newParent == go.parentObject) return;
            for (GameObject a = newParent; a != null; a = a.parentObject)
                if (a == go) { Debug.LogError("Cannot make a transform a child of itself."); return; }

            Vector3 wp = position;
            Quaternion wr = rotation;
            Vector3 ws = lossyScale;

            if (go.parentObject != null) go.parentObject.children.Remove(go);
            else GameObject.roots.Remove(go);
            go.parentObject = newParent;
            if (newParent != null) newParent.children.Add(go);
            else if (!go.isTemplate) GameObject.roots.Add(go);

            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = newParent == null ? Vector3.one : newParent.transform.lossyScale;
                m_LocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            go.SyncActive();
        }

        static float Div(float a, float b) { return b == 0 ? a : a / b; }

        public Transform root
        {
            get { GameObject go = gameObject; while (go.parentObject != null) go = go.parentObject; return go.transform; }
        }

        public int childCount { get { return gameObject.children.Count; } }

        public Transform GetChild(int index)
        {
            List<GameObject> ch = gameObject.children;
            if (index < 0 || index >= ch.Count) throw new UnityException("Transform child out of bounds");
            return ch[index].transform;
        }

        /// <summary>A direct child by name, or a path "a/b/c" below this transform.</summary>
        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (GameObject child in t.gameObject.children)
                    if (child.name == part && !child.destroyed) { next = child.transform; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        List<GameObject> Siblings()
        {
            GameObject p = gameObject.parentObject;
            return p != null ? p.children : GameObject.roots;
        }

        public void SetSiblingIndex(int index)
        {
            List<GameObject> s = Siblings();
            if (!s.Remove(gameObject)) return;
            s.Insert(Mathf.Clamp(index, 0, s.Count), gameObject);
        }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public IEnumerator GetEnumerator()
        {
            foreach (GameObject child in gameObject.children.ToArray())
                yield return child.transform;
        }

        // ---- Local values ----

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = Quaternion.Normalize(value); } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
        public Vector3 localEulerAngles { get { return m_LocalRotation.eulerAngles; } set { m_LocalRotation = Quaternion.Euler(value); } }

        // ---- World values from the parent chain ----

        public Vector3 position
        {
            get { Transform p = parent; return p == null ? m_LocalPosition : p.TransformPoint(m_LocalPosition); }
            set { Transform p = parent; m_LocalPosition = p == null ? value : p.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { Transform p = parent; return p == null ? m_LocalRotation : p.rotation * m_LocalRotation; }
            set { Transform p = parent; localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 lossyScale
        {
            get { Transform p = parent; return p == null ? m_LocalScale : Vector3.Scale(p.lossyScale, m_LocalScale); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
            Transform pr = parent;
            return pr == null ? local : pr.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Transform pr = parent;
            Vector3 q = pr == null ? p : pr.InverseTransformPoint(p);
            Vector3 r = Quaternion.Inverse(m_LocalRotation) * (q - m_LocalPosition);
            return new Vector3(Div(r.x, m_LocalScale.x), Div(r.y, m_LocalScale.y), Div(r.z, m_LocalScale.z));
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) { Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo); }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = m_LocalRotation * q;
            else rotation = q * rotation;
        }
    }

    /// <summary>Layout values are kept as plain values; nothing is laid out. The anchors are taken at the
    /// parent's pivot, so anchoredPosition is localPosition's x and y.</summary>
    public sealed class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);
        public Vector2 anchoredPosition
        {
            get { Vector3 p = localPosition; return new Vector2(p.x, p.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        public Vector2 sizeDelta { get; set; }
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector3 anchoredPosition3D
        {
            get { return new Vector3(anchoredPosition.x, anchoredPosition.y, localPosition.z); }
            set { anchoredPosition = value; Vector3 lp = localPosition; lp.z = value.z; localPosition = lp; }
        }

        /// <summary>
        /// Anchors are ignored here, so the size is sizeDelta alone. In Unity the size is sizeDelta
        /// plus the parent's size times (anchorMax - anchorMin), which agrees with this only when
        /// the two anchors are equal, as they are by default.
        /// </summary>
        public Rect rect
        {
            get { Vector2 s = sizeDelta; return new Rect(-pivot.x * s.x, -pivot.y * s.y, s.x, s.y); }
        }

        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1,
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
