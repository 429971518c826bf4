// Stand-in for UnityEngine's animation, particle, audio, light, collider and physics types and GUI/GUILayout (Unity is not part of this project): values kept, nothing simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        readonly HashSet<string> triggers = new HashSet<string>();

        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        /// <summary>The state last passed to Play.</summary>
        public string currentStateName { get; private set; }

        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
        public void SetInteger(string name, int value) { ints[name] = value; }
        public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
        public void SetTrigger(string name) { triggers.Add(name); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }
        public void Play(string stateName, int layer, float normalizedTime) { currentStateName = stateName; }
    }

    public sealed class Animation : Behaviour, System.Collections.IEnumerable
    {
        string playing;
        readonly List<AnimationState> states = new List<AnimationState>();

        /// <summary>The clip becomes a state of that name (replacing one of the same name).</summary>
        public void AddClip(AnimationClip clip, string newName)
        {
            states.RemoveAll(s => s.name == newName);
            states.Add(new AnimationState(clip, newName));
        }

        public System.Collections.IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }

        public bool playAutomatically { get; set; } = true;
        public bool isPlaying { get { return playing != null; } }
        public bool IsPlaying(string name) { return playing == name; }
        public bool Play() { playing = "default"; return true; }
        public bool Play(string animation) { playing = animation; return true; }
        public void Stop() { playing = null; }
        public void Stop(string name) { if (playing == name) playing = null; }
    }

    public sealed partial class ParticleSystem : Component
    {
        bool playing;
        bool paused;

        public bool isPlaying { get { return playing; } }
        public bool isPaused { get { return paused; } }
        public bool isStopped { get { return !playing && !paused; } }
        public int particleCount { get { return 0; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren) { ForEach(withChildren, p => { p.playing = true; p.paused = false; }); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { ForEach(withChildren, p => { if (p.playing) { p.playing = false; p.paused = true; } }); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { ForEach(withChildren, p => { p.playing = false; p.paused = false; }); }
        public void Clear() { }
        public void Clear(bool withChildren) { }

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
        public float length { get; internal set; }
        public int samples { get; internal set; }
        public int channels { get; internal set; } = 2;
        public int frequency { get; internal set; } = 44100;
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = clip != null; }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public enum LightType
    {
        Spot = 0,
        Directional = 1,
        Point = 2,
    }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public int cullingMask { get; set; } = -1;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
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
        public bool isTrigger { get; set; }
    }

    public sealed class PolygonCollider2D : Collider2D
    {
        Vector2[] m_Points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };

        public Vector2[] points { get { return (Vector2[])m_Points.Clone(); } set { m_Points = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }

        /// <summary>Even-odd test of the point against the points, placed at the transform position plus offset.</summary>
        public bool OverlapPoint(Vector2 point)
        {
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
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    /// <summary>Nothing is simulated: a raycast tests the ray against the world bounds of the enabled colliders
    /// on active objects whose layer is in the mask, nearest first.</summary>
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Vector3 origin, Vector3 direction) { return Raycast(origin, direction, Mathf.Infinity); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return Raycast(origin, direction, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return RaycastAll(new Ray(origin, direction), maxDistance, layerMask).Length > 0; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }
        public static bool Raycast(Ray ray, float maxDistance) { return Raycast(ray.origin, ray.direction, maxDistance); }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return Raycast(ray.origin, ray.direction, maxDistance, layerMask); }
        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return RaycastAll(new Ray(origin, direction), maxDistance, layerMask); }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject go in GameObject.AllSceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    float distance;
                    if (c.enabled && intersect(c.bounds, ray, out distance) && distance <= maxDistance)
                        hits.Add(new RaycastHit { collider = c, distance = distance, point = ray.GetPoint(distance), normal = -ray.direction });
                }
            }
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
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static bool Button(string text, params GUILayoutOption[] options) { return PlayerHost.TakeGUIClick(text); }
        public static void Label(string text, params GUILayoutOption[] options) { }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text) { return PlayerHost.TakeGUIClick(text); }
        public static void Label(Rect position, string text) { }
    }
}
