// Stand-in for UnityEngine's static services (Time, Input, Screen, Application, SystemInfo, Debug, Physics,
// Gizmos, PlayerPrefs), the Camera component and the editor attributes the game uses. The host sets input (keys, a touch) and time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static float s_DeltaTime;
        internal static double s_Time;
        internal static double s_RealTime;
        internal static int s_FrameCount;

        public static float deltaTime { get { return s_DeltaTime; } }
        /// <summary>Game time at the start of this frame.</summary>
        public static float time { get { return (float)s_Time; } }
        /// <summary>The host's stepped time (not wall-clock), so runs and tests are repeatable.</summary>
        public static float realtimeSinceStartup { get { return (float)s_RealTime; } }
        public static int frameCount { get { return s_FrameCount; } }
    }

    public static class Input
    {
        /// <summary>Set by the host; no pointer exists here.</summary>
        public static Vector3 mousePosition { get; set; }

        static readonly LocationService s_Location = new LocationService();

        /// <summary>The device's location service; it reports location as turned off by the user.</summary>
        public static LocationService location { get { return s_Location; } }

        public static bool GetMouseButtonDown(int button) { return button == 0 && Runtime.s_Touched != null; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool GetKeyDown(KeyCode key) { return Runtime.s_KeysDown.Contains(key); }
    }

    public enum LocationServiceStatus
    {
        Stopped = 0,
        Initializing = 1,
        Running = 2,
        Failed = 3,
    }

    public struct LocationInfo
    {
        public float latitude;
        public float longitude;
    }

    /// <summary>No positioning here: the service is off (isEnabledByUser false) and never runs.</summary>
    public class LocationService
    {
        public bool isEnabledByUser { get { return false; } }
        public LocationServiceStatus status { get; private set; }
        public LocationInfo lastData { get { return default(LocationInfo); } }
        public void Start() { status = LocationServiceStatus.Failed; }
        public void Stop() { status = LocationServiceStatus.Stopped; }
    }

    public static class Screen
    {
        static int s_Width = 1280;
        static int s_Height = 720;

        public static int width { get { return s_Width; } set { s_Width = value; } }
        public static int height { get { return s_Height; } set { s_Height = value; } }
        public static int sleepTimeout { get; set; }
    }

    public static class Application
    {
        static RuntimePlatform s_Platform = RuntimePlatform.Android;
        static string s_PersistentDataPath;
        static string s_DataPath;

        /// <summary>Android, so the game's device branches run (against the platform stand-ins).</summary>
        public static RuntimePlatform platform { get { return s_Platform; } set { s_Platform = value; } }

        /// <summary>
        /// UNITY_PERSISTENT_DATA_PATH, else &lt;current directory&gt;/PersistentData; the host or a test may set
        /// another folder. Made on first use.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string p = s_PersistentDataPath;
                if (string.IsNullOrEmpty(p)) p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
                p = Path.GetFullPath(p).TrimEnd('/', '\\');
                Directory.CreateDirectory(p);
                return p;
            }
            set { s_PersistentDataPath = value; }
        }

        /// <summary>&lt;program folder&gt;/Assets by default; Resources live in dataPath/Resources.</summary>
        public static string dataPath
        {
            get
            {
                string p = s_DataPath;
                if (string.IsNullOrEmpty(p)) p = Path.Combine(AppContext.BaseDirectory, "Assets");
                return Path.GetFullPath(p).TrimEnd('/', '\\');
            }
            set { s_DataPath = value; }
        }

        public static int targetFrameRate { get; set; }

        public static void OpenURL(string url) { Runtime.Log(LogType.Log, "OpenURL " + url); }

        /// <summary>At the start of the next frame the scene's root objects go (except DontDestroyOnLoad ones), then Host.LevelLoaded runs.</summary>
        public static void LoadLevel(string name) { Runtime.s_PendingLevel = name; }
    }

    public static class SystemInfo
    {
        static string s_Id;

        /// <summary>UNITY_DEVICE_ID, else a fixed id derived from this machine (32 hex digits).</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_Id != null) return s_Id;
                string id = Environment.GetEnvironmentVariable("UNITY_DEVICE_ID");
                if (string.IsNullOrEmpty(id))
                {
                    string seed = Environment.MachineName;
                    if (File.Exists("/etc/machine-id")) seed += File.ReadAllText("/etc/machine-id").Trim();
                    byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(seed));
                    id = Convert.ToHexString(hash).ToLowerInvariant();
                }
                s_Id = id;
                return id;
            }
        }
    }

    /// <summary>Writes to stderr only when UNITY_LOG=1.</summary>
    public static class Debug
    {
        public static void Log(object message) { Runtime.Log(LogType.Log, message); }
        public static void LogWarning(object message) { Runtime.Log(LogType.Warning, message); }
        public static void LogError(object message) { Runtime.Log(LogType.Error, message); }
    }

    public static class Physics
    {
        /// <summary>No 3D scene here: the ray hits the collider of the object the host touched this frame, when the mask takes its layer.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            GameObject go = Runtime.s_Touched;
            Collider col = go == null || !go.activeInHierarchy ? null : (Collider)go.FindComponent(typeof(Collider));
            if (col == null || !col.enabled || (layerMask & (1 << go.layer)) == 0) return false;
            hitInfo.collider = col;
            hitInfo.point = go.transform.position;
            return true;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    /// <summary>A camera with a plain orthographic mapping between world and screen, so the two conversions invert each other.</summary>
    public class Camera : Behaviour
    {
        public RenderTexture targetTexture;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public float orthographicSize = 1f;

        /// <summary>The first enabled camera on an active scene object, or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Runtime.s_Objects)
                {
                    if (go.m_Destroyed || !go.activeInHierarchy) continue;
                    Camera c = (Camera)go.FindComponent(typeof(Camera));
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>The enabled cameras on active scene objects.</summary>
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                foreach (GameObject go in Runtime.s_Objects)
                {
                    if (go.m_Destroyed || !go.activeInHierarchy) continue;
                    foreach (Camera c in go.GetComponents<Camera>())
                        if (c.enabled) list.Add(c);
                }
                return list.ToArray();
            }
        }

        float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(d.x / UnitsPerPixel + Screen.width / 2f, d.y / UnitsPerPixel + Screen.height / 2f, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (position.x - Screen.width / 2f) * UnitsPerPixel, c.y + (position.y - Screen.height / 2f) * UnitsPerPixel, c.z + position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), Vector3.forward);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>A private field that Instantiate copies as it copies public ones.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    /// <summary>Kept in the file PlayerPrefs.txt under Application.persistentDataPath (written by Save and on quit).</summary>
    public static class PlayerPrefs
    {
        static string s_File;
        static Dictionary<string, string> s_Values;

        static Dictionary<string, string> Values
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_Values == null || s_File != file)
                {
                    s_File = file;
                    s_Values = new Dictionary<string, string>();
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0) s_Values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                        }
                    }
                }
                return s_Values;
            }
        }

        static string Get(string key) { string v; return Values.TryGetValue(key, out v) ? v : null; }

        public static int GetInt(string key, int defaultValue) { int v; return int.TryParse(Get(key), out v) ? v : defaultValue; }
        public static float GetFloat(string key, float defaultValue)
        {
            float v;
            return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }
        public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }

        public static void SetInt(string key, int value) { Values[key] = value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", System.Globalization.CultureInfo.InvariantCulture); }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Values) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
            File.WriteAllLines(s_File, lines);
        }

        internal static void Forget() { s_Values = null; }
    }
}
