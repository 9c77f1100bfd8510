// Stands in for Unity's Java bridge: a Java class name resolves to the stand-in C# class of that full
// name in stubs/, and the Java side calls a proxy's methods by name.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal object javaObject;

        public AndroidJavaObject(string className) : this(Activator.CreateInstance(Type.GetType(className)))
        {
        }

        internal AndroidJavaObject(object javaObject)
        {
            this.javaObject = javaObject;
        }

        public void Call(string methodName, params object[] args)
        {
            javaObject.GetType().GetMethod(methodName).Invoke(javaObject, args);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Type.GetType(className))
        {
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(((Type)javaObject).GetField(fieldName).GetValue(null));
        }
    }

    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface)
        {
        }

        public void Invoke(string methodName, params object[] args)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, args);
        }
    }
}
