// Stand-in for UnityEngine's effect and render-pass types and Handheld (TrailRenderer, SkinnedMeshRenderer, Skybox, ParticleSystem
// modules, RenderTexture temporaries, Graphics.Blit, AnimationClip, texture capture and PNG encoding). Unity is not part
// of this project: values are kept, nothing is drawn or simulated; a blit only records its pass. PlayerHost's part here
// renders the cameras' image effects each frame and lets a test or the Player click an IMGUI button and set the acceleration.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace UnityEngine
{
    public sealed class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;

        /// <summary>Drops the trail's points; the stand-in records none.</summary>
        public void Clear() { }
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public sealed class Skybox : Behaviour { }

    public sealed class AnimationClip : Object { }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public partial class Animator
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        Default = 7,
    }

    public sealed partial class RenderTexture
    {
        static readonly List<RenderTexture> freeTemporaries = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { this.format = format; }

        public RenderTextureFormat format { get; set; } = RenderTextureFormat.Default;

        /// <summary>A free pooled texture of that size and format, else a new one.</summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default)
        {
            RenderTexture t = freeTemporaries.Find(r => r.width == width && r.height == height && r.format == format);
            if (t != null)
            {
                freeTemporaries.Remove(t);
                return t;
            }
            return new RenderTexture(width, height, depthBuffer, format);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null && !freeTemporaries.Contains(temp)) freeTemporaries.Add(temp);
        }
    }

    /// <summary>No device: vibration does nothing.</summary>
    public static class Handheld
    {
        public static void Vibrate() { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }

        /// <summary>Records the pass in PlayerHost.blits; nothing is drawn.</summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1)
        {
            PlayerHost.blits.Add(new PlayerHost.BlitPass(source, dest, mat, pass));
        }
    }

    public sealed partial class Texture2D
    {
        /// <summary>Nothing is drawn, so a capture stays blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        /// <summary>The pixels as an 8-bit RGBA PNG file, top row first.</summary>
        public byte[] EncodeToPNG()
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[width * 4 + 1];
                for (int y = height - 1; y >= 0; y--)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color32 c = (Color32)GetPixel(x, y);
                        row[1 + x * 4] = c.r; row[2 + x * 4] = c.g; row[3 + x * 4] = c.b; row[4 + x * 4] = c.a;
                    }
                    z.Write(row, 0, row.Length);
                }
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
            byte[] ihdr = new byte[13];
            BigEndian(ihdr, 0, (uint)width);
            BigEndian(ihdr, 4, (uint)height);
            ihdr[8] = 8;
            ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            BigEndian(head, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            byte[] tail = new byte[4];
            BigEndian(tail, 0, crc ^ 0xFFFFFFFF);
            s.Write(tail, 0, 4);
        }

        static void BigEndian(byte[] b, int at, uint v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }
    }

    public sealed partial class ParticleSystem
    {
        int maxParticlesValue = 1000;
        MinMaxCurve rateOverTimeValue = new MinMaxCurve(10f);
        Burst[] burstsValue = new Burst[0];

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        /// <summary>Like Unity's modules, a copy still writes to its system.</summary>
        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public int maxParticles { get { return system.maxParticlesValue; } set { system.maxParticlesValue = value; } }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public MinMaxCurve rateOverTime { get { return system.rateOverTimeValue; } set { system.rateOverTimeValue = value; } }
            public int burstCount { get { return system.burstsValue.Length; } }

            public int GetBursts(Burst[] bursts)
            {
                int n = Math.Min(bursts.Length, system.burstsValue.Length);
                Array.Copy(system.burstsValue, bursts, n);
                return n;
            }

            public void SetBursts(Burst[] bursts) { system.burstsValue = (Burst[])bursts.Clone(); }
        }

        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant) { this.constant = constant; }
            public float constant { get; set; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }

        public struct Burst
        {
            public Burst(float time, short count) { this.time = time; minCount = count; maxCount = count; }
            public float time { get; set; }
            public short minCount { get; set; }
            public short maxCount { get; set; }
        }
    }

    public static partial class PlayerHost
    {
        /// <summary>One Graphics.Blit: what was drawn where, with which material pass.</summary>
        public struct BlitPass
        {
            public BlitPass(Texture source, RenderTexture dest, Material material, int pass)
            {
                this.source = source; this.dest = dest; this.material = material; this.pass = pass;
            }
            public readonly Texture source;
            public readonly RenderTexture dest;
            public readonly Material material;
            public readonly int pass;
        }

        static readonly HashSet<string> guiClicks = new HashSet<string>();

        /// <summary>In the next OnGUI pass, the first GUILayout.Button labelled text returns true (it is clicked).</summary>
        public static void ClickGUIButton(string text) { guiClicks.Add(text); }

        internal static bool TakeGUIClick(string text) { return guiClicks.Remove(text); }

        /// <summary>What Input.acceleration returns (the device's tilt and shake, in g).</summary>
        public static Vector3 acceleration;

        /// <summary>The blits of the last frame's camera renders (and any made since).</summary>
        public static readonly List<BlitPass> blits = new List<BlitPass>();

        /// <summary>
        /// After LateUpdate every enabled camera on an active object "renders": a blank source image of its pixel size
        /// goes through the OnRenderImage(source, destination) of its enabled behaviours, in order, the last one writing
        /// to the camera's targetTexture (null: the screen).
        /// </summary>
        static void RenderCameras()
        {
            blits.Clear();
            foreach (GameObject go in GameObject.AllSceneObjects())
            {
                Camera cam = go.activeInHierarchy ? go.GetComponent<Camera>() : null;
                if (cam == null || !cam.enabled) continue;
                List<KeyValuePair<MonoBehaviour, MethodInfo>> effects = new List<KeyValuePair<MonoBehaviour, MethodInfo>>();
                foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                {
                    if (!b.isActiveAndEnabled) continue;
                    for (Type t = b.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    {
                        MethodInfo m = t.GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                            null, new Type[] { typeof(RenderTexture), typeof(RenderTexture) }, null);
                        if (m != null) { effects.Add(new KeyValuePair<MonoBehaviour, MethodInfo>(b, m)); break; }
                    }
                }
                if (effects.Count == 0) continue;
                RenderTexture source = RenderTexture.GetTemporary(cam.pixelWidth, cam.pixelHeight);
                for (int i = 0; i < effects.Count; i++)
                {
                    RenderTexture dest = i == effects.Count - 1 ? cam.targetTexture : RenderTexture.GetTemporary(cam.pixelWidth, cam.pixelHeight);
                    Invoke(effects[i].Key, effects[i].Value, new object[] { source, dest });
                    RenderTexture.ReleaseTemporary(source);
                    source = dest;
                }
            }
        }
    }
}
