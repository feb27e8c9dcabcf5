// Stands in for Unity's runtime services: Time, Application, Debug, PlayerPrefs, Resources, JsonUtility, yield instructions, AssetBundle, the Android bridge and RenderSettings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }

	public class Time
	{
		internal static bool s_InFixed;
		internal static double s_Time, s_Unscaled, s_Fixed;
		static float s_Delta, s_UnscaledDelta;
		static int s_Frame;
		const float Frame = 1f / 60f;
		public static float time => s_InFixed ? (float)s_Fixed : (float)s_Time;
		public static float deltaTime => s_InFixed ? fixedDeltaTime : s_Delta;
		public static float unscaledTime => (float)s_Unscaled;
		public static float unscaledDeltaTime => s_UnscaledDelta;
		/// <summary>
		/// Advances 1/60 with each Advance call and so equals unscaledTime, unlike Unity, where it
		/// is measured wall-clock time since startup.
		/// </summary>
		public static float realtimeSinceStartup => (float)s_Unscaled;
		public static float fixedTime { get { return (float)s_Fixed; } internal set { s_Fixed = value; } }
		/// <summary>
		/// Fixed at 0.02 and read-only in this stub, unlike Unity, where fixedDeltaTime can be set.
		/// </summary>
		public static float fixedDeltaTime => 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount => s_Frame;

		internal static void Reset() { s_InFixed = false; s_Time = s_Unscaled = s_Fixed = 0; s_Delta = s_UnscaledDelta = 0; s_Frame = 0; timeScale = 1f; }
		internal static void Advance()
		{
			s_Frame++;
			s_UnscaledDelta = Frame;
			s_Unscaled += Frame;
			s_Delta = Frame * timeScale;
			s_Time += s_Delta;
		}
	}

	public class Application
	{
		public static string loadedLevelName => EngineHost.SceneName;
		public static int loadedLevel => EngineHost.SceneOrder.IndexOf(EngineHost.SceneName);
		public static void LoadLevel(string name) => EngineHost.RequestLoad(name, false);
		public static void LoadLevel(int index) => LoadLevel(EngineHost.SceneOrder[index]);
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static string identifier => "com.company.game";
		public static string persistentDataPath { get { Directory.CreateDirectory(EngineHost.DataPath); return EngineHost.DataPath; } }
		/// <summary>
		/// Only writes the address to the log; Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) => EngineHost.Log.WriteLine("OpenURL: " + url);
		public static void Quit() => EngineHost.QuitRequested = true;
	}

	public class Debug
	{
		static void Write(string prefix, object message) => EngineHost.Log.WriteLine(prefix + (message?.ToString() ?? "Null"));
		public static void Log(object message) => Write("", message);
		public static void LogWarning(object message) => Write("Warning: ", message);
		public static void LogError(object message) => Write("Error: ", message);
		public static void LogException(Exception exception) => EngineHost.Report(exception);
		public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
	}

	/// <summary>Kept in one JSON file, PlayerPrefs.json, in Application.persistentDataPath; written on every change.</summary>
	public class PlayerPrefs
	{
		sealed class Store { public Dictionary<string, int> Ints = new Dictionary<string, int>(); public Dictionary<string, float> Floats = new Dictionary<string, float>(); public Dictionary<string, string> Strings = new Dictionary<string, string>(); }
		static Store s_Store;
		static readonly JsonSerializerOptions s_Json = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		static Store Data
		{
			get
			{
				if (s_Store == null) s_Store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath), s_Json) : new Store();
				return s_Store;
			}
		}
		internal static void Reset() => s_Store = null;
		static void Set<T>(Dictionary<string, T> d, string key, T value) { DeleteKeyOnly(key); d[key] = value; Save(); }
		static void DeleteKeyOnly(string key) { Data.Ints.Remove(key); Data.Floats.Remove(key); Data.Strings.Remove(key); }
		public static void SetInt(string key, int value) => Set(Data.Ints, key, value);
		public static void SetFloat(string key, float value) => Set(Data.Floats, key, value);
		public static void SetString(string key, string value) => Set(Data.Strings, key, value);
		public static int GetInt(string key, int defaultValue) => Data.Ints.TryGetValue(key, out int v) ? v : defaultValue;
		public static int GetInt(string key) => GetInt(key, 0);
		public static float GetFloat(string key, float defaultValue) => Data.Floats.TryGetValue(key, out float v) ? v : defaultValue;
		public static float GetFloat(string key) => GetFloat(key, 0f);
		public static string GetString(string key, string defaultValue) => Data.Strings.TryGetValue(key, out string v) ? v : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static bool HasKey(string key) => Data.Ints.ContainsKey(key) || Data.Floats.ContainsKey(key) || Data.Strings.ContainsKey(key);
		public static void DeleteKey(string key) { DeleteKeyOnly(key); Save(); }
		public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Data, s_Json));
	}

	public sealed class Resources
	{
		static readonly Dictionary<(string, Type), Object> s_Cache = new Dictionary<(string, Type), Object>();
		internal static void Reset() => s_Cache.Clear();

		/// <summary>The asset type a path holds in the project's Resources layout.</summary>
		static Type TypeOf(string path)
		{
			if (path.StartsWith("GUI_")) return typeof(GUISkin);
			if (path.StartsWith("2d/") || path.StartsWith("Lettering/")) return typeof(Texture2D);
			if (path.StartsWith("Materials/")) return typeof(Material);
			if (path.StartsWith("Sound/")) return typeof(AudioClip);
			return typeof(GameObject);
		}

		public static Object Load(string path) => Load(path, TypeOf(path));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance;
			if (typeof(Component).IsAssignableFrom(type)) return (Load(path, typeof(GameObject)) as GameObject)?.GetComponent(type);
			if (type == typeof(Object)) type = TypeOf(path);
			if (s_Cache.TryGetValue((path, type), out Object o) && o) return o;
			if (type == typeof(GameObject))
			{
				EngineHost.PrefabBuilders.TryGetValue(path, out Action<GameObject> build);
				o = EngineHost.BuildAsset(path, build);
			}
			else
			{
				// A path that holds no asset still gives a new blank object here (a 256 by 256
				// texture for Texture2D), unlike Unity, which returns null when nothing is found.
				o = type == typeof(Texture2D) ? new Texture2D(256, 256) : (Object)Activator.CreateInstance(type, true);
				o.name = path.Substring(path.LastIndexOf('/') + 1);
			}
			return s_Cache[(path, type)] = o;
		}
		public static Object[] FindObjectsOfTypeAll(Type type) => EngineHost.FindAll(type, true).Concat(s_Cache.Values.Where(o => o && type.IsInstanceOfType(o))).ToArray();
	}

	public class AssetBundle : Object
	{
		/// <summary>
		/// The name is ignored and a fresh blank instance is made on each call, unlike Unity, which
		/// returns the named asset from the bundle or null.
		/// </summary>
		public T LoadAsset<T>(string name) where T : Object => (T)Activator.CreateInstance(typeof(T), true);
	}

	public static class JsonUtility
	{
		// Unity serialises public fields (and [SerializeField] ones), never properties.
		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
		{
			IncludeFields = true,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
		};
		static void FieldsOnly(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object) return;
			for (int i = info.Properties.Count - 1; i >= 0; i--) if (info.Properties[i].AttributeProvider is PropertyInfo) info.Properties.RemoveAt(i);
		}
		public static T FromJson<T>(string json) => string.IsNullOrEmpty(json) ? default(T) : JsonSerializer.Deserialize<T>(json, s_Options);
	}

	/// <summary>Waits as a nested routine: its MoveNext holds the coroutine a frame while the predicate is false.</summary>
	public sealed class WaitUntil : System.Collections.IEnumerator
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public object Current => null;
		public bool MoveNext() => !m_Predicate();
		public void Reset() { }
	}

	public sealed class WaitForEndOfFrame { }

	public sealed class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal readonly Stack<System.Collections.IEnumerator> m_Stack = new Stack<System.Collections.IEnumerator>();
		internal object m_Wait;
		internal int m_Frame;
		internal Coroutine() { }
	}

	public class AsyncOperation
	{
		/// <summary>0.9 while loaded and waiting for activation at the end of the frame, as Unity reports it; 1 once done.</summary>
		public float progress { get; private set; } = 0.9f;
		internal void Finish() { progress = 1f; }
	}

	public class AndroidJavaObject : IDisposable
	{
		// No Android device here: calls answer default values and chained objects are blank.
		public AndroidJavaObject(string className, params object[] args) { }
		internal AndroidJavaObject() { }
		static T Blank<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default(T);
		public T Call<T>(string methodName, params object[] args) => Blank<T>();
		public T CallStatic<T>(string methodName, params object[] args) => Blank<T>();
		public T GetStatic<T>(string fieldName) => Blank<T>();
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public sealed class RenderSettings : Object
	{
		public static bool fog { get; set; }
	}
}
