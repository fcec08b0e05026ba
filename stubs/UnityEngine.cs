// Stand-in for the Unity engine (namespace UnityEngine): only the members this project calls, plus
// Time.PlayFrame, with which the host (the example or a test) plays one frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>
		/// Calls a method of this component by name, private ones too, as Unity does.
		/// </summary>
		internal void Call(string method, object value = null)
		{
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
			{
				object[] args = info.GetParameters().Length == 0 ? null : new object[] { value };
				info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Hands the world position back unchanged, unlike Unity, which projects it into screen
		/// pixels.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// These are separate fields here; in Unity one follows from the other through the parents.
		/// </summary>
		public Vector3 position;
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// Matches only a direct child's exact name, unlike Unity, which also takes a
		/// slash-separated path.
		/// </summary>
		public Transform Find(string name)
		{
			return children.FirstOrDefault(child => child.gameObject.name == name);
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		private readonly List<Component> components = new List<Component>();

		public string name;
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds the components [RequireComponent] asks for first, then calls Awake and, when active, OnEnable.
		/// </summary>
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Any(required.type.IsInstanceOfType))
				{
					AddComponent(required.type);
				}
			}

			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			component.Call("Awake");
			if (activeSelf)
			{
				component.Call("OnEnable");
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			// Deactivating sends no OnDisable here, unlike Unity.
			bool enable = value && !activeSelf;
			activeSelf = value;
			if (enable)
			{
				SendMessage("OnEnable");
			}
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A message no component takes is dropped silently; Unity's default logs an error.
			foreach (Component component in components.ToArray())
			{
				component.Call(methodName, value);
			}
		}

		internal static void UpdateAll()
		{
			foreach (GameObject gameObject in all.ToArray())
			{
				// Checks only the object's own flag, so children of an inactive root still update,
				// and Start is never called, unlike Unity.
				if (gameObject.activeSelf)
				{
					foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
					{
						behaviour.Call("Update");
					}
				}
			}
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		/// <summary>
		/// Set by the host; this machine is LinuxPlayer.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}

	/// <summary>
	/// The Android device's Java side: a static field is handed back as an object named after it,
	/// and a static call is logged.
	/// </summary>
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public override string ToString()
		{
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject(className + "." + fieldName);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			// Only logs the call, unlike Unity, which calls into Java.
			Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
	}

	public static class Time
	{
		public static float realtimeSinceStartup { get; private set; }

		/// <summary>
		/// Plays one frame for the host: the clock moves on, then every MonoBehaviour of an active
		/// GameObject gets its Update.
		/// </summary>
		public static void PlayFrame(float seconds)
		{
			// The clock moves only here, not with real time as in Unity.
			realtimeSinceStartup += seconds;
			GameObject.UpdateAll();
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live in memory only and are lost when the process ends; Unity saves them.
		/// </summary>
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) ? (string)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) ? (int)value : 0;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/&lt;path&gt;.txt from the output folder: a TextAsset, or a GameObject built
		/// from a window layout (one line a child: its name, then its component type names).
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file))
			{
				return null;
			}

			string text = File.ReadAllText(file);
			if (typeof(T) == typeof(TextAsset))
			{
				TextAsset asset = new TextAsset();
				asset.text = text;
				return asset as T;
			}

			// Builds a new live GameObject on each call, unlike Unity, which returns the asset
			// without instantiating it.
			GameObject root = new GameObject(Path.GetFileName(path));
			foreach (string line in text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
			{
				string[] names = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				GameObject child = new GameObject(names[0]);
				root.transform.children.Add(child.transform);
				foreach (string typeName in names.Skip(1))
				{
					child.AddComponent(Type.GetType(typeName, true));
				}
			}
			return root as T;
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}
