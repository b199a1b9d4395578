// Stand-in for Unity's Android bridge (AndroidJNI, AndroidJavaObject, AndroidJavaClass): reaches the C# stand-in whose full name is the Java class name.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Calls are resolved by reflection against types in this assembly, not through JNI, and
	/// methods are matched by name and argument count only.
	/// </summary>
	public static class AndroidJNI {
		// No Java VM here: there is no thread to attach.
		public static void AttachCurrentThread() { }
	}

	public class AndroidJavaObject {
		protected readonly Type type;
		protected readonly object instance;

		public AndroidJavaObject(string className) {
			type = FindClass(className);
			instance = Activator.CreateInstance(type);
		}

		protected AndroidJavaObject(Type type, object instance) {
			this.type = type;
			this.instance = instance;
		}

		public void Call(string methodName, params object[] args) {
			Invoke(instance, methodName, args);
		}

		public T GetStatic<T>(string fieldName) {
			FieldInfo field = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
			return Wrap<T>(field.GetValue(null));
		}

		protected object Invoke(object target, string methodName, object[] args) {
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
			return type.GetMethods(flags).First(m => m.Name == methodName && m.GetParameters().Length == args.Length).Invoke(target, args);
		}

		protected static T Wrap<T>(object value) {
			if (value != null && typeof(T) == typeof(AndroidJavaObject) && !(value is AndroidJavaObject)) {
				return (T)(object)new AndroidJavaObject(value.GetType(), value);
			}
			return (T)value;
		}

		protected static Type FindClass(string className) {
			return typeof(AndroidJavaObject).Assembly.GetType(className);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(FindClass(className), null) { }

		public void CallStatic(string methodName, params object[] args) {
			Invoke(null, methodName, args);
		}
	}
}
