// Stands in for Unity's runtime services: Time, Application, Debug, PlayerPrefs, Resources, JsonUtility, yield instructions, AssetBundle, SystemInfo and the Android bridge.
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
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum SystemLanguage { English = 10, Unknown = 42 }
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public class Time
	{
		internal static bool s_InFixed;
		internal static double s_LevelLoadTime, s_Time, s_Unscaled, s_Fixed;
		static float s_Delta, s_UnscaledDelta;
		static int s_Frame;
		const float Frame = 1f / 60f;
		public static float time => s_InFixed ? (float)s_Fixed : (float)s_Time;
		public static float deltaTime => s_InFixed ? fixedDeltaTime : s_Delta;
		public static float unscaledTime => (float)s_Unscaled;
		public static float unscaledDeltaTime => s_UnscaledDelta;
		public static float realtimeSinceStartup => (float)s_Unscaled;
		public static float smoothDeltaTime => s_Delta;
		public static float timeSinceLevelLoad => (float)(s_Time - s_LevelLoadTime);
		public static float fixedTime { get { return (float)s_Fixed; } internal set { s_Fixed = value; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedUnscaledDeltaTime => fixedDeltaTime;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount => s_Frame;
		public static int captureFramerate { get; set; }

		internal static void Reset() { s_InFixed = false; s_LevelLoadTime = s_Time = s_Unscaled = s_Fixed = 0; s_Delta = s_UnscaledDelta = 0; s_Frame = 0; fixedDeltaTime = 0.02f; timeScale = 1f; }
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
		public static int levelCount => EngineHost.SceneOrder.Count;
		public static void LoadLevel(string name) => EngineHost.RequestLoad(name, false);
		public static void LoadLevel(int index) => LoadLevel(EngineHost.SceneOrder[index]);
		public static AsyncOperation LoadLevelAsync(string name) => EngineHost.RequestLoad(name, true);
		public static AsyncOperation LoadLevelAsync(int index) => LoadLevelAsync(EngineHost.SceneOrder[index]);
		public static RuntimePlatform platform => EngineHost.Platform;
		public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
		public static bool isEditor => platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor;
		public static bool isPlaying => true;
		public static bool isFocused => true;
		public static string identifier => "com.company.game";
		public static string bundleIdentifier => identifier;
		public static string productName => "Game";
		public static string companyName => "Company";
		public static string version => "1.0";
		public static string unityVersion => "2019.4.0f1";
		public static SystemLanguage systemLanguage => SystemLanguage.English;
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string persistentDataPath { get { Directory.CreateDirectory(EngineHost.DataPath); return EngineHost.DataPath; } }
		public static string temporaryCachePath => Path.Combine(persistentDataPath, "cache");
		public static string dataPath => AppContext.BaseDirectory;
		public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static void OpenURL(string url) => EngineHost.Log.WriteLine("OpenURL: " + url);
		public static void Quit() => EngineHost.QuitRequested = true;
		public static void Quit(int exitCode) => Quit();
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void Logged(string text, LogType type) => logMessageReceived?.Invoke(text, "", type);
	}

	public class Debug
	{
		public static bool isDebugBuild => true;
		static void Write(string prefix, object message, LogType type)
		{
			string s = message?.ToString() ?? "Null";
			EngineHost.Log.WriteLine(prefix + s);
			Application.Logged(s, type);
		}
		public static void Log(object message) => Write("", message, LogType.Log);
		public static void Log(object message, Object context) => Log(message);
		public static void LogWarning(object message) => Write("Warning: ", message, LogType.Warning);
		public static void LogWarning(object message, Object context) => LogWarning(message);
		public static void LogError(object message) => Write("Error: ", message, LogType.Error);
		public static void LogError(object message, Object context) => LogError(message);
		public static void LogException(Exception exception) => EngineHost.Report(exception);
		public static void LogException(Exception exception, Object context) => LogException(exception);
		public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
		public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
		public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
		public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
		public static void Assert(bool condition, object message) { if (!condition) LogError(message); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f, bool depthTest = true) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f, bool depthTest = true) { }
		public static void Break() { }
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
		public static void DeleteAll() { s_Store = new Store(); Save(); }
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
				o = type == typeof(Texture2D) ? new Texture2D(256, 256) : (Object)Activator.CreateInstance(type, true);
				o.name = path.Substring(path.LastIndexOf('/') + 1);
			}
			return s_Cache[(path, type)] = o;
		}
		public static T[] LoadAll<T>(string path) where T : Object => new T[0];
		public static Object[] FindObjectsOfTypeAll(Type type) => EngineHost.FindAll(type, true).Concat(s_Cache.Values.Where(o => o && type.IsInstanceOfType(o))).ToArray();
		public static T[] FindObjectsOfTypeAll<T>() where T : Object => FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray();
		public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.Finish(); return op; }
		public static void UnloadAsset(Object assetToUnload) { }
	}

	public class AssetBundle : Object
	{
		public T LoadAsset<T>(string name) where T : Object => (T)Activator.CreateInstance(typeof(T), true);
		public Object LoadAsset(string name, Type type) => (Object)Activator.CreateInstance(type, true);
		public void Unload(bool unloadAllLoadedObjects) { }
		public static AssetBundle LoadFromFile(string path) => null;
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
		public static object FromJson(string json, Type type) => string.IsNullOrEmpty(json) ? null : JsonSerializer.Deserialize(json, type, s_Options);
		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			object read = FromJson(json, objectToOverwrite.GetType());
			foreach (FieldInfo f in objectToOverwrite.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) f.SetValue(objectToOverwrite, f.GetValue(read));
		}
		public static string ToJson(object obj) => ToJson(obj, false);
		public static string ToJson(object obj, bool prettyPrint) => obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), new JsonSerializerOptions(s_Options) { WriteIndented = prettyPrint });
	}

	public class YieldInstruction { }

	public abstract class CustomYieldInstruction : System.Collections.IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> m_Predicate;
		public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
		public override bool keepWaiting => !m_Predicate();
	}

	public sealed class WaitForSeconds : YieldInstruction { internal float m_Seconds; public WaitForSeconds(float seconds) { m_Seconds = seconds; } }
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; }
		public override bool keepWaiting => false;
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal System.Collections.IEnumerator m_Root;
		internal string m_Method;
		internal readonly Stack<System.Collections.IEnumerator> m_Stack = new Stack<System.Collections.IEnumerator>();
		internal object m_Wait;
		internal float m_Until;
		internal int m_Frame;
		internal bool m_Done;
		internal Coroutine() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; private set; }
		/// <summary>0.9 while loaded and waiting for activation at the end of the frame, as Unity reports it; 1 once done.</summary>
		public float progress { get; private set; } = 0.9f;
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
		public event Action<AsyncOperation> completed;
		internal void Finish() { isDone = true; progress = 1f; completed?.Invoke(this); }
	}

	public sealed class SystemInfo
	{
		public static string deviceUniqueIdentifier => "stand-in-device";
		public static string deviceModel => "Stand-in";
		public static string deviceName => "Stand-in";
		public static string operatingSystem => Environment.OSVersion.ToString();
		public static int systemMemorySize => 4096;
		public static int graphicsMemorySize => 1024;
		public static bool supportsGyroscope => false;
		public static bool supportsAccelerometer => false;
	}

	public class AndroidJavaObject : IDisposable
	{
		// No Android device here: calls answer default values and chained objects are blank.
		public AndroidJavaObject(string className, params object[] args) { }
		internal AndroidJavaObject() { }
		static T Blank<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default(T);
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) => Blank<T>();
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) => Blank<T>();
		public T Get<T>(string fieldName) => Blank<T>();
		public T GetStatic<T>(string fieldName) => Blank<T>();
		public void Set<T>(string fieldName, T val) { }
		public void SetStatic<T>(string fieldName, T val) { }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public sealed class RenderSettings : Object
	{
		public static bool fog { get; set; }
		public static Color ambientLight { get; set; }
		public static Material skybox { get; set; }
	}
}
