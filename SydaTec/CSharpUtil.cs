/*
 * Converts between C# collections and Java collections or arrays over JNI. Building a HashMap
 * looks up its put method once and then calls it through raw JNI for each entry. Reading a map
 * walks its key set with a Java iterator.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace SydaTec
{
	public class CSharpUtil
	{
		public static AndroidJavaObject getHashMapFromDictionary(Dictionary<string, string> parameters) {
			AndroidJavaObject hashMap = new AndroidJavaObject("java.util.HashMap");
			IntPtr method_Put = AndroidJNIHelper.GetMethodID(hashMap.GetRawClass(), "put","(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
			
			object[] args = new object[2];
			foreach (KeyValuePair<string, string> em in parameters) {
				// The key and value wrappers are disposed after each put, which releases the C#
				// handles while the map keeps the entries.
				using(AndroidJavaObject k = new AndroidJavaObject("java.lang.String", em.Key))
				{
					using(AndroidJavaObject v = new AndroidJavaObject("java.lang.String", em.Value))
					{
						args[0] = k;
						args[1] = v;
						AndroidJNI.CallObjectMethod(hashMap.GetRawObject(), method_Put, AndroidJNIHelper.CreateJNIArgArray(args));
					}
				}
			}
			
			return hashMap;
		}
		
		public static AndroidJavaObject getHashMapFromDictionaryObject(Dictionary<string, object> parameters) {
			AndroidJavaObject hashMap = new AndroidJavaObject("java.util.HashMap");
			IntPtr method_Put = AndroidJNIHelper.GetMethodID(hashMap.GetRawClass(), "put","(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;");
			
			object[] args = new object[2];
			foreach (KeyValuePair<string, object> em in parameters) {
				using(AndroidJavaObject k = new AndroidJavaObject("java.lang.String", em.Key+string.Empty))
				{
					using(AndroidJavaObject v = GenerateObjectForAndroid(em.Value))
					{
						args[0] = k;
						args[1] = v;
						AndroidJNI.CallObjectMethod(hashMap.GetRawObject(), method_Put, AndroidJNIHelper.CreateJNIArgArray(args));
					}
				}
			}
			
			return hashMap;
		}

		/// <summary>
		/// Built lazily on the first value conversion and then kept for the rest of the run.
		/// </summary>
		private static Dictionary<Type, string> androidClassTable = null;

		private static AndroidJavaObject GenerateObjectForAndroid(object v) {
			if(androidClassTable == null) {
				androidClassTable = new Dictionary<Type,string> ();
				androidClassTable [typeof(string)] = "java.lang.String";
				androidClassTable [typeof(int)] = "java.lang.Integer";
				androidClassTable [typeof(long)] = "java.lang.Long";
				androidClassTable [typeof(float)] = "java.lang.Float";
				androidClassTable [typeof(double)] = "java.lang.Double";
				androidClassTable [typeof(bool)] = "java.lang.Boolean";
				androidClassTable [typeof(short)] = "java.lang.Short";
				androidClassTable [typeof(byte)] = "java.lang.Byte";
			}

			// A null value yields null, which the caller's using block accepts.
			if (v == null)
				return null;
			string javaClassName;
			// The lookup uses the exact runtime type. A value of any type missing from the table,
			// such as decimal or char, is sent as a Java String of its ToString text, while an int
			// 5 becomes a java.lang.Integer.
			if (!androidClassTable.TryGetValue (v.GetType (), out javaClassName))
				return new AndroidJavaObject ("java.lang.String", v.ToString ());
			return new AndroidJavaObject (javaClassName, v);
		}
		
		public static AndroidJavaObject getArrayListFromList(List<string> parameters) {
			AndroidJavaObject arrayList =null;
			
			// A null list gives back null rather than an empty ArrayList; an empty list gives an
			// empty one.
			if(parameters != null){
				
				arrayList = new AndroidJavaObject("java.util.ArrayList");
				foreach(string key in parameters)
				{
					arrayList.Call<bool>("add",key);
				}
				
			}
			return arrayList;
		}
		
		public static Dictionary<string, string> getDictionaryFromHashMap (AndroidJavaObject hm)
		{
			Dictionary<string, string> param = new Dictionary<string, string> ();
			// A null map yields an empty dictionary, never null.
			if (hm == null)
				return param;
			
			using AndroidJavaObject javaSet = hm.Call<AndroidJavaObject> ("keySet");
			
			using AndroidJavaObject iterator = javaSet.Call<AndroidJavaObject> ("iterator");
			
			if (iterator == null)
				return param;
			
			// Keys come from a Java key set, so none repeat and Add does not throw on duplicates.
			// Each key and value is read as a Java string.
			while (iterator.Call<bool> ("hasNext")) {
				string key = iterator.Call<string> ("next");
				string value = hm.Call<string> ("get",key);
				param.Add (key, value);
			}
			
			return param;
		}
		
		public static AndroidJavaObject javaArrayFromCS(string[] values)
		{
			AndroidJavaClass ArrayClass = 
				new AndroidJavaClass ("java.lang.reflect.Array");
			// Creates a Java String array of the same length through reflection, then fills each
			// slot with a new Java String.
			AndroidJavaObject arrayObject = ArrayClass.CallStatic<AndroidJavaObject> ("newInstance", new AndroidJavaClass ("java.lang.String"), values.Length);
			for (int i = 0; i < values.Length; ++i) {
				ArrayClass.CallStatic ("set", arrayObject, i, new AndroidJavaObject ("java.lang.String", values [i]));
			}
			return arrayObject;
		}
		
		private IntPtr ConvertToStringJNIArray(string[] array)
		{
			IntPtr stringClass = AndroidJNI.FindClass("java/lang/String");
			// Every slot starts as an empty Java string until the loop overwrites it with the
			// matching element.
			IntPtr initialElement = AndroidJNI.NewStringUTF("");
			IntPtr arrayPtr = AndroidJNI.NewObjectArray(array.Length, stringClass, initialElement);
			for (int i = 0; i < array.Length; i++) 
			{
				AndroidJNI.SetObjectArrayElement(arrayPtr, i, AndroidJNI.NewStringUTF(array[i]));
			}
			
			return arrayPtr;
		}
	}
}
