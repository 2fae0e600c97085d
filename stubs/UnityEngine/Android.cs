// Stand-in for Unity's Java bridge on Android: UnityPlayer's currentActivity hands each CallStatic to the
// native SDK stand-in (NativeSdk.cs).
namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        internal readonly string className;
        internal AndroidJavaObject(string className) { this.className = className; }

        /// <summary>
        /// Ignores the class and passes every call to NativeSdk by method name. Unity calls that
        /// static method on the Java class.
        /// </summary>
        public void CallStatic(string methodName, params object[] args) { NativeSdk.Call(methodName, args); }

        /// <summary>Nothing to release: the stand-in holds no Java reference.</summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
                return (T)(object)new AndroidJavaObject("android.app.Activity");
            throw new System.ArgumentException("No static field " + fieldName + " on " + className);
        }
    }
}
