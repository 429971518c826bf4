// Stand-in for UnityEngine's LineRenderer, LineTextureMode and LineAlignment (Unity is not part of this project): positions and styling kept, nothing drawn.
using System;

namespace UnityEngine
{
    public enum LineTextureMode
    {
        Stretch = 0,
        Tile = 1,
        DistributePerSegment = 2,
        RepeatPerSegment = 3,
    }

    public enum LineAlignment
    {
        View = 0,
        Local = 1,
    }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] positions = { Vector3.zero, new Vector3(0, 0, 1) };
        AnimationCurve m_WidthCurve = AnimationCurve.Constant(0, 1, 1);
        Gradient m_ColorGradient = new Gradient();

        public int positionCount
        {
            get { return positions.Length; }
            set { Array.Resize(ref positions, Math.Max(0, value)); }
        }

        [Obsolete("Use positionCount instead")]
        public int numPositions { get { return positionCount; } set { positionCount = value; } }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= positions.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
            positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            if (index < 0 || index >= positions.Length) { Debug.LogError("LineRenderer.GetPosition index out of bounds!"); return Vector3.zero; }
            return positions[index];
        }

        /// <summary>
        /// Replaces the whole array with a copy, so positionCount becomes the new array's length.
        /// In Unity, SetPositions fills only the first positionCount entries and leaves
        /// positionCount unchanged.
        /// </summary>
        public void SetPositions(Vector3[] newPositions) { positions = (Vector3[])newPositions.Clone(); }

        /// <summary>Copies up to the array's length and returns how many positions were copied.</summary>
        public int GetPositions(Vector3[] output)
        {
            int n = Math.Min(output.Length, positions.Length);
            Array.Copy(positions, output, n);
            return n;
        }

        public float widthMultiplier { get; set; } = 1f;
        public AnimationCurve widthCurve { get { return m_WidthCurve; } set { m_WidthCurve = value ?? AnimationCurve.Constant(0, 1, 1); } }
        public Gradient colorGradient { get { return m_ColorGradient; } set { m_ColorGradient = value ?? new Gradient(); } }

        public float startWidth
        {
            get { return m_WidthCurve.length > 0 ? m_WidthCurve[0].value : 1f; }
            set { SetWidth(value, endWidth); }
        }

        public float endWidth
        {
            get { return m_WidthCurve.length > 0 ? m_WidthCurve[m_WidthCurve.length - 1].value : 1f; }
            set { SetWidth(startWidth, value); }
        }

        void SetWidth(float start, float end)
        {
            m_WidthCurve = AnimationCurve.Linear(0, start, 1, end);
        }

        public Color startColor
        {
            get { return m_ColorGradient.Evaluate(0); }
            set { SetColors(value, endColor); }
        }

        public Color endColor
        {
            get { return m_ColorGradient.Evaluate(1); }
            set { SetColors(startColor, value); }
        }

        void SetColors(Color start, Color end)
        {
            m_ColorGradient.SetKeys(
                new[] { new GradientColorKey(start, 0), new GradientColorKey(end, 1) },
                new[] { new GradientAlphaKey(start.a, 0), new GradientAlphaKey(end.a, 1) });
        }

        public bool useWorldSpace { get; set; } = true;
        public int numCornerVertices { get; set; }
        public int numCapVertices { get; set; }
        public LineTextureMode textureMode { get; set; }
    }
}
