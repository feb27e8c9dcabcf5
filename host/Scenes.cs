// The scene and prefab builders: what each scene holds, as Unity's scene files would (no game logic here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// One method per scene name; Register() hands them to the engine. A builder only makes objects and
	/// adds scripts: after it returns, every unset inspector reference of a game script is given a blank
	/// object named after its field (Fill), then Awake and OnEnable run, as when Unity loads a scene.
	/// </summary>
	public static partial class Scenes
	{
		public const string Intro = "_Intro";
		public const string Garage = "_Garage";
		static readonly Assembly Game = typeof(global::Intro).Assembly;

		/// <summary>Scenes in build order (the order is Application.loadedLevel's index), then prefabs.</summary>
		public static void Register()
		{
			Scene(Intro, BuildIntro);
			Scene(Garage, BuildGarage);
			CarPrefabs();
			Tracks();
		}

		public static void Scene(string name, Action build) => EngineHost.AddScene(name, () => { build(); FillAll(UnityEngine.Object.FindObjectsOfType<MonoBehaviour>(true)); });
		public static void Prefab(string path, Action<GameObject> build) => EngineHost.AddPrefab(path, root => { build(root); FillAll(root.GetComponentsInChildren<MonoBehaviour>(true)); });

		/// <summary>The scene the program starts in; Intro loads _Garage from it.</summary>
		static void BuildIntro()
		{
			Obj("Intro", typeof(Intro), typeof(Music), typeof(GameInBackground));
		}

		/// <summary>The garage: the account parts (login, loading screen, leaderboards), the garage and its shops, and the store and AR.</summary>
		static void BuildGarage()
		{
			GarageAccount();
			GarageShops();
			GarageStore();
			GarageRacing();
		}

		// ---- helpers for builders ----

		/// <summary>A new object with the given components.</summary>
		public static GameObject Obj(string name, params Type[] components) => new GameObject(name, components);

		/// <summary>A new object with the given components, under parent.</summary>
		static GameObject Child(GameObject parent, string name, params Type[] components)
		{
			GameObject go = Obj(name, components);
			go.transform.SetParent(parent.transform, false);
			return go;
		}

		/// <summary>A camera tagged MainCamera (what Camera.main finds), with a flare layer and the listener.</summary>
		public static GameObject MainCamera(string name, params Type[] scripts)
		{
			GameObject go = Obj(name, new[] { typeof(Camera), typeof(FlareLayer), typeof(AudioListener) }.Concat(scripts).ToArray());
			go.tag = "MainCamera";
			return go;
		}

		static void FillAll(IEnumerable<MonoBehaviour> scripts)
		{
			foreach (MonoBehaviour mb in scripts.ToArray()) if (mb.GetType().Assembly == Game) Fill(mb);
		}

		/// <summary>
		/// Gives each unset inspector field (public or [SerializeField]) what Unity's loader would: a blank
		/// child object named after the field for object and component references, a blank asset for
		/// textures, materials, clips and skins, and empty strings, arrays and lists.
		/// </summary>
		public static void Fill(MonoBehaviour script)
		{
			for (Type t = script.GetType(); t != null && t.Assembly == Game; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly || (!f.IsPublic && !f.IsDefined(typeof(SerializeField))) || f.GetValue(script) != null) continue;
					object blank = Blank(f.FieldType, f.Name, script.transform);
					if (blank != null) f.SetValue(script, blank);
				}
		}

		static readonly Dictionary<Type, Type> Concrete = new Dictionary<Type, Type>
		{
			{ typeof(Collider), typeof(BoxCollider) }, { typeof(Renderer), typeof(MeshRenderer) },
		};

		static object Blank(Type type, string name, Transform parent)
		{
			if (type == typeof(string)) return "";
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				Type comp = Concrete.TryGetValue(type, out Type c) ? c : type;
				// Game scripts are not made up: only engine parts and stand-ins are.
				if (comp.IsAbstract || comp.Assembly == Game || (typeof(MonoBehaviour).IsAssignableFrom(comp) && comp.Namespace?.StartsWith("UnityEngine") != true && comp.Namespace != "TMPro")) return null;
				GameObject go = Child(parent.gameObject, name);
				if (type == typeof(GameObject)) return go;
				return type == typeof(Transform) ? go.transform : go.AddComponent(comp);
			}
			if (type == typeof(GUIStyle)) return new GUIStyle();
			if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(256, 256) { name = name };
			if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract) { ScriptableObject so = ScriptableObject.CreateInstance(type); so.name = name; return so; }
			if (type == typeof(Material)) return new Material(Shader.Find("Standard")) { name = name };
			if (type == typeof(AudioClip) || type == typeof(Font) || type == typeof(Mesh)) { UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(type, true); o.name = name; return o; }
			if (type.IsClass && type.IsDefined(typeof(SerializableAttribute)) && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(type);
			return null;
		}
	}
}
