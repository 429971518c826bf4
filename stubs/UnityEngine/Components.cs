// Stand-in for UnityEngine's animation, particle, audio, light, collider and physics types and GUILayout (Unity is not part of this project): values kept, nothing simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public float speed { get; set; } = 1f;

        /// <summary>
        /// The stub stores and reads back any name. Unity's Animator has only the parameters of its
        /// controller and warns on any other name.
        /// </summary>
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
    }

    public sealed class Animation : Behaviour, System.Collections.IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();

        /// <summary>The clip becomes a state of that name (replacing one of the same name).</summary>
        public void AddClip(AnimationClip clip, string newName)
        {
            states.RemoveAll(s => s.name == newName);
            states.Add(new AnimationState(clip, newName));
        }

        public System.Collections.IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
    }

    public sealed partial class ParticleSystem : Component
    {
        bool playing;
        bool paused;

        public bool isPlaying { get { return playing; } }
        public bool isPaused { get { return paused; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { ForEach(withChildren, p => { p.playing = true; p.paused = false; }); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { ForEach(withChildren, p => { if (p.playing) { p.playing = false; p.paused = true; } }); }

        void ForEach(bool withChildren, Action<ParticleSystem> action)
        {
            if (!withChildren || gameObject == null) { action(this); return; }
            foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true)) action(p);
        }
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    public sealed class AudioListener : Behaviour { }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
    }

    public enum LightType
    {
        Spot = 0,
        Directional = 1,
        Point = 2,
    }

    public sealed class Light : Behaviour { }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>The world-space box that raycasts test; a point at the transform for a plain collider.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds
        {
            get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); }
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }

    public sealed class PolygonCollider2D : Collider2D
    {
        Vector2[] m_Points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };

        public Vector2[] points { get { return (Vector2[])m_Points.Clone(); } set { m_Points = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }

        /// <summary>Even-odd test of the point against the points, placed at the transform position plus offset.</summary>
        public bool OverlapPoint(Vector2 point)
        {
            // Only the transform position and the offset move the points. Rotation and scale are
            // ignored, unlike Unity, which applies the collider's full world transform.
            Vector2 origin = (Vector2)transform.position + offset;
            Vector2 p = point - origin;
            bool inside = false;
            for (int i = 0, j = m_Points.Length - 1; i < m_Points.Length; j = i++)
            {
                Vector2 a = m_Points[i], b = m_Points[j];
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
                    inside = !inside;
            }
            return inside;
        }
    }

    public struct Ray
    {
        Vector3 m_Origin;
        Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }
        public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
        public Vector3 GetPoint(float distance) { return m_Origin + m_Direction * distance; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
    }

    /// <summary>Nothing is simulated: a raycast tests the ray against the world bounds of the enabled colliders
    /// on active objects whose layer is in the mask, nearest first.</summary>
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject go in GameObject.AllSceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    float distance;
                    // A ray whose origin is inside a box hits it here at distance 0. Unity's
                    // raycasts do not detect colliders that contain the ray origin.
                    if (c.enabled && intersect(c.bounds, ray, out distance) && distance <= maxDistance)
                        hits.Add(new RaycastHit { collider = c, distance = distance, point = ray.GetPoint(distance), normal = -ray.direction });
                }
            }
            // Hits are sorted nearest first. Unity's RaycastAll returns hits in no guaranteed
            // order.
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        // Slab test of the ray against the box: the distance to the entry point (0 when the origin is inside).
        static bool intersect(Bounds b, Ray ray, out float distance)
        {
            float near = 0f, far = float.PositiveInfinity;
            Vector3 min = b.min, max = b.max, o = ray.origin, d = ray.direction;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) { distance = 0f; return false; }
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                near = Mathf.Max(near, t1);
                far = Mathf.Min(far, t2);
                if (near > far) { distance = 0f; return false; }
            }
            distance = near;
            return true;
        }
    }

    /// <summary>The IMGUI text editor as far as copying goes: Copy puts the selection on GUIUtility's clipboard.</summary>
    public class TextEditor
    {
        int selectStart, selectEnd;
        public string text { get; set; } = "";
        public void SelectAll() { selectStart = 0; selectEnd = text.Length; }
        public void Copy() { if (selectEnd > selectStart) GUIUtility.systemCopyBuffer = text.Substring(selectStart, selectEnd - selectStart); }
    }

    public static class GUIUtility
    {
        /// <summary>
        /// The buffer is an in-memory string that starts empty. Unity reads and writes the system
        /// clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; } = "";
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    /// <summary>Nothing is drawn; a button is pressed only by PlayerHost.ClickGUIButton.</summary>
    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static bool Button(string text, params GUILayoutOption[] options) { return PlayerHost.TakeGUIClick(text); }
    }
}
