// Stands in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject and the inspector attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

	public class Object
	{
		static int s_NextId;
		[NonSerialized] internal int m_Id = ++s_NextId;
		[NonSerialized] internal bool m_Destroyed;
		[NonSerialized] internal string m_Name = "";
		public HideFlags hideFlags { get; set; }

		public string name
		{
			get { return this is Component c && (object)c.m_GameObject != null ? c.m_GameObject.m_Name : m_Name; }
			set { if (this is Component c && (object)c.m_GameObject != null) c.m_GameObject.m_Name = value; else m_Name = value; }
		}
		public int GetInstanceID() => m_Id;

		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_Destroyed;
		public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
		public override int GetHashCode() => m_Id;
		public override string ToString() => name + " (" + GetType().FullName + ")";

		public static void Destroy(Object obj) => EngineHost.Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) => EngineHost.Destroy(obj, t);
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		internal virtual Object CloneAsset() { Object o = (Object)MemberwiseClone(); o.m_Id = ++s_NextId; o.m_Name = m_Name + "(Clone)"; return o; }

		public static Object Instantiate(Object original) => EngineHost.Clone(original, null, null, null, false);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => EngineHost.Clone(original, position, rotation, null, true);
		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);

		public static T[] FindObjectsOfType<T>() where T : Object => EngineHost.FindAll(typeof(T), false).Cast<T>().ToArray();
		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => EngineHost.FindAll(typeof(T), includeInactive).Cast<T>().ToArray();
		public static T FindObjectOfType<T>() where T : Object => (T)EngineHost.FindAll(typeof(T), false).FirstOrDefault();
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal Transform m_Transform;
		[NonSerialized] internal List<Component> m_Components = new List<Component>();
		[NonSerialized] internal bool m_Active = true, m_DontDestroy, m_InScene;
		[NonSerialized] internal string m_Tag = "Untagged";

		public GameObject(string name) : this(name, new Type[0]) { }
		public GameObject(string name, params Type[] components)
		{
			m_Name = name;
			m_InScene = !EngineHost.s_BuildingAsset;
			bool rect = components.Contains(typeof(RectTransform));
			m_Transform = rect ? new RectTransform() : new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (m_InScene) EngineHost.s_Objects.Add(this);
			foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
		}

		public Transform transform => m_Transform;
		public bool activeSelf => m_Active;
		public bool activeInHierarchy => m_Active && !m_Destroyed && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy);
		public string tag { get { return m_Tag; } set { m_Tag = value; } }
		public bool CompareTag(string tag) => m_Tag == tag;

		public void SetActive(bool value)
		{
			if (value == m_Active) return;
			bool was = activeInHierarchy;
			if (!value) { if (was) EngineHost.Deactivated(this); m_Active = false; }
			else { m_Active = true; if (activeInHierarchy) EngineHost.Activated(this); }
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) => EngineHost.AddComponent(this, type);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) { foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c; return null; }
		public Component GetComponent(string type) { foreach (Component c in m_Components) if (c.GetType().Name == type && !c.m_Destroyed) return c; return null; }
		public T[] GetComponents<T>() => m_Components.Where(c => c is T && !c.m_Destroyed).Cast<T>().ToArray();
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> list = new List<Component>();
			Collect(this, type, includeInactive, list);
			return list.ToArray();
		}
		static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			foreach (Component c in go.m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) list.Add(c);
			foreach (Transform t in go.m_Transform.m_Children.ToArray()) Collect(t.gameObject, type, includeInactive, list);
		}
		public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
		/// <summary>
		/// Every parent is searched, inactive objects included, unlike Unity, whose
		/// GetComponentInParent without includeInactive skips components on inactive GameObjects.
		/// </summary>
		public Component GetComponentInParent(Type type) { for (Transform t = m_Transform; t != null; t = t.m_Parent) { Component c = t.gameObject.GetComponent(type); if (c != null) return c; } return null; }

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in m_Components.ToArray()) if (c is MonoBehaviour mb) EngineHost.Send(mb, methodName, value);
		}
		public void SendMessageUpwards(string methodName, object value)
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent) t.gameObject.SendMessage(methodName, value);
		}

		public static GameObject Find(string name) => EngineHost.FindByName(name);
		/// <summary>
		/// A tag that no object carries gives an empty array in this stub, unlike Unity, which
		/// throws for a tag not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.s_Objects.Where(g => !g.m_Destroyed && g.m_Tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;
		public GameObject gameObject => m_GameObject;
		public Transform transform => m_GameObject?.m_Transform;
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		public bool CompareTag(string tag) => m_GameObject.CompareTag(tag);
		public T GetComponent<T>() => m_GameObject.GetComponent<T>();
		public Component GetComponent(string type) => m_GameObject.GetComponent(type);
		public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
		public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();
		public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
	}

	public class Behaviour : Component
	{
		[NonSerialized] internal bool m_Enabled = true;
		public bool enabled
		{
			get { return m_Enabled; }
			set { if (value == m_Enabled) return; m_Enabled = value; EngineHost.EnabledChanged(this); }
		}
		public bool isActiveAndEnabled => m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Awoken, m_Started, m_OnEnabled;

		public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineHost.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => EngineHost.CancelInvoke(this, methodName);

		public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
	}

	public class ScriptableObject : Object
	{
		/// <summary>
		/// Only constructs the instance; Unity's CreateInstance also calls Awake and OnEnable on
		/// it, which this stub never does.
		/// </summary>
		public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
