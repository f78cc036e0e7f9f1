// Stand-in for the Unity engine's assets: meshes, materials, shaders, textures, sprites, audio clips and
// asset bundles. ImageConversion reads a PNG's size; AssetBundle reads the stand-in bundle format
// (one asset path a line, each asset a blank prefab GameObject).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> builtIn = new Dictionary<string, Shader>();
        static readonly string[] names = { "Standard", "Diffuse", "Sprites/Default", "Unlit/Color", "Particles/Standard Unlit" };
        public static Shader Find(string name)
        {
            // Only these five names resolve in this stub, while Unity's Shader.Find also finds any
            // other shader included in the build.
            if (!names.Contains(name)) return null;
            if (!builtIn.TryGetValue(name, out var shader) || !shader) builtIn[name] = shader = new Shader { name = name };
            return shader;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Shader shader;
        public Material(Shader shader) { this.shader = shader; properties["_Color"] = Color.white; properties["_Glossiness"] = 0.5f; properties["_Metallic"] = 0f; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name;
            foreach (var p in source.properties) properties[p.Key] = p.Value;
            mainTexture = source.mainTexture;
        }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture;
        /// <summary>
        /// This is true only for names set here or seeded by the constructor, so SetFloat on any
        /// name makes it true; in Unity the answer comes from the material's shader.
        /// </summary>
        public bool HasProperty(string name) { return properties.ContainsKey(name); }
        public void SetFloat(string name, float value) { properties[name] = value; }
        public void SetColor(string name, Color value) { properties[name] = value; }
        public Color GetColor(string name) { return properties.TryGetValue(name, out var v) && v is Color c ? c : Color.black; }
    }

    public class Mesh : Object
    {
        readonly List<int[]> triangles = new List<int[]> { new int[0] };
        public Rendering.IndexFormat indexFormat;
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Bounds bounds;
        public int subMeshCount
        {
            get { return triangles.Count; }
            set { while (triangles.Count < value) triangles.Add(new int[0]); if (triangles.Count > value) triangles.RemoveRange(value, triangles.Count - value); }
        }
        public void SetTriangles(int[] indices, int submesh, bool calculateBounds = true)
        {
            // This stub throws on a bad submesh or bad indices, where Unity logs an error instead
            // of throwing.
            if (submesh < 0 || submesh >= triangles.Count) throw new IndexOutOfRangeException("Invalid submesh index " + submesh);
            if (indices.Length % 3 != 0 || indices.Any(i => i < 0 || i >= vertices.Length)) throw new ArgumentException("Invalid triangle indices for mesh " + name);
            if (indexFormat == Rendering.IndexFormat.UInt16 && indices.Any(i => i > 65535)) throw new ArgumentException("Index above 65535 needs IndexFormat.UInt32");
            triangles[submesh] = indices.ToArray();
            if (calculateBounds) RecalculateBounds();
        }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            var min = vertices[0]; var max = vertices[0];
            foreach (var v in vertices)
            {
                min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
                max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
            }
            bounds = new Bounds((min + max) * 0.5f, max - min);
        }
        public void RecalculateNormals()
        {
            var n = new Vector3[vertices.Length];
            foreach (var tri in triangles)
                for (int i = 0; i + 2 < tri.Length; i += 3)
                {
                    var face = Vector3.Cross(vertices[tri[i + 1]] - vertices[tri[i]], vertices[tri[i + 2]] - vertices[tri[i]]);
                    n[tri[i]] += face; n[tri[i + 1]] += face; n[tri[i + 2]] += face;
                }
            normals = n.Select(v => v.normalized).ToArray();
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        public FilterMode filterMode;
    }

    public class Texture2D : Texture
    {
        public TextureFormat format { get; }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { this.width = width; this.height = height; format = textureFormat; }
        internal void Resize(int w, int h) { width = w; height = h; }
    }

    public static class ImageConversion
    {
        static readonly byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        // Reads the size from the PNG's IHDR chunk; any other bytes are refused and leave the texture as it was.
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            // Unity also decodes JPG data and the pixels themselves, but this stub accepts only
            // PNG and sets nothing but the size.
            if (tex == null || data == null || data.Length < 24 || !data.Take(8).SequenceEqual(signature)) return false;
            if (data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R') return false;
            int w = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            int h = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            if (w <= 0 || h <= 0) return false;
            tex.Resize(w, h);
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            if (!texture) throw new ArgumentNullException("texture");
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit };
        }
    }

    public class AudioClip : Object
    {
        float[] samples;
        public int samplesPerChannel { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length { get { return frequency == 0 ? 0f : (float)samplesPerChannel / frequency; } }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            if (lengthSamples < 0 || channels < 1 || frequency <= 0) throw new ArgumentException("Invalid audio clip " + name);
            return new AudioClip { name = name, samplesPerChannel = lengthSamples, channels = channels, frequency = frequency, samples = new float[lengthSamples * channels] };
        }
        public bool SetData(float[] data, int offsetSamples)
        {
            if (data == null || offsetSamples < 0 || offsetSamples * channels + data.Length > samples.Length) return false;
            Array.Copy(data, 0, samples, offsetSamples * channels, data.Length);
            return true;
        }
    }

    public class AssetBundle : Object
    {
        readonly List<string> paths = new List<string>();
        readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        // The stand-in bundle format: a text file with one asset path a line; blank lines are skipped.
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            var bytes = File.ReadAllBytes(path);
            // Any zero byte makes this stub refuse the file, so a real binary bundle built by
            // Unity gives null here.
            if (bytes.Any(b => b == 0)) return null;
            var bundle = new AssetBundle { name = Path.GetFileName(path) };
            foreach (var line in File.ReadAllLines(path)) if (line.Trim().Length > 0) bundle.paths.Add(line.Trim().ToLowerInvariant());
            return bundle;
        }
        public string[] GetAllAssetNames() { return paths.ToArray(); }
        public T LoadAsset<T>(string name) where T : Object
        {
            var key = name.ToLowerInvariant();
            var path = paths.FirstOrDefault(p => p == key) ?? paths.FirstOrDefault(p => Path.GetFileNameWithoutExtension(p) == key);
            // Unity loads any asset type a bundle holds, but this stub gives null for every T
            // except GameObject and Object, and each asset is an empty prefab.
            if (path == null || typeof(T) != typeof(GameObject) && typeof(T) != typeof(Object)) return null;
            if (!loaded.TryGetValue(path, out var go) || !go)
                loaded[path] = go = new GameObject(Path.GetFileNameWithoutExtension(path)).MarkAsPrefab();
            return go as T;
        }
    }
}
