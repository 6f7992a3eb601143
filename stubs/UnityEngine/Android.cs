// Stand-in for the engine's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaProxy,
// AndroidJNI, AndroidJNIHelper, jvalue). No Java runtime is here: the Java-side values the game
// makes (String and the boxed numbers, HashMap, ArrayList, a set's iterator, arrays) are held in
// C#, and calls on any other object reach the member of that name on the C# object that the SDK
// stand-in wrapped. Raw JNI handles refer to these same objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public readonly string className;
		internal object value;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			// Unity builds a real Java object here; in this stub any class other than a HashMap,
			// an ArrayList or a java.lang type given one argument leaves value null, so calls on
			// it return null.
			if (className == "java.util.HashMap")
				value = new List<KeyValuePair<object, object>>();
			else if (className == "java.util.ArrayList")
				value = new List<object>();
			else if (className.StartsWith("java.lang.") && args.Length == 1)
				value = Unwrap(args[0]);
		}

		/// <summary>A Java-side handle on a C# object: the SDK stand-in's way to hand its answers to the game.</summary>
		public static AndroidJavaObject Wrap(object o)
		{
			if (o == null || o is AndroidJavaObject)
				return (AndroidJavaObject)o;
			string name = o is string ? "java.lang.String" : o is int ? "java.lang.Integer" : o is long ? "java.lang.Long"
				: o is float ? "java.lang.Float" : o is double ? "java.lang.Double" : o is bool ? "java.lang.Boolean" : o.GetType().Name;
			return new AndroidJavaObject(name) { value = o };
		}

		internal static object Unwrap(object o) => o is AndroidJavaObject j && !(j.value is List<object>) && !(j.value is List<KeyValuePair<object, object>>) && !(j.value is object[]) && j.value != null ? j.value : o;

		internal static T As<T>(object o)
		{
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)Wrap(o);
			o = Unwrap(o);
			if (o == null)
				return default;
			if (o is T t)
				return t;
			return typeof(T) == typeof(string) ? (T)(object)o.ToString() : (T)Convert.ChangeType(o, typeof(T));
		}

		public void Call(string methodName, params object[] args) => Invoke(methodName, args);
		public T Call<T>(string methodName, params object[] args) => As<T>(Invoke(methodName, args));

		/// <summary>A field or property of the wrapped object.</summary>
		public T Get<T>(string fieldName)
		{
			if (value == null)
				return default;
			var type = value.GetType();
			var f = type.GetField(fieldName);
			object v = f != null ? f.GetValue(value) : type.GetProperty(fieldName)?.GetValue(value);
			return As<T>(v);
		}

		object Invoke(string name, object[] args)
		{
			args = args.Select(Unwrap).ToArray();
			if (value is List<KeyValuePair<object, object>> map)
			{
				int i = map.FindIndex(kv => Equals(kv.Key, args.FirstOrDefault()));
				switch (name)
				{
					case "put":
						object old = i >= 0 ? map[i].Value : null;
						if (i >= 0) map[i] = new KeyValuePair<object, object>(args[0], args[1]);
						else map.Add(new KeyValuePair<object, object>(args[0], args[1]));
						return old;
					case "get": return i >= 0 ? map[i].Value : null;
					case "keySet": return new AndroidJavaObject("java.util.Set") { value = map.Select(kv => kv.Key).ToList() };
					case "size": return map.Count;
				}
			}
			if (value is List<object> list)
			{
				switch (name)
				{
					case "add": list.Add(args[0]); return true;
					case "size": return list.Count;
					case "get": return list[Convert.ToInt32(args[0])];
					case "subList":
						int from = Convert.ToInt32(args[0]), to = Convert.ToInt32(args[1]);
						return new AndroidJavaObject("java.util.ArrayList") { value = list.GetRange(from, to - from) };
					case "iterator": return new AndroidJavaObject("java.util.Iterator") { value = new Iterator { items = list } };
				}
			}
			if (value is Iterator it)
				return name == "hasNext" ? it.index < it.items.Count : name == "next" ? it.items[it.index++] : null;
			if (value == null)
				return null;
			if (name == "toString")
				return value.ToString();
			var m = value.GetType().GetMethods().FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			if (m == null)
				throw new Exception("java.lang.NoSuchMethodError: no method " + name + " in " + className);
			return m.Invoke(value, args);
		}

		class Iterator
		{
			internal List<object> items;
			internal int index;
		}

		public IntPtr GetRawObject() => AndroidJNI.Handle(this);
		public IntPtr GetRawClass() => AndroidJNI.Handle(new AndroidJavaClass(className));
		/// <summary>
		/// Does nothing in this stub; in Unity, Dispose releases the object's Java reference.
		/// </summary>
		public void Dispose() { }
		public override string ToString() => value?.ToString() ?? className;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly AndroidJavaObject activity = new AndroidJavaObject("android.app.Activity");

		public AndroidJavaClass(string className) : base(className.Replace('/', '.')) { }

		/// <summary>The current activity of UnityPlayer, or a static that sdk.json's javaStatics holds (Java class
		/// name -> field -> value); any other static is not held here and reads as null.</summary>
		public T GetStatic<T>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return As<T>(activity);
			return SydaTec.NAZARASDK.Data.TryGetProperty("javaStatics", out var statics) && statics.TryGetProperty(className, out var fields)
				&& fields.TryGetProperty(fieldName, out var field) ? As<T>(field.ToString()) : default;
		}

		public void CallStatic(string methodName, params object[] args) => CallStatic<object>(methodName, args);

		/// <summary>java.lang.reflect.Array's newInstance(class, length), set(array, index, value) and get(array, index).</summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className == "java.lang.reflect.Array" && methodName == "newInstance")
				return As<T>(new AndroidJavaObject(((AndroidJavaObject)args[0]).className + "[]") { value = new object[Convert.ToInt32(args[1])] });
			if (className == "java.lang.reflect.Array" && methodName == "set")
				((object[])((AndroidJavaObject)args[0]).value)[Convert.ToInt32(args[1])] = Unwrap(args[2]);
			if (className == "java.lang.reflect.Array" && methodName == "get")
				return As<T>(((object[])((AndroidJavaObject)args[0]).value)[Convert.ToInt32(args[1])]);
			// Any other static method gives the default value and does nothing in this stub,
			// unlike Unity, which calls the Java method.
			return default;
		}
	}

	public class AndroidJavaProxy
	{
		public readonly string javaInterface;
		public AndroidJavaProxy(string javaInterface) { this.javaInterface = javaInterface; }

		/// <summary>The way the Java side calls a proxy: by method name, with the arguments given.</summary>
		public virtual AndroidJavaObject Invoke(string methodName, object[] args)
		{
			var m = GetType().GetMethods().FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			if (m == null)
				throw new Exception("No such proxy method: " + GetType().Name + "." + methodName);
			var ps = m.GetParameters();
			var call = args.Select((a, i) => ps[i].ParameterType == typeof(AndroidJavaObject) ? AndroidJavaObject.Wrap(a)
				: a == null ? null : Convert.ChangeType(AndroidJavaObject.Unwrap(a), ps[i].ParameterType)).ToArray();
			try
			{
				return AndroidJavaObject.Wrap(m.Invoke(this, call));
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}

	public struct jvalue
	{
		/// <summary>
		/// Holds only the object handle, while Unity's jvalue also has fields for each primitive
		/// Java type.
		/// </summary>
		public IntPtr l;
	}

	public static class AndroidJNIHelper
	{
		/// <summary>
		/// The class and signature are ignored, so the method is found by name alone, unlike Unity,
		/// which resolves it through JNI by its signature.
		/// </summary>
		public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature) => AndroidJNI.Handle(methodName);
		public static jvalue[] CreateJNIArgArray(object[] args) =>
			args.Select(a => new jvalue { l = AndroidJNI.Handle(AndroidJavaObject.Wrap(a)) }).ToArray();
	}

	public static class AndroidJNI
	{
		static readonly List<object> handles = new List<object> { null };

		internal static IntPtr Handle(object o)
		{
			if (o == null)
				return IntPtr.Zero;
			int i = handles.IndexOf(o);
			if (i < 0) { handles.Add(o); i = handles.Count - 1; }
			return new IntPtr(i);
		}

		static object Target(IntPtr handle) => handles[handle.ToInt32()];

		public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, jvalue[] args) =>
			Handle(((AndroidJavaObject)Target(obj)).Call<AndroidJavaObject>((string)Target(methodID), args.Select(a => Target(a.l)).ToArray()));
		public static IntPtr FindClass(string name) => Handle(new AndroidJavaClass(name));
		public static IntPtr NewStringUTF(string s) => Handle(new AndroidJavaObject("java.lang.String", s));
		public static IntPtr NewObjectArray(int size, IntPtr clazz, IntPtr obj)
		{
			var items = Enumerable.Repeat(AndroidJavaObject.Unwrap(Target(obj)), size).ToArray();
			return Handle(new AndroidJavaObject(((AndroidJavaObject)Target(clazz)).className + "[]") { value = items });
		}
		public static void SetObjectArrayElement(IntPtr array, int index, IntPtr obj) =>
			((object[])((AndroidJavaObject)Target(array)).value)[index] = AndroidJavaObject.Unwrap(Target(obj));
	}
}
