// Stand-in for the Unity engine's bridge to Java (AndroidJavaClass, AndroidJavaObject,
// AndroidJNI): a Java class name maps to its stand-in class in stubs/Android, and Call, CallStatic
// and GetStatic reach the stand-in member of that name. Calls that return nothing are printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly object target;
		internal readonly Type type;

		internal AndroidJavaObject(object target, Type type) { this.target = target; this.type = type; }

		public void Call(string methodName, params object[] args)
		{
			Host.Print("activity." + methodName + "(" + string.Join(", ", args.Select(Show)) + ")");
			Invoke(methodName, args);
		}
		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(methodName, args); }

		protected object Invoke(string methodName, object[] args)
		{
			MethodInfo m = type.GetMethods().First(x => x.Name == methodName && x.GetParameters().Length == args.Length);
			object[] converted = m.GetParameters().Select((p, i) => p.ParameterType.IsInstanceOfType(args[i]) ? args[i]
				: Convert.ChangeType(args[i], p.ParameterType)).ToArray();
			return m.Invoke(target, converted);
		}

		static string Show(object a) { return a is string s ? "\"" + s + "\"" : a is AndroidJavaObject ? "activity" : a?.ToString(); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>
		{
			{ "com.unity3d.player.UnityPlayer", typeof(UnityPlayer) },
			{ "jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController", typeof(GameFeatAppController) },
		};

		public AndroidJavaClass(string className) : base(null, classes[className]) { }

		public T GetStatic<T>(string fieldName) { return (T)type.GetField(fieldName).GetValue(null); }
		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}
}
