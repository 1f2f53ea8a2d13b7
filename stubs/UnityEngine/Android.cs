// Stand-in for UnityEngine's Android/Java bridge (AndroidJavaObject, AndroidJavaClass, and the Java side's
// UnityPlayer.UnitySendMessage). There is no Java here: every call goes to AndroidJavaObject.Bridge, which a
// platform stand-in (stubs/Plugins) sets; with no bridge a call returns default.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// Receives (Java class name, method or static field name, arguments) for every call and returns the
        /// result (an AndroidJavaObject for Java objects).
        /// </summary>
        public static Func<string, string, object[], object> Bridge;

        readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

        /// <summary>The Java class this object stands for.</summary>
        public string className { get { return m_ClassName; } }

        object Send(string name, object[] args)
        {
            Func<string, string, object[], object> bridge = Bridge;
            return bridge == null ? null : bridge(m_ClassName, name, args ?? new object[0]);
        }

        static T As<T>(object value)
        {
            if (value == null) return default(T);
            if (value is T) return (T)value;
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public void Call(string methodName, params object[] args) { Send(methodName, args); }

        public T Call<T>(string methodName, params object[] args) { return As<T>(Send(methodName, args)); }

        public void CallStatic(string methodName, params object[] args) { Send(methodName, args); }

        public T CallStatic<T>(string methodName, params object[] args) { return As<T>(Send(methodName, args)); }

        /// <summary>UnityPlayer.currentActivity is the activity object "com.unity3d.player.UnityPlayerActivity".</summary>
        public T GetStatic<T>(string fieldName)
        {
            if (m_ClassName == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return As<T>(new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity"));
            return As<T>(Send(fieldName, new object[0]));
        }

        public void Dispose() { }

        /// <summary>
        /// What the Java side's UnityPlayer.UnitySendMessage does: at the start of the next frame, on the game's
        /// thread, SendMessage(methodName, message) to the active object of that name (nothing is made if absent).
        /// </summary>
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            Runtime.s_Messages.Enqueue(new string[] { objectName, methodName, message });
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
