// Stand-in for the Unity player loop: object registry, component lifecycle (Awake/OnEnable/Start/Update/
// LateUpdate/FixedUpdate/OnDisable/OnDestroy), coroutines, Invoke, deferred Destroy, Instantiate, level loads, and
// the Host class through which the Player program and the tests drive frames.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Simulates the Unity player loop for the Player program and tests: Host drives Runtime.Step,
    /// and each step applies pending destroys and level loads, delivers queued messages, then runs
    /// Start, FixedUpdate, Update, Invoke timers, coroutines, LateUpdate, end-of-frame coroutines
    /// and the deferred destroys. Behaviours live in shared static registries, and their callbacks
    /// are looked up by name through reflection and cached per type. Exceptions from game code are
    /// recorded in Host.Exceptions and the frame carries on. Instantiate copies an object tree and
    /// remaps references between the copied objects, and missing scene or prefab content can be
    /// made from blank placeholder objects.
    /// </summary>
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal object m_Wait;
        internal double m_ResumeAt;
        internal int m_Frame;
        internal bool m_YieldedAtEndOfFrame;
    }

    /// <summary>What the host (stubs/Player, tests) calls to run the game: one frame at a time.</summary>
    public static class Host
    {
        /// <summary>Called after Application.LoadLevel has destroyed the old scene, with the level name.</summary>
        public static Action<string> LevelLoaded;

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void Step(float deltaTime) { Runtime.Step(deltaTime); }

        /// <summary>Input.GetKeyDown(key) is true during the next frame.</summary>
        public static void SetKeyDown(KeyCode key) { Runtime.s_KeysDown.Add(key); }

        /// <summary>During the next frame the mouse button is down on this object: a raycast that takes its layer hits its collider.</summary>
        public static void Touch(GameObject go) { Runtime.s_Touched = go; }

        /// <summary>OnApplicationPause(paused) on every active behaviour.</summary>
        public static void Pause(bool paused) { Runtime.Broadcast("OnApplicationPause", paused); }

        /// <summary>OnApplicationQuit on every active behaviour.</summary>
        public static void Quit()
        {
            Runtime.Broadcast("OnApplicationQuit", null);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// The object at this path (as GameObject.Find reads it) without making anything; null when absent.
        /// </summary>
        public static GameObject Find(string path, bool includeInactive = false)
        {
            return Runtime.FindExisting(path, true) ?? (includeInactive ? Runtime.FindExisting(path, false) : null);
        }

        /// <summary>
        /// For the scene stand-in: the object at this scene path, the missing part made of blank placeholders
        /// (a scene object whose content is not in the repository).
        /// </summary>
        public static GameObject MakeSceneObject(string path) { return Runtime.CreatePath(path); }

        /// <summary>Exceptions that game code threw inside engine callbacks (logged and passed over, as in Unity); the first 1000.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        /// <summary>The live root objects of the scene, in creation order.</summary>
        public static GameObject[] RootObjects() { return Runtime.Roots().ToArray(); }

        /// <summary>Destroys every object at once, drops coroutines and timers, and sets time back to 0.</summary>
        public static void Reset() { Runtime.Reset(); }
    }

    internal static class Runtime
    {
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        internal static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        internal static GameObject s_Touched;
        internal static readonly ConcurrentQueue<string[]> s_Messages = new ConcurrentQueue<string[]>();
        internal static string s_PendingLevel;
        static int s_FillDepth;
        /// <summary>Slack for timers, so that steps adding up to a delay reach it despite rounding.</summary>
        const double Epsilon = 1e-6;

        sealed class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public double time;
            public float repeat;
        }

        static readonly bool s_LogEnabled = Environment.GetEnvironmentVariable("UNITY_LOG") == "1";

        internal static void Log(LogType type, object message)
        {
            if (s_LogEnabled) Console.Error.WriteLine("[" + type + "] " + message);
        }

        /// <summary>An exception thrown by game code inside a callback: reported, and the frame goes on, as in Unity.</summary>
        internal static void LogException(Exception e, string where)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            if (Host.Exceptions.Count < 1000) Host.Exceptions.Add(e);
            if (s_LogEnabled) Console.Error.WriteLine("[Exception] " + where + ": " + e);
            else
            {
                // The same fault repeating every frame is printed once (UNITY_LOG=1 prints every one in full).
                string line = "[Exception] " + where + ": " + e.GetType().Name + ": " + e.Message + " " + FirstFrame(e);
                if (s_Printed.Add(line)) Console.Error.WriteLine(line);
            }
        }

        static readonly HashSet<string> s_Printed = new HashSet<string>();

        static string FirstFrame(Exception e)
        {
            string st = e.StackTrace;
            if (st == null) return "";
            int nl = st.IndexOf('\n');
            return (nl < 0 ? st : st.Substring(0, nl)).Trim();
        }

        // ---------- callbacks found by name ----------

        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        /// <summary>The most derived instance method of that name (any access), taking no or one parameter.</summary>
        internal static MethodInfo FindMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!s_Methods.TryGetValue(type, out byName)) s_Methods[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (byName.TryGetValue(name, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
                    if (found == null || m.GetParameters().Length == 0) found = m;
                }
            }
            byName[name] = found;
            return found;
        }

        internal static object CallByName(MonoBehaviour mb, string name, object arg, bool passArg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null : new object[] { passArg ? arg : null };
                return m.Invoke(mb, args);
            }
            catch (Exception e)
            {
                LogException(e, mb.GetType().Name + "." + name);
                return null;
            }
        }

        static void Call(MonoBehaviour mb, string name)
        {
            object r = CallByName(mb, name, null, false);
            IEnumerator routine = r as IEnumerator;
            if (routine != null) StartCoroutine(mb, routine);
        }

        // ---------- lifecycle ----------

        static bool Live(MonoBehaviour mb) { return !mb.m_Destroyed && !mb.m_GameObject.m_Destroyed; }

        internal static Component AddComponent(GameObject go, Type type, bool fill)
        {
            if (type == typeof(Transform)) return go.transform;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface)
            {
                Log(LogType.Error, "AddComponent: cannot add " + type);
                return null;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (fill && go.m_Placeholder) FillPlaceholderFields(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                s_Behaviours.Add(mb);
                if (go.activeInHierarchy) Wake(mb);
            }
            return c;
        }

        internal static Component AddPlaceholderComponent(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface) return null;
            return AddComponent(go, type, true);
        }

        /// <summary>
        /// What a prefab's Inspector would have wired: each null public field of type GameObject, Transform or
        /// a component gets a blank child named after the field (with that component on it).
        /// </summary>
        static void FillPlaceholderFields(Component c)
        {
            if (s_FillDepth >= 3) return;
            s_FillDepth++;
            try
            {
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    Type ft = f.FieldType;
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    if (ft != typeof(GameObject) && !typeof(Component).IsAssignableFrom(ft)) continue;
                    if (ft.IsAbstract || ft == c.GetType()) continue;
                    if ((Object)f.GetValue(c) != null) continue;
                    Transform child = FindChild(c.transform, f.Name, true);
                    if (child == null) continue;
                    object value;
                    if (ft == typeof(GameObject)) value = child.gameObject;
                    else if (ft == typeof(Transform)) value = child;
                    else value = child.gameObject.GetComponent(ft);
                    f.SetValue(c, value);
                }
            }
            finally { s_FillDepth--; }
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Call(mb, "Awake");
            }
            if (mb.m_Enabled && !mb.m_OnEnableCalled && Live(mb) && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_OnEnableCalled = true;
                Call(mb, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                Call(mb, "OnDisable");
            }
        }

        internal static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && go.activeInHierarchy) Wake(mb);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) Activate(child.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                Sleep(mb);
                StopCoroutines(mb);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) Deactivate(child.gameObject);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (!Live(mb) || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled) Wake(mb);
            else Sleep(mb);
        }

        static bool Running(MonoBehaviour mb)
        {
            return Live(mb) && mb.m_Enabled && mb.m_GameObject.activeInHierarchy;
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                List<MonoBehaviour> todo = new List<MonoBehaviour>();
                foreach (MonoBehaviour mb in s_Behaviours)
                    if (!mb.m_Started && mb.m_Awoken && Running(mb)) todo.Add(mb);
                if (todo.Count == 0) return;
                foreach (MonoBehaviour mb in todo)
                {
                    if (mb.m_Started || !Running(mb)) continue;
                    mb.m_Started = true;
                    Call(mb, "Start");
                }
            }
        }

        static void RunCallback(string name)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && Running(mb) && FindMethod(mb.GetType(), name) != null) Call(mb, name);
        }

        internal static void Broadcast(string name, object arg)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (Running(mb) && FindMethod(mb.GetType(), name) != null) CallByName(mb, name, arg, true);
        }

        // ---------- frame ----------

        internal static void Step(float deltaTime)
        {
            Time.s_FrameCount++;
            Time.s_DeltaTime = deltaTime;
            Time.s_Time += deltaTime;
            // The real-time clock here advances by the simulated deltaTime of each step, unlike
            // Unity, where realtimeSinceStartup follows the wall clock.
            Time.s_RealTime += deltaTime;
            // What the host's input destroyed between frames goes first, as Unity ends the frame of a tap.
            if (s_PendingDestroy.Count > 0) ProcessDestroys();
            if (s_PendingLevel != null) LoadLevelNow();

            string[] msg;
            while (s_Messages.TryDequeue(out msg)) DeliverMessage(msg[0], msg[1], msg[2]);

            RunStarts();
            // FixedUpdate runs exactly once per step whatever deltaTime is, unlike Unity, which
            // runs it zero or more times per frame to keep pace with Time.fixedDeltaTime.
            RunCallback("FixedUpdate");
            RunCallback("Update");
            RunInvokes();
            RunCoroutines(false);
            RunCallback("LateUpdate");
            RunCoroutines(true);
            ProcessDestroys();
            s_KeysDown.Clear();
            s_Touched = null;
        }

        static void DeliverMessage(string objectName, string method, string arg)
        {
            GameObject go = FindExisting(objectName, true);
            if (go == null)
            {
                Log(LogType.Warning, "UnitySendMessage: object " + objectName + " not found");
                return;
            }
            go.SendMessage(method, arg);
        }

        // ---------- Invoke ----------

        internal static void AddInvoke(MonoBehaviour mb, string method, float delay, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { target = mb, method = method, time = Time.s_Time + delay, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!Live(e.target)) { s_Invokes.Remove(e); continue; }
                if (Time.s_Time + Epsilon < e.time) continue;
                if (e.repeat > 0f) e.time += e.repeat;
                else s_Invokes.Remove(e);
                CallByName(e.target, e.method, null, false);
            }
        }

        // ---------- coroutines ----------

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!mb.m_GameObject.activeInHierarchy)
            {
                Log(LogType.Error, "Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Owner = mb };
            co.m_Stack.Push(routine);
            Advance(co, false);
            if (!co.m_Done) s_Coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine co in s_Coroutines)
                if (co.m_Owner == (object)mb) co.m_Done = true;
        }

        static void Advance(Coroutine co, bool atEndOfFrame)
        {
            while (true)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    LogException(e, co.m_Owner.GetType().Name + " coroutine");
                    co.m_Done = true;
                    return;
                }
                if (co.m_Done) return;
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) { Finish(co, atEndOfFrame); return; }
                    continue;
                }
                object y = top.Current;
                IEnumerator nested = y as IEnumerator;
                if (nested != null) { co.m_Stack.Push(nested); continue; }
                co.m_Wait = y;
                co.m_Frame = Time.s_FrameCount;
                co.m_YieldedAtEndOfFrame = atEndOfFrame;
                WaitForSeconds ws = y as WaitForSeconds;
                if (ws != null) co.m_ResumeAt = Time.s_Time + ws.m_Seconds;
                return;
            }
        }

        /// <summary>A coroutine that yielded this one goes on at once, as in Unity.</summary>
        static void Finish(Coroutine co, bool atEndOfFrame)
        {
            co.m_Done = true;
            foreach (Coroutine waiter in s_Coroutines.ToArray())
                if (!waiter.m_Done && waiter.m_Wait == (object)co && Live(waiter.m_Owner)) Advance(waiter, atEndOfFrame);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.m_Wait;
            if (w is WaitForEndOfFrame)
                return endOfFrame && (!co.m_YieldedAtEndOfFrame || co.m_Frame < Time.s_FrameCount);
            if (endOfFrame || co.m_Frame >= Time.s_FrameCount) return false;
            if (w is WaitForSeconds) return Time.s_Time + Epsilon >= co.m_ResumeAt;
            if (w is WWW) return ((WWW)w).isDone;
            if (w is Coroutine) return ((Coroutine)w).m_Done;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (!Live(co.m_Owner)) { co.m_Done = true; continue; }
                if (Ready(co, endOfFrame)) Advance(co, endOfFrame);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        // ---------- Destroy ----------

        internal static void Destroy(Object obj)
        {
            if ((object)obj == null || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null && go.m_Asset)
            {
                Log(LogType.Error, "Destroying assets is not permitted to avoid data loss: " + go.name);
                return;
            }
            if (obj is Transform)
            {
                Log(LogType.Error, "Can't destroy Transform component of '" + obj.name + "'.");
                return;
            }
            if (!s_PendingDestroy.Contains(obj)) s_PendingDestroy.Add(obj);
        }

        static void ProcessDestroys()
        {
            for (int pass = 0; pass < 100 && s_PendingDestroy.Count > 0; pass++)
            {
                Object[] list = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object o in list) DestroyNow(o);
            }
            Compact();
        }

        /// <summary>Drops destroyed objects from the registries (once, after a batch of destroys).</summary>
        static void Compact()
        {
            s_Objects.RemoveAll(g => g.m_Destroyed);
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null)
            {
                foreach (Transform child in go.transform.m_Children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.m_Components.ToArray())
                    if (!(c is Transform)) DestroyComponent(c);
                Transform t = go.transform;
                if (t.m_Parent != null) t.m_Parent.m_Children.Remove(t);
                go.m_Destroyed = true;
                t.m_Destroyed = true;
            }
            else if (comp != null) DestroyComponent(comp);
            else obj.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Sleep(mb);
                if (mb.m_Awoken) Call(mb, "OnDestroy");
                StopCoroutines(mb);
            }
            c.m_GameObject.m_Components.Remove(c);
            c.m_Destroyed = true;
        }

        // ---------- scene ----------

        internal static List<GameObject> Roots()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in s_Objects)
                if (!go.m_Destroyed && go.transform.m_Parent == null && !go.m_Asset) roots.Add(go);
            return roots;
        }

        static void LoadLevelNow()
        {
            string level = s_PendingLevel;
            s_PendingLevel = null;
            foreach (GameObject root in Roots())
                if (!root.m_DontDestroyOnLoad) DestroyNow(root);
            Compact();
            if (Host.LevelLoaded != null) Host.LevelLoaded(level);
        }

        internal static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (go.transform.m_Parent == null) DestroyNow(go);
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_PendingDestroy.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_KeysDown.Clear();
            s_Touched = null;
            string[] msg;
            while (s_Messages.TryDequeue(out msg)) { }
            s_PendingLevel = null;
            Host.Exceptions.Clear();
            Resources.ClearCache();
            PlayerPrefs.Forget();
            Time.s_Time = 0f;
            Time.s_DeltaTime = 0f;
            Time.s_RealTime = 0f;
            Time.s_FrameCount = 0;
        }

        static IEnumerable<GameObject> DepthFirst(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.m_Children.ToArray())
                foreach (GameObject g in DepthFirst(child.gameObject)) yield return g;
        }

        /// <summary>
        /// GameObject.Find: the first segment anywhere, the rest below it; null when absent. With make, the rest
        /// is made below a placeholder on the way (prefab content), as FindChild does.
        /// </summary>
        internal static GameObject FindExisting(string path, bool activeOnly, bool make = false)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject root in Roots())
            {
                foreach (GameObject go in DepthFirst(root))
                {
                    if (go.name != parts[0] || (make && !go.activeInHierarchy)) continue;
                    Transform t = parts.Length == 1 ? go.transform : FindChild(go.transform, string.Join("/", parts, 1, parts.Length - 1), make);
                    if (t != null && (!activeOnly || t.gameObject.activeInHierarchy)) return t.gameObject;
                }
            }
            return null;
        }

        /// <summary>Makes the missing part of a scene path out of blank placeholder objects (Host.MakeSceneObject).</summary>
        internal static GameObject CreatePath(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string[] parts = path.Trim('/').Split('/');
            GameObject root = null;
            foreach (GameObject r in Roots())
                if (r.name == parts[0]) { root = r; break; }
            if (root == null)
            {
                root = new GameObject(parts[0]);
                root.m_Placeholder = true;
            }
            Transform t = root.transform;
            for (int i = 1; i < parts.Length; i++) t = FindOrMakeChild(t, parts[i], true);
            return t.gameObject;
        }

        static Transform FindOrMakeChild(Transform t, string name, bool make)
        {
            foreach (Transform c in t.m_Children)
                if (!c.m_Destroyed && c.gameObject.name == name) return c;
            if (!make) return null;
            GameObject child = new GameObject(name);
            child.m_Placeholder = true;
            child.transform.SetParentRaw(t);
            return child.transform;
        }

        internal static Transform FindChild(Transform t, string path, bool makeOnPlaceholder)
        {
            if (path == null) return null;
            if (path.Length == 0) return t;
            foreach (string part in path.Split('/'))
            {
                t = FindOrMakeChild(t, part, makeOnPlaceholder && t.gameObject.m_Placeholder);
                if (t == null) return null;
            }
            return t;
        }

        internal static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                Component c = go.FindComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---------- Instantiate ----------

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if ((object)original == null || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject src = go ?? comp.gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<GameObject> made = new List<GameObject>();
            GameObject clone = CopyTree(src, map, made);
            foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            clone.name = src.name + "(Clone)";
            if (position.HasValue) clone.transform.localPosition = position.Value;
            if (rotation.HasValue) clone.transform.localRotation = rotation.Value;
            Activate(clone);
            return go != null ? clone : (Object)map[comp];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map, List<GameObject> made)
        {
            GameObject dst = new GameObject(src.name);
            made.Add(dst);
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.m_Placeholder = src.m_Placeholder;
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.layer = src.layer;
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.m_GameObject = dst;
                dst.m_Components.Add(d);
                Behaviour b = c as Behaviour;
                if (b != null) ((Behaviour)d).m_Enabled = b.m_Enabled;
                if (d is MonoBehaviour) s_Behaviours.Add((MonoBehaviour)d);
                map[c] = d;
            }
            foreach (Transform child in src.transform.m_Children)
            {
                if (child.m_Destroyed) continue;
                GameObject dc = CopyTree(child.gameObject, map, made);
                dc.transform.m_Parent = dst.transform;
                dst.transform.m_Children.Add(dc.transform);
            }
            return dst;
        }

        static readonly Dictionary<Type, List<FieldInfo>> s_CopyFields = new Dictionary<Type, List<FieldInfo>>();

        /// <summary>
        /// Fields a copy carries over (Unity copies serialized data): public and [SerializeField] fields and the backing fields of
        /// public auto-properties, from the component's class down to the engine's base classes; delegates and
        /// [NonSerialized] fields are left out.
        /// </summary>
        static List<FieldInfo> FieldsToCopy(Type type)
        {
            List<FieldInfo> list;
            if (s_CopyFields.TryGetValue(type, out list)) return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    bool copy = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    // The backing field of a public auto-property is copied here, unlike Unity,
                    // whose serializer skips properties unless their backing field is marked with
                    // SerializeField.
                    if (!copy && f.Name.StartsWith("<") && f.IsDefined(typeof(CompilerGeneratedAttribute), false))
                    {
                        PropertyInfo p = t.GetProperty(f.Name.Substring(1, f.Name.IndexOf('>') - 1),
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                        copy = p != null;
                    }
                    if (copy) list.Add(f);
                }
            }
            s_CopyFields[type] = list;
            return list;
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            foreach (FieldInfo f in FieldsToCopy(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map));
        }

        static object CopyValue(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            object mapped;
            if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
            Array array = value as Array;
            if (array != null && array.Rank == 1)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
                return copy;
            }
            Type type = value.GetType();
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other reference value, such as an instance of a serializable class, is shared by
            // the original and the clone, unlike Unity, whose serialized copy gives the clone its
            // own instance.
            return value;
        }

        static object Remap(object item, Dictionary<object, object> map)
        {
            object mapped;
            return item is Object && map.TryGetValue(item, out mapped) ? mapped : item;
        }
    }
}
