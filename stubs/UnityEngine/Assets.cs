// Stand-in for UnityEngine's assets and asset-backed components (Resources, TextAsset, Texture/Texture2D/
// RenderTexture, Material, Renderer, SkinnedMeshRenderer, ParticleEmitter, Collider, Animation, AudioClip, Font,
// AssetBundle). Resources reads real files under Application.dataPath/Resources; what is not there (prefabs,
// textures, sounds) comes back as a blank placeholder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        static string s_IndexRoot;
        static Dictionary<string, string> s_Index;
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        /// <summary>Application.dataPath + "/Resources".</summary>
        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        public static Object Load(string path) { return Load(path, null); }

        /// <summary>
        /// A file under the Resources root named path + any extension (case-insensitive) is a TextAsset
        /// (a .png/.jpg is a Texture2D, a .prefab a placeholder prefab with the children, components and values it names). Otherwise a
        /// blank placeholder: a prefab GameObject, or a Texture2D / AudioClip when systemTypeInstance asks for one
        /// (a Texture2D also for a path under the Textures folder or Prefabs_UI/Chancecard, which hold only textures).
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = path.Replace('\\', '/').Trim('/').ToLowerInvariant();
            string file = FindFile(key);
            Type kind = null;
            if (file != null)
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                kind = ext == ".png" || ext == ".jpg" || ext == ".jpeg" ? typeof(Texture2D) : ext == ".prefab" ? typeof(GameObject) : typeof(TextAsset);
                if (systemTypeInstance != null && !systemTypeInstance.IsAssignableFrom(kind)) file = null;
            }
            if (file == null)
            {
                // Where no file matches, or the file is of another type than the one asked for,
                // this stub gives a blank placeholder (a prefab GameObject, a Texture2D or an
                // AudioClip), unlike Unity's Resources.Load, which gives null; this stub gives
                // null only for other asked-for types.
                Type t = systemTypeInstance;
                if ((t == null || t == typeof(Object)) && (key.StartsWith("textures/", StringComparison.Ordinal) || key.StartsWith("prefabs_ui/chancecard/", StringComparison.Ordinal))) kind = typeof(Texture2D);
                else if (t == null || t == typeof(Object) || t == typeof(GameObject)) kind = typeof(GameObject);
                else if (typeof(Texture).IsAssignableFrom(t)) kind = typeof(Texture2D);
                else if (t == typeof(AudioClip)) kind = typeof(AudioClip);
                else return null;
            }
            string cacheKey = kind.Name + ":" + key;
            Object cached;
            if (s_Loaded.TryGetValue(cacheKey, out cached) && cached != null) return cached;
            string trimmed = path.Replace('\\', '/').Trim('/');
            Object result = Make(kind, file, trimmed.Substring(trimmed.LastIndexOf('/') + 1));
            s_Loaded[cacheKey] = result;
            return result;
        }

        static Object Make(Type kind, string file, string name)
        {
            if (file != null && kind == typeof(TextAsset))
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            if (kind == typeof(Texture2D))
            {
                Texture2D tex = new Texture2D(64, 64);
                if (file != null) tex.LoadImage(File.ReadAllBytes(file));
                tex.name = file != null ? Path.GetFileNameWithoutExtension(file) : name;
                return tex;
            }
            if (kind == typeof(AudioClip)) return new AudioClip { name = name };
            GameObject prefab = MakePrefab(name);
            // A .prefab file names what the code looks up or reads, one object per line:
            // "<child path, or . for the root> <component>... <member>=<value>...", a member being a field or
            // property of the component named before it (a value naming an object is its path), or active=false
            // before any component for an object the prefab holds inactive; the rest stays blank.
            if (file != null)
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0) continue;
                    GameObject child = At(prefab, parts[0]);
                    Component c = null;
                    for (int i = 1; i < parts.Length; i++)
                    {
                        int eq = parts[i].IndexOf('=');
                        if (eq < 0) c = child.GetComponent(FindType(parts[i]));
                        else if (c == null && parts[i] == "active=false") child.SetActive(false);
                        else SetMember(c, parts[i].Substring(0, eq), parts[i].Substring(eq + 1), prefab);
                    }
                }
            return prefab;
        }

        static GameObject At(GameObject prefab, string path) { return path == "." ? prefab : prefab.transform.FindChild(path).gameObject; }

        /// <summary>An engine type by its bare name, else the type of that name in any loaded assembly (plug-ins, the game).</summary>
        static Type FindType(string name)
        {
            Type t = Type.GetType("UnityEngine." + name);
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if (t == null) t = a.GetType(name);
            return t;
        }

        static void SetMember(Component c, string member, string text, GameObject prefab)
        {
            FieldInfo f = c.GetType().GetField(member);
            PropertyInfo p = f == null ? c.GetType().GetProperty(member) : null;
            Type t = f != null ? f.FieldType : p.PropertyType;
            object v;
            if (typeof(Object).IsAssignableFrom(t))
            {
                GameObject go = At(prefab, text);
                v = t == typeof(GameObject) ? go : (object)go.GetComponent(t);
            }
            else v = t.IsEnum ? Enum.Parse(t, text) : Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
            if (f != null) f.SetValue(c, v);
            else p.SetValue(c, v);
        }

        /// <summary>A blank prefab: a placeholder root outside the scene, only to be instantiated.</summary>
        internal static GameObject MakePrefab(string name)
        {
            GameObject go = new GameObject(name);
            go.m_Asset = true;
            go.m_Placeholder = true;
            return go;
        }

        static string FindFile(string key)
        {
            string root = Root;
            if (s_Index == null || s_IndexRoot != root)
            {
                s_IndexRoot = root;
                s_Index = new Dictionary<string, string>();
                if (Directory.Exists(root))
                {
                    List<string> files = new List<string>(Directory.GetFiles(root, "*", SearchOption.AllDirectories));
                    files.Sort(StringComparer.Ordinal);
                    foreach (string f in files)
                    {
                        if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                        string rel = Path.GetRelativePath(root, f).Replace('\\', '/');
                        string dir = Path.GetDirectoryName(rel);
                        string k = (string.IsNullOrEmpty(dir) ? "" : dir.Replace('\\', '/') + "/") + Path.GetFileNameWithoutExtension(rel);
                        k = k.ToLowerInvariant();
                        if (!s_Index.ContainsKey(k)) s_Index[k] = f;
                    }
                }
            }
            string file;
            return s_Index.TryGetValue(key, out file) ? file : null;
        }

        /// <summary>
        /// This does nothing in this stub, unlike Unity, which unloads assets nothing references
        /// and returns an AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }

        internal static void ClearCache()
        {
            s_Loaded.Clear();
            s_Index = null;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public byte[] bytes { get { return m_Bytes; } }

        public string text
        {
            get
            {
                int start = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, start, m_Bytes.Length - start);
            }
        }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
        public int anisoLevel { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>Takes the size from PNG or JPEG data; false (texture unchanged) for anything else.</summary>
        public bool LoadImage(byte[] data)
        {
            // Unity decodes the pixels and resizes the texture; this stub reads only the width and
            // height from the header and keeps no pixels, and for JPEG data without a frame marker
            // it returns true with the size unchanged.
            if (data == null) return false;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return true;
            }
            if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length && data[i] == 0xFF)
                {
                    byte marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = (data[i + 5] << 8) | data[i + 6];
                        width = (data[i + 7] << 8) | data[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
                return true;
            }
            return false;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.ARGB32) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; }
        public bool isPowerOfTwo { get; set; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public Vector2 mainTextureOffset
        {
            get { Vector2 v; return m_Offsets.TryGetValue("_MainTex", out v) ? v : Vector2.zero; }
            set { SetTextureOffset("_MainTex", value); }
        }

        public Texture GetTexture(string propertyName) { Texture t; return m_Textures.TryGetValue(propertyName, out t) ? t : null; }
        public void SetTexture(string propertyName, Texture texture) { m_Textures[propertyName] = texture; }
        public void SetTextureOffset(string propertyName, Vector2 offset) { m_Offsets[propertyName] = offset; }
        public Color GetColor(string propertyName) { Color c; return m_Colors.TryGetValue(propertyName, out c) ? c : Color.white; }
        public void SetColor(string propertyName, Color color) { m_Colors[propertyName] = color; }
    }

    public class Renderer : Component
    {
        Material[] m_Materials;

        public bool enabled { get; set; } = true;

        public Material material
        {
            get { return materials[0]; }
            set { materials = new Material[] { value }; }
        }

        public Material[] materials
        {
            get
            {
                if (m_Materials == null || m_Materials.Length == 0) m_Materials = new Material[] { new Material { name = name + " (Instance)" } };
                return m_Materials;
            }
            set { m_Materials = value; }
        }

        /// <summary>
        /// This stub gives a fixed one-unit box at the transform's position, whereas Unity's bounds
        /// enclose the rendered mesh.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.one); } }
    }

    public class Mesh : Object { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Mesh sharedMesh { get; set; }
    }

    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class CharacterController : Collider { }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
    }

    public class AnimationState
    {
        internal float m_StartTime;
        internal bool m_Playing;

        public string name { get; internal set; }
        public float length { get; set; } = 1f;
        public float speed { get; set; } = 1f;
    }

    /// <summary>No clips exist here: every named animation is a 1-second clip that plays in game time.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                // Any name gets a new one-second state here, while Unity's indexer gives null for
                // a name with no clip.
                if (!m_States.TryGetValue(name, out s)) m_States[name] = s = new AnimationState { name = name };
                return s;
            }
        }

        public bool Play(string animation)
        {
            foreach (AnimationState s in m_States.Values) s.m_Playing = false;
            AnimationState state = this[animation];
            state.m_Playing = true;
            state.m_StartTime = Time.time;
            // This always returns true here; Unity returns false when the animation cannot be
            // played.
            return true;
        }

        /// <summary>
        /// This switches at once, unlike Unity's CrossFade, which blends over 0.3 seconds by
        /// default.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }

        public bool IsPlaying(string name)
        {
            AnimationState s;
            if (!m_States.TryGetValue(name, out s) || !s.m_Playing) return false;
            float duration = s.speed == 0f ? float.MaxValue : s.length / Math.Abs(s.speed);
            return Time.time - s.m_StartTime < duration;
        }

        /// <summary>
        /// This makes a new clip on every call, even for an unknown name; Unity gives null when no
        /// clip has that name.
        /// </summary>
        public AnimationClip GetClip(string name) { return new AnimationClip { name = name, length = this[name].length }; }
    }

    public class AudioClip : Object { }

    public class Font : Object { }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3,
    }

    public class AssetBundle : Object
    {
        /// <summary>A blank prefab named after the bundle file (its content is not read).</summary>
        public Object mainAsset { get; internal set; }

        internal static AssetBundle FromPath(string path)
        {
            string name = Path.GetFileNameWithoutExtension(path);
            return new AssetBundle { name = name, mainAsset = Resources.MakePrefab(name) };
        }

        /// <summary>
        /// Unity loads the bundle's contents; this stub only checks that the file exists.
        /// </summary>
        public static AssetBundle CreateFromFile(string path) { return File.Exists(path) ? FromPath(path) : null; }

        /// <summary>
        /// This does nothing in this stub, while Unity frees the bundle and, when the argument is
        /// true, also the objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
