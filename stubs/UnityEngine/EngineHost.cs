// Stands in for Unity's player loop: the object registry, messages by name, Invoke, coroutines, Destroy, Instantiate and scene loading, driven by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host-facing side of the engine stand-in: scene and prefab builders, the frame loop, and the host's input.</summary>
	public static partial class EngineHost
	{
		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		internal static bool s_BuildingAsset;
		static int s_Defer;
		static readonly List<MonoBehaviour> s_PendingAwake = new List<MonoBehaviour>();
		static readonly List<Object> s_DestroyQueue = new List<Object>();
		static readonly Dictionary<Object, float> s_DelayedDestroy = new Dictionary<Object, float>();
		static readonly List<Inv> s_Invokes = new List<Inv>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
		static string s_PendingScene;
		static AsyncOperation s_PendingOp;

		/// <summary>Scene builders by scene name; the order of AddScene is the build index.</summary>
		public static readonly Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();
		public static readonly List<string> SceneOrder = new List<string>();
		/// <summary>Prefab builders by Resources path: each fills the blank root GameObject it is given.</summary>
		public static readonly Dictionary<string, Action<GameObject>> PrefabBuilders = new Dictionary<string, Action<GameObject>>();
		/// <summary>The folder Application.persistentDataPath names (PlayerPrefs live there).</summary>
		public static string DataPath = Path.Combine(Directory.GetCurrentDirectory(), "data");
		public static TextWriter Log = Console.Error;
		public static string SceneName { get; private set; } = "";
		public static bool QuitRequested { get; internal set; }

		public static void AddScene(string name, Action build) { if (!SceneOrder.Contains(name)) SceneOrder.Add(name); SceneBuilders[name] = build; }
		public static void AddPrefab(string path, Action<GameObject> build) => PrefabBuilders[path] = build;

		/// <summary>Forgets every object, timer and setting of a previous run (builders stay).</summary>
		public static void Reset()
		{
			foreach (GameObject go in s_Objects.ToArray()) { go.m_Destroyed = true; foreach (Component c in go.m_Components) c.m_Destroyed = true; }
			s_Objects.Clear(); s_Behaviours.Clear(); s_PendingAwake.Clear(); s_DestroyQueue.Clear(); s_DelayedDestroy.Clear();
			s_Invokes.Clear(); s_Coroutines.Clear(); s_PendingScene = null; s_PendingOp = null; s_Defer = 0; s_BuildingAsset = false;
			SceneName = ""; QuitRequested = false;
			Time.Reset(); Input.Reset(); Physics.Reset(); GUI.Reset(); PlayerPrefs.Reset(); Resources.Reset(); Random.InitState(1);
			AudioListener.pause = false; AudioListener.volume = 1f; TouchScreenKeyboard.s_Current = null;
		}

		/// <summary>Resets and builds the first scene.</summary>
		public static void Start(string scene) { Reset(); LoadNow(scene, null); }

		public static void Frames(int n) { for (int i = 0; i < n && !QuitRequested; i++) Frame(); }

		public static void Frame()
		{
			Time.Advance();
			Input.BeginFrame();
			foreach (MonoBehaviour mb in Live()) if (!mb.m_Started && Runs(mb)) { mb.m_Started = true; Call(mb, "Start"); }
			while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
			{
				Time.s_InFixed = true;
				Time.fixedTime += Time.fixedDeltaTime;
				Each("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.s_InFixed = false;
			}
			UI.Button.PressQueued();
			Each("Update");
			RunInvokes();
			RunCoroutines(false);
			Each("LateUpdate");
			GUI.BeginFrame();
			// OnGUI runs once per frame here; Unity calls it once per GUI event, usually several
			// times a frame.
			foreach (MonoBehaviour mb in Live()) if (Runs(mb) && mb.m_Started && Find(mb.GetType(), "OnGUI", 0) != null) { GUI.BeginCall(); Call(mb, "OnGUI"); }
			GUI.EndFrame();
			RunCoroutines(true);
			foreach (var d in s_DelayedDestroy.Where(d => d.Value <= Time.time).ToArray()) { s_DelayedDestroy.Remove(d.Key); s_DestroyQueue.Add(d.Key); }
			while (s_DestroyQueue.Count > 0) { Object o = s_DestroyQueue[0]; s_DestroyQueue.RemoveAt(0); DestroyNow(o); }
			if (s_PendingScene != null) { string s = s_PendingScene; AsyncOperation op = s_PendingOp; s_PendingScene = null; s_PendingOp = null; LoadNow(s, op); }
		}

		/// <summary>Sends OnApplicationPause / OnApplicationFocus to every script, as the OS would.</summary>
		public static void Pause(bool paused) { foreach (MonoBehaviour mb in Live()) { Call(mb, "OnApplicationPause", paused); Call(mb, "OnApplicationFocus", !paused); } }

		static IEnumerable<MonoBehaviour> Live() => s_Behaviours.ToArray();
		static bool Runs(MonoBehaviour mb) => !mb.m_Destroyed && mb.m_Awoken && mb.m_Enabled && mb.m_GameObject.activeInHierarchy;
		static void Each(string message) { foreach (MonoBehaviour mb in Live()) if (Runs(mb) && mb.m_Started) Call(mb, message); }

		// ---- messages ----
		static MethodInfo Find(Type type, string name, int args)
		{
			if (s_Methods.TryGetValue((type, name, args), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args && !x.IsGenericMethodDefinition);
			return s_Methods[(type, name, args)] = m;
		}

		/// <summary>Calls a message by name (any access) if the script has it; exceptions are logged as Unity does.</summary>
		internal static bool Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = Find(mb.GetType(), name, args.Length);
			if (m == null) return false;
			object r = Invoke(mb, m, args);
			// Only Start's returned enumerator becomes a coroutine; Unity also runs collision and
			// trigger messages that return IEnumerator as coroutines, while here their enumerators
			// are dropped.
			if (r is IEnumerator e && name == "Start") StartCoroutine(mb, e);
			return true;
		}

		internal static object Send(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = (value != null ? Find(mb.GetType(), name, 1) : null) ?? Find(mb.GetType(), name, 0) ?? Find(mb.GetType(), name, 1);
			if (m == null) return null;
			return Invoke(mb, m, m.GetParameters().Length == 1 ? new[] { value } : new object[0]);
		}

		static object Invoke(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		internal static void Report(Exception e)
		{
			Log.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		// ---- components and activation ----
		internal static Component AddComponent(GameObject go, Type type)
		{
			// Asking for a Transform hands back the existing one; Unity refuses to add a second
			// Transform, logs an error and returns null.
			if (type == typeof(Transform)) return go.m_Transform;
			if (type == typeof(RectTransform))
			{
				if (go.m_Transform is RectTransform rt) return rt;
				Transform old = go.m_Transform;
				RectTransform r = new RectTransform { m_GameObject = go, m_LocalPosition = old.m_LocalPosition, m_LocalRotation = old.m_LocalRotation, m_LocalScale = old.m_LocalScale };
				r.m_Parent = old.m_Parent; r.m_Children = old.m_Children;
				if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = r;
				foreach (Transform c in r.m_Children) c.m_Parent = r;
				go.m_Components[0] = r; go.m_Transform = r;
				return r;
			}
			Component comp = (Component)Activator.CreateInstance(type, true);
			comp.m_GameObject = go;
			go.m_Components.Add(comp);
			Register(comp);
			return comp;
		}

		static void Register(Component c)
		{
			if (!c.m_GameObject.m_InScene || !(c is MonoBehaviour mb)) return;
			s_Behaviours.Add(mb);
			if (s_Defer > 0) s_PendingAwake.Add(mb); else Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy) return;
			if (!mb.m_Awoken) { mb.m_Awoken = true; Call(mb, "Awake"); }
			if (mb.m_Enabled && !mb.m_OnEnabled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy) { mb.m_OnEnabled = true; Call(mb, "OnEnable"); }
		}

		/// <summary>Runs a build step as Unity loads a scene: every object first, then Awake and OnEnable.</summary>
		public static void Deferred(Action build)
		{
			s_Defer++;
			try { build(); }
			finally { s_Defer--; }
			if (s_Defer > 0) return;
			while (s_PendingAwake.Count > 0)
			{
				MonoBehaviour[] list = s_PendingAwake.ToArray();
				s_PendingAwake.Clear();
				foreach (MonoBehaviour mb in list) Wake(mb);
			}
		}

		static IEnumerable<MonoBehaviour> Scripts(GameObject go) => go.GetComponentsInChildren<MonoBehaviour>(true);

		internal static void Activated(GameObject go)
		{
			if (!go.m_InScene || s_Defer > 0) return;
			foreach (MonoBehaviour mb in Scripts(go)) if (mb.m_GameObject.activeInHierarchy) Wake(mb);
		}

		internal static void Deactivated(GameObject go)
		{
			foreach (MonoBehaviour mb in Scripts(go))
			{
				if (mb.m_GameObject.activeInHierarchy && mb.m_OnEnabled) { mb.m_OnEnabled = false; Call(mb, "OnDisable"); }
				s_Coroutines.RemoveAll(c => c.m_Owner == mb);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour mb) || b.m_GameObject == null || !b.m_GameObject.m_InScene || s_Defer > 0 || !b.m_GameObject.activeInHierarchy) return;
			if (mb.m_Enabled) Wake(mb);
			else if (mb.m_OnEnabled) { mb.m_OnEnabled = false; Call(mb, "OnDisable"); }
		}

		// ---- destroy ----
		internal static void Destroy(Object o, float t)
		{
			if (ReferenceEquals(o, null)) return;
			if (t <= 0f) { if (!s_DestroyQueue.Contains(o)) s_DestroyQueue.Add(o); }
			else if (!s_DelayedDestroy.TryGetValue(o, out float at) || Time.time + t < at) s_DelayedDestroy[o] = Time.time + t;
		}

		internal static void DestroyNow(Object o)
		{
			if (ReferenceEquals(o, null) || o.m_Destroyed) return;
			if (o is GameObject go)
			{
				foreach (Transform child in go.m_Transform.m_Children.ToArray()) DestroyNow(child.gameObject);
				if (go.activeInHierarchy) Deactivated(go);
				foreach (Component c in go.m_Components.ToArray()) if (!(c is Transform)) DestroyComponent(c, false);
				go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
				go.m_Transform.m_Parent = null;
				go.m_Transform.m_Destroyed = true;
				go.m_Destroyed = true;
				s_Objects.Remove(go);
			}
			else if (o is Transform t) DestroyNow(t.gameObject);
			else if (o is Component c) DestroyComponent(c, true);
			else o.m_Destroyed = true;
		}

		static void DestroyComponent(Component c, bool sendDisable)
		{
			if (c is MonoBehaviour mb)
			{
				if (sendDisable && mb.m_OnEnabled && mb.m_GameObject.activeInHierarchy) Call(mb, "OnDisable");
				mb.m_OnEnabled = false;
				if (mb.m_Awoken) Call(mb, "OnDestroy");
				s_Behaviours.Remove(mb);
				s_Coroutines.RemoveAll(x => x.m_Owner == mb);
				s_Invokes.RemoveAll(x => x.Owner == mb);
			}
			c.m_Destroyed = true;
			c.m_GameObject.m_Components.Remove(c);
		}

		// ---- instantiate ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent, bool worldSpace)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.m_GameObject;
			if (src == null) return original.CloneAsset();
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = null;
			Deferred(() =>
			{
				List<(Component, Component)> pairs = new List<(Component, Component)>();
				root = CloneTree(src, map, pairs);
				root.m_Name = src.m_Name + "(Clone)";
				foreach (var (a, b) in pairs) CopyFields(a, b, map);
				if (parent != null) root.m_Transform.SetParent(parent, worldSpace);
				if (position.HasValue) { root.m_Transform.position = position.Value; root.m_Transform.rotation = rotation.Value; }
				foreach (var (a, b) in pairs) Register(b);
			});
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			GameObject go = src.m_Transform is RectTransform ? new GameObject(src.m_Name, typeof(RectTransform)) : new GameObject(src.m_Name);
			go.m_Active = src.m_Active; go.m_Tag = src.m_Tag;
			map[src] = go;
			map[src.m_Transform] = go.m_Transform;
			pairs.Add((src.m_Transform, go.m_Transform));
			foreach (Component c in src.m_Components)
			{
				if (c is Transform || c.m_Destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_GameObject = go;
				go.m_Components.Add(n);
				map[c] = n;
				pairs.Add((c, n));
			}
			foreach (Transform child in src.m_Transform.m_Children)
			{
				GameObject cg = CloneTree(child.gameObject, map, pairs);
				cg.m_Transform.m_Parent = go.m_Transform;
				go.m_Transform.m_Children.Add(cg.m_Transform);
			}
			return go;
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute)) || (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField)))) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
			if (src is Behaviour b) ((Behaviour)dst).m_Enabled = b.m_Enabled;
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is Array a)
			{
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) if (n.GetValue(i) is Object e) n.SetValue(Remap(e, map), i);
				return n;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) n.Add(Remap(e, map));
				return n;
			}
			// A serializable plain class is copied by value, its references remapped, as Unity's serializer does.
			if (v != null && v.GetType().IsClass && !(v is string) && !(v is Delegate) && v.GetType().IsDefined(typeof(SerializableAttribute), false))
			{
				object n = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
				foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) f.SetValue(n, Remap(f.GetValue(n), map));
				return n;
			}
			return v;
		}

		/// <summary>Builds a Resources prefab as an asset: outside the scene, no messages.</summary>
		internal static GameObject BuildAsset(string path, Action<GameObject> build)
		{
			bool was = s_BuildingAsset;
			s_BuildingAsset = true;
			try
			{
				GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
				build?.Invoke(go);
				return go;
			}
			finally { s_BuildingAsset = was; }
		}

		// ---- finding ----
		internal static IEnumerable<Object> FindAll(Type type, bool includeInactive)
		{
			foreach (GameObject go in s_Objects.ToArray())
			{
				if (go.m_Destroyed || (!includeInactive && !go.activeInHierarchy)) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.m_Components.ToArray()) if (type.IsInstanceOfType(c) && !c.m_Destroyed) yield return c;
			}
		}

		internal static GameObject FindByName(string name)
		{
			if (name.Contains('/'))
			{
				string path = name.TrimStart('/');
				int i = path.IndexOf('/');
				string first = i < 0 ? path : path.Substring(0, i);
				foreach (GameObject go in s_Objects)
					if (go.m_Transform.m_Parent == null && go.m_Name == first && go.activeInHierarchy)
					{
						Transform t = i < 0 ? go.m_Transform : go.m_Transform.Find(path.Substring(i + 1));
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			return s_Objects.FirstOrDefault(g => g.m_Name == name && !g.m_Destroyed && g.activeInHierarchy);
		}

		// ---- Invoke ----
		sealed class Inv { public MonoBehaviour Owner; public string Name; public float Time, Rate; }

		internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float rate) => s_Invokes.Add(new Inv { Owner = mb, Name = name, Time = UnityEngine.Time.time + Math.Max(0f, delay), Rate = rate });
		internal static void CancelInvoke(MonoBehaviour mb, string name) => s_Invokes.RemoveAll(i => i.Owner == mb && i.Name == name);

		static void RunInvokes()
		{
			foreach (Inv inv in s_Invokes.ToArray())
			{
				// Repeat rates shorter than a frame fire several times in one frame, as Unity catches up.
				while (s_Invokes.Contains(inv) && inv.Time <= Time.time)
				{
					if (inv.Owner.m_Destroyed) { s_Invokes.Remove(inv); break; }
					if (inv.Rate > 0f) inv.Time += inv.Rate; else s_Invokes.Remove(inv);
					if (!Call(inv.Owner, inv.Name)) Log.WriteLine("Trying to Invoke method: " + inv.Owner.GetType().Name + "." + inv.Name + " couldn't be called.");
				}
			}
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) return null;
			Coroutine c = new Coroutine { m_Owner = mb };
			c.m_Stack.Push(routine);
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.m_Frame = Time.frameCount;
			c.m_Wait = null;
			try
			{
				while (c.m_Stack.Count > 0)
				{
					IEnumerator top = c.m_Stack.Peek();
					if (!top.MoveNext()) { c.m_Stack.Pop(); continue; }
					object y = top.Current;
					if (y is IEnumerator e) { c.m_Stack.Push(e); continue; }
					c.m_Wait = y;
					return;
				}
			}
			catch (Exception e) { Report(e); }
			s_Coroutines.Remove(c);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (!s_Coroutines.Contains(c)) continue;
				if (c.m_Owner.m_Destroyed || !c.m_Owner.m_GameObject.activeInHierarchy) { s_Coroutines.Remove(c); continue; }
				// The scripts yield null, a nested routine (WaitUntil) or WaitForEndOfFrame.
				bool atEnd = c.m_Wait is WaitForEndOfFrame;
				// Anything else yielded, such as WaitForSeconds or an AsyncOperation, resumes on
				// the next frame here, where Unity waits for it to finish.
				if (endOfFrame ? atEnd : !atEnd && c.m_Frame != Time.frameCount) Step(c);
			}
		}

		// ---- scenes ----
		internal static AsyncOperation RequestLoad(string name, bool async)
		{
			s_PendingScene = name;
			s_PendingOp = async ? new AsyncOperation() : null;
			return s_PendingOp;
		}

		static void LoadNow(string name, AsyncOperation op)
		{
			// The current scene is torn down and SceneName changed before the builder is looked
			// up, so an unknown name leaves an empty scene; Unity logs an error and keeps the
			// current scene.
			foreach (GameObject go in s_Objects.ToArray()) if (!go.m_Destroyed && go.m_Transform.m_Parent == null && !go.m_DontDestroy) DestroyNow(go);
			SceneName = name;
			if (SceneBuilders.TryGetValue(name, out Action build)) Deferred(build);
			else Log.WriteLine("Scene '" + name + "' couldn't be loaded: the host has no builder for it.");
			op?.Finish();
		}

		// ---- what the last frame showed ----
		/// <summary>The IMGUI controls the last frame's OnGUI drew, in order.</summary>
		public static IReadOnlyList<GUIControl> LastGUI => GUI.s_Last;

		/// <summary>Visible uGUI texts (Text, TextMeshProUGUI) and world texts (TextMesh, TextMeshPro).</summary>
		public static List<string> Texts(bool world)
		{
			List<string> list = new List<string>();
			foreach (Component c in FindAll(typeof(Component), false))
			{
				string text = null;
				if (!world && c is UI.Text t && t.enabled) text = t.text;
				else if (!world && c is TMPro.TextMeshProUGUI u && u.enabled) text = u.text;
				else if (world && c is TextMesh m) text = m.text;
				else if (world && c is TMPro.TextMeshPro p && p.enabled) text = p.text;
				if (!string.IsNullOrEmpty(text)) list.Add(c.name + ": " + text);
			}
			return list;
		}

		/// <summary>Queues a click on the k-th (1-based) button or repeat button whose text, else style name, is target; it is answered in the next frame's OnGUI. False when the last frame drew no such control.</summary>
		public static bool Click(string target, int k = 1) => GUI.Queue(target, k, 1);
		/// <summary>Holds a repeat button (found as Click finds it) for the next n frames.</summary>
		public static bool Hold(string target, int frames) => GUI.Queue(target, 1, frames);
		/// <summary>Types text into the open TouchScreenKeyboard, else into the k-th (1-based) GUI text field of the next frame.</summary>
		public static void Type(int k, string text)
		{
			TouchScreenKeyboard kb = TouchScreenKeyboard.s_Current;
			if (kb != null && kb.active) { kb.text = text; kb.done = true; kb.active = false; return; }
			GUI.s_Typed[k] = text;
		}
		/// <summary>Presses a uGUI Button, found by its GameObject name or its label, at the start of the next frame.</summary>
		public static bool Press(string name) => UI.Button.Queue(name);
	}

	/// <summary>One IMGUI control drawn in a frame: kind, screen rect, text and style name.</summary>
	public sealed class GUIControl
	{
		public string Kind, Text, Style;
		public Rect Rect;
		public override string ToString() => Kind + " \"" + Text + "\" [" + Style + "] " + Rect;
	}
}
