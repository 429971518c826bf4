// Stand-in for UnityEngine's Mesh, CombineInstance, BoneWeight and MeshTopology (Unity is not part of this project): the arrays are kept, nothing is uploaded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum MeshTopology
    {
        Triangles = 0,
        Quads = 2,
        Lines = 3,
        LineStrip = 4,
        Points = 5,
    }

    /// <summary>
    /// Carries no fields in this stub, unlike Unity's BoneWeight, which holds four bone indices and
    /// four weights for each vertex.
    /// </summary>
    public struct BoneWeight { }

    public struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    public sealed class Mesh : Object
    {
        sealed class SubMesh
        {
            public int[] indices = new int[0];
            public MeshTopology topology = MeshTopology.Triangles;
        }

        sealed class BlendShape
        {
            public string name;
            public List<float> weights = new List<float>();
            public List<Vector3[]> deltaVertices = new List<Vector3[]>();
            public List<Vector3[]> deltaNormals = new List<Vector3[]>();
            public List<Vector3[]> deltaTangents = new List<Vector3[]>();
        }

        Vector3[] m_Vertices = new Vector3[0];
        Vector3[] m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        Vector4[][] m_Uvs = { new Vector4[0], new Vector4[0], new Vector4[0], new Vector4[0] };
        Color[] m_Colors = new Color[0];
        BoneWeight[] m_BoneWeights = new BoneWeight[0];
        Matrix4x4[] m_Bindposes = new Matrix4x4[0];
        List<SubMesh> subMeshes = new List<SubMesh> { new SubMesh() };
        List<BlendShape> blendShapes = new List<BlendShape>();
        Bounds m_Bounds;

        public Mesh() { name = ""; }

        internal override Object CloneAsset() { return Copy(); }

        internal Mesh Copy()
        {
            Mesh m = new Mesh();
            m.name = name;
            m.m_Vertices = (Vector3[])m_Vertices.Clone();
            m.m_Normals = (Vector3[])m_Normals.Clone();
            m.m_Tangents = (Vector4[])m_Tangents.Clone();
            for (int i = 0; i < 4; i++) m.m_Uvs[i] = (Vector4[])m_Uvs[i].Clone();
            m.m_Colors = (Color[])m_Colors.Clone();
            m.m_BoneWeights = (BoneWeight[])m_BoneWeights.Clone();
            m.m_Bindposes = (Matrix4x4[])m_Bindposes.Clone();
            m.subMeshes = subMeshes.ConvertAll(s => new SubMesh { indices = (int[])s.indices.Clone(), topology = s.topology });
            m.blendShapes = new List<BlendShape>(blendShapes);
            m.m_Bounds = m_Bounds;
            return m;
        }

        /// <summary>
        /// Always true in this stub; in Unity it turns false once UploadMeshData(true) has freed
        /// the CPU copy of the mesh data.
        /// </summary>
        public bool isReadable { get { return true; } }
        public int vertexCount { get { return m_Vertices.Length; } }
        public int vertexBufferCount { get { return 1; } }
        public int blendShapeCount { get { return blendShapes.Count; } }
        public Bounds bounds { get { return m_Bounds; } set { m_Bounds = value; } }

        public int subMeshCount
        {
            get { return subMeshes.Count; }
            set
            {
                if (value < 0) throw new ArgumentException("subMeshCount can't be negative");
                while (subMeshes.Count < value) subMeshes.Add(new SubMesh());
                if (subMeshes.Count > value) subMeshes.RemoveRange(value, subMeshes.Count - value);
            }
        }

        public Vector3[] vertices
        {
            get { return (Vector3[])m_Vertices.Clone(); }
            set { m_Vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); RecalculateBounds(); }
        }

        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = Checked(value); } }
        public Vector4[] tangents { get { return (Vector4[])m_Tangents.Clone(); } set { m_Tangents = Checked(value); } }
        public Vector2[] uv { get { return GetUv2(0); } set { SetUvArray(0, value); } }
        public Vector2[] uv2 { get { return GetUv2(1); } set { SetUvArray(1, value); } }
        public Vector2[] uv3 { get { return GetUv2(2); } set { SetUvArray(2, value); } }
        public Vector2[] uv4 { get { return GetUv2(3); } set { SetUvArray(3, value); } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = Checked(value); } }
        public Color32[] colors32 { get { return Array.ConvertAll(m_Colors, c => (Color32)c); } set { m_Colors = value == null ? new Color[0] : Checked(Array.ConvertAll(value, c => (Color)c)); } }
        public BoneWeight[] boneWeights { get { return (BoneWeight[])m_BoneWeights.Clone(); } set { m_BoneWeights = Checked(value); } }
        public Matrix4x4[] bindposes { get { return (Matrix4x4[])m_Bindposes.Clone(); } set { m_Bindposes = value == null ? new Matrix4x4[0] : (Matrix4x4[])value.Clone(); } }

        /// <summary>All triangle submeshes concatenated; setting makes one submesh.</summary>
        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (SubMesh s in subMeshes) if (s.topology == MeshTopology.Triangles) all.AddRange(s.indices);
                return all.ToArray();
            }
            set { subMeshCount = 1; SetIndices(value, MeshTopology.Triangles, 0); }
        }

        /// <summary>Per-vertex arrays must be empty or as long as vertices, as Unity requires.</summary>
        T[] Checked<T>(T[] value)
        {
            if (value == null || value.Length == 0) return new T[0];
            if (value.Length != m_Vertices.Length)
            {
                Debug.LogError("Mesh.SetVertexAttribute: The supplied array needs to be the same size as the Mesh.vertices array.");
                return new T[0];
            }
            return (T[])value.Clone();
        }

        Vector2[] GetUv2(int channel) { return Array.ConvertAll(m_Uvs[channel], v => (Vector2)v); }
        void SetUvArray(int channel, Vector2[] value) { m_Uvs[channel] = value == null ? new Vector4[0] : Checked(Array.ConvertAll(value, v => (Vector4)v)); }

        public void Clear() { Clear(true); }

        /// <summary>
        /// keepVertexLayout is ignored in this stub, whereas Unity keeps the vertex attribute
        /// layout when it is true and resets it when it is false.
        /// </summary>
        public void Clear(bool keepVertexLayout)
        {
            m_Vertices = new Vector3[0];
            m_Normals = new Vector3[0];
            m_Tangents = new Vector4[0];
            for (int i = 0; i < 4; i++) m_Uvs[i] = new Vector4[0];
            m_Colors = new Color[0];
            m_BoneWeights = new BoneWeight[0];
            subMeshes = new List<SubMesh> { new SubMesh() };
            m_Bounds = new Bounds();
        }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { m_Bounds = new Bounds(); return; }
            Vector3 min = m_Vertices[0], max = m_Vertices[0];
            foreach (Vector3 v in m_Vertices) { min = Vector3.Min(min, v); max = Vector3.Max(max, v); }
            Bounds b = new Bounds();
            b.SetMinMax(min, max);
            m_Bounds = b;
        }

        /// <summary>Area-weighted face normals summed per vertex.</summary>
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[m_Vertices.Length];
            int[] t = triangles;
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                Vector3 a = m_Vertices[t[i]], b = m_Vertices[t[i + 1]], c = m_Vertices[t[i + 2]];
                Vector3 f = Vector3.Cross(b - a, c - a);
                n[t[i]] += f; n[t[i + 1]] += f; n[t[i + 2]] += f;
            }
            for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
            m_Normals = n;
        }

        public void MarkDynamic() { }
        /// <summary>
        /// Does nothing in this stub, so markNoLongerReadable has no effect and the arrays stay
        /// readable; Unity uploads the data to the GPU and, when the flag is true, frees the CPU
        /// copy.
        /// </summary>
        public void UploadMeshData(bool markNoLongerReadable) { }
        /// <summary>
        /// Both pointers are always IntPtr.Zero in this stub, whereas Unity returns the native
        /// graphics API pointer to the buffer.
        /// </summary>
        public IntPtr GetNativeVertexBufferPtr(int bufferIndex) { return IntPtr.Zero; }
        public IntPtr GetNativeIndexBufferPtr() { return IntPtr.Zero; }

        // ---- index data ----

        SubMesh Sub(int submesh)
        {
            if (submesh < 0 || submesh >= subMeshes.Count) throw new IndexOutOfRangeException("Failed getting triangles. Submesh index is out of bounds.");
            return subMeshes[submesh];
        }

        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { SetIndices(indices, topology, submesh, true); }

        public void SetIndices(int[] indices, MeshTopology topology, int submesh, bool calculateBounds)
        {
            // A submesh index past the end grows subMeshCount in this stub; Unity rejects an index
            // outside subMeshCount and sets nothing.
            if (submesh >= subMeshes.Count) subMeshCount = submesh + 1;
            SubMesh s = Sub(submesh);
            s.indices = indices == null ? new int[0] : (int[])indices.Clone();
            s.topology = topology;
            if (calculateBounds) RecalculateBounds();
        }

        public void SetTriangles(int[] triangles, int submesh) { SetIndices(triangles, MeshTopology.Triangles, submesh, true); }
        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds) { SetIndices(triangles, MeshTopology.Triangles, submesh, calculateBounds); }
        public void SetTriangles(List<int> triangles, int submesh) { SetTriangles(triangles.ToArray(), submesh); }
        public void SetTriangles(List<int> triangles, int submesh, bool calculateBounds) { SetTriangles(triangles.ToArray(), submesh, calculateBounds); }

        public int[] GetIndices(int submesh) { return (int[])Sub(submesh).indices.Clone(); }
        public void GetIndices(List<int> indices, int submesh) { indices.Clear(); indices.AddRange(Sub(submesh).indices); }
        public int[] GetTriangles(int submesh) { SubMesh s = Sub(submesh); return s.topology == MeshTopology.Triangles ? (int[])s.indices.Clone() : new int[0]; }
        public void GetTriangles(List<int> triangles, int submesh) { triangles.Clear(); triangles.AddRange(GetTriangles(submesh)); }
        public MeshTopology GetTopology(int submesh) { return Sub(submesh).topology; }

        public uint GetIndexStart(int submesh)
        {
            Sub(submesh);
            uint start = 0;
            for (int i = 0; i < submesh; i++) start += (uint)subMeshes[i].indices.Length;
            return start;
        }

        public uint GetIndexCount(int submesh) { return (uint)Sub(submesh).indices.Length; }

        // ---- list versions ----

        public void GetVertices(List<Vector3> vertices) { vertices.Clear(); vertices.AddRange(m_Vertices); }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        public void GetNormals(List<Vector3> normals) { normals.Clear(); normals.AddRange(m_Normals); }
        public void SetNormals(List<Vector3> inNormals) { normals = inNormals.ToArray(); }
        public void GetTangents(List<Vector4> tangents) { tangents.Clear(); tangents.AddRange(m_Tangents); }
        public void SetTangents(List<Vector4> inTangents) { tangents = inTangents.ToArray(); }
        public void GetColors(List<Color> colors) { colors.Clear(); colors.AddRange(m_Colors); }
        public void GetColors(List<Color32> colors) { colors.Clear(); colors.AddRange(colors32); }
        public void SetColors(List<Color> inColors) { colors = inColors.ToArray(); }
        public void SetColors(List<Color32> inColors) { colors32 = inColors.ToArray(); }
        public void GetUVs(int channel, List<Vector2> uvs) { uvs.Clear(); uvs.AddRange(Array.ConvertAll(m_Uvs[channel], v => (Vector2)v)); }
        public void GetUVs(int channel, List<Vector3> uvs) { uvs.Clear(); uvs.AddRange(Array.ConvertAll(m_Uvs[channel], v => (Vector3)v)); }
        public void GetUVs(int channel, List<Vector4> uvs) { uvs.Clear(); uvs.AddRange(m_Uvs[channel]); }
        public void SetUVs(int channel, List<Vector2> uvs) { m_Uvs[channel] = Checked(uvs.ConvertAll(v => (Vector4)v).ToArray()); }
        public void SetUVs(int channel, List<Vector3> uvs) { m_Uvs[channel] = Checked(uvs.ConvertAll(v => (Vector4)v).ToArray()); }
        public void SetUVs(int channel, List<Vector4> uvs) { m_Uvs[channel] = Checked(uvs.ToArray()); }
        public void GetBindposes(List<Matrix4x4> bindposes) { bindposes.Clear(); bindposes.AddRange(m_Bindposes); }
        public void GetBoneWeights(List<BoneWeight> weights) { weights.Clear(); weights.AddRange(m_BoneWeights); }

        // ---- blend shapes ----

        public void ClearBlendShapes() { blendShapes.Clear(); }
        public string GetBlendShapeName(int shapeIndex) { return Shape(shapeIndex).name; }
        public int GetBlendShapeIndex(string blendShapeName) { return blendShapes.FindIndex(b => b.name == blendShapeName); }
        public int GetBlendShapeFrameCount(int shapeIndex) { return Shape(shapeIndex).weights.Count; }
        public float GetBlendShapeFrameWeight(int shapeIndex, int frameIndex) { return Shape(shapeIndex).weights[frameIndex]; }

        public void GetBlendShapeFrameVertices(int shapeIndex, int frameIndex, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            BlendShape b = Shape(shapeIndex);
            CopyInto(b.deltaVertices[frameIndex], deltaVertices);
            CopyInto(b.deltaNormals[frameIndex], deltaNormals);
            CopyInto(b.deltaTangents[frameIndex], deltaTangents);
        }

        public void AddBlendShapeFrame(string shapeName, float frameWeight, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            BlendShape b = blendShapes.Find(s => s.name == shapeName);
            if (b == null) { b = new BlendShape { name = shapeName }; blendShapes.Add(b); }
            b.weights.Add(frameWeight);
            b.deltaVertices.Add(deltaVertices == null ? new Vector3[0] : (Vector3[])deltaVertices.Clone());
            b.deltaNormals.Add(deltaNormals == null ? new Vector3[0] : (Vector3[])deltaNormals.Clone());
            b.deltaTangents.Add(deltaTangents == null ? new Vector3[0] : (Vector3[])deltaTangents.Clone());
        }

        BlendShape Shape(int index)
        {
            if (index < 0 || index >= blendShapes.Count) throw new ArgumentException("Shape index is out of range.");
            return blendShapes[index];
        }

        static void CopyInto(Vector3[] src, Vector3[] dst)
        {
            if (dst != null) Array.Copy(src, dst, Math.Min(src.Length, dst.Length));
        }

        // ---- combine ----

        public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { CombineMeshes(combine, mergeSubMeshes, true); }

        /// <summary>Appends the chosen submesh of each mesh, vertices transformed by its matrix when useMatrices.</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> verts = new List<Vector3>(), norms = new List<Vector3>();
            List<Vector4> uvs = new List<Vector4>();
            List<Color> cols = new List<Color>();
            List<int[]> subs = new List<int[]>();
            List<int> merged = new List<int>();
            bool allNormals = true, allUvs = true, allColors = true;
            foreach (CombineInstance ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null) continue;
                int offset = verts.Count;
                Matrix4x4 mat = useMatrices ? ci.transform : Matrix4x4.identity;
                foreach (Vector3 v in m.m_Vertices) verts.Add(mat.MultiplyPoint3x4(v));
                allNormals &= m.m_Normals.Length == m.m_Vertices.Length;
                allUvs &= m.m_Uvs[0].Length == m.m_Vertices.Length;
                allColors &= m.m_Colors.Length == m.m_Vertices.Length;
                foreach (Vector3 n in m.m_Normals) norms.Add(mat.MultiplyVector(n).normalized);
                uvs.AddRange(m.m_Uvs[0]);
                cols.AddRange(m.m_Colors);
                int[] idx = Array.ConvertAll(m.Sub(ci.subMeshIndex).indices, i => i + offset);
                if (mergeSubMeshes) merged.AddRange(idx); else subs.Add(idx);
            }
            // Clear drops everything the lines below do not rebuild, so the combined mesh has no
            // tangents and no UV channels past the first; Unity's CombineMeshes carries tangents
            // and the other UV channels over as well.
            Clear();
            m_Vertices = verts.ToArray();
            if (allNormals) m_Normals = norms.ToArray();
            if (allUvs) m_Uvs[0] = uvs.ToArray();
            if (allColors) m_Colors = cols.ToArray();
            if (mergeSubMeshes) subs.Add(merged.ToArray());
            subMeshCount = Math.Max(1, subs.Count);
            for (int i = 0; i < subs.Count; i++) SetIndices(subs[i], MeshTopology.Triangles, i, false);
            RecalculateBounds();
        }
    }
}
