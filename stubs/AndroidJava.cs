// Stand-in for Unity's Android Java bridge. There is no Java here: each Java class that the scripts name
// is a stand-in C# class of the same full name in stubs/, and the bridge reaches it by reflection.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly Type m_Class;
        readonly object m_Object;

        internal AndroidJavaObject(Type javaClass, object javaObject)
        {
            m_Class = javaClass;
            m_Object = javaObject;
        }

        public void Call(string methodName, params object[] args) => Invoke(m_Object, methodName, args);

        public T Call<T>(string methodName, params object[] args) => Wrap<T>(Invoke(m_Object, methodName, args));

        protected object Invoke(object target, string methodName, object[] args) => m_Class.GetMethod(methodName).Invoke(target, args);

        protected static T Wrap<T>(object value) =>
            typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value.GetType(), value) : (T)value;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Type.GetType(className, true), null) { }

        public T GetStatic<T>(string fieldName) => Wrap<T>(m_Class.GetField(fieldName).GetValue(null));

        public T CallStatic<T>(string methodName, params object[] args) => Wrap<T>(Invoke(null, methodName, args));
    }

    // A C# object standing for a Java interface: the Java side calls its methods by name.
    public class AndroidJavaProxy
    {
        /// <summary>
        /// The interface name is ignored here. Unity uses it to build the Java-side proxy.
        /// </summary>
        public AndroidJavaProxy(string javaInterface) { }

        public virtual object Invoke(string methodName, params object[] args) => GetType().GetMethod(methodName).Invoke(this, args);
    }
}

namespace com.unity3d.player
{
    // Stand-in for the Java class of Unity's Android player: its current activity is a plain object.
    public class UnityPlayer
    {
        public static object currentActivity = new object();
    }
}
