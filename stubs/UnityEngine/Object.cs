// Stands in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject and the inspector attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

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
		public static void DestroyImmediate(Object obj) => EngineHost.DestroyNow(obj);
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => EngineHost.DestroyNow(obj);
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		internal virtual Object CloneAsset() { Object o = (Object)MemberwiseClone(); o.m_Id = ++s_NextId; o.m_Name = m_Name + "(Clone)"; return o; }

		public static Object Instantiate(Object original) => EngineHost.Clone(original, null, null, null, false);
		public static Object Instantiate(Object original, Transform parent) => EngineHost.Clone(original, null, null, parent, false);
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => EngineHost.Clone(original, null, null, parent, instantiateInWorldSpace);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => EngineHost.Clone(original, position, rotation, null, true);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => EngineHost.Clone(original, position, rotation, parent, true);
		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Instantiate((Object)original, parent, worldPositionStays);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

		public static Object[] FindObjectsOfType(Type type) => EngineHost.FindAll(type, false).ToArray();
		public static Object[] FindObjectsOfType(Type type, bool includeInactive) => EngineHost.FindAll(type, includeInactive).ToArray();
		public static T[] FindObjectsOfType<T>() where T : Object => EngineHost.FindAll(typeof(T), false).Cast<T>().ToArray();
		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => EngineHost.FindAll(typeof(T), includeInactive).Cast<T>().ToArray();
		public static Object FindObjectOfType(Type type) => EngineHost.FindAll(type, false).FirstOrDefault();
		public static T FindObjectOfType<T>() where T : Object => (T)EngineHost.FindAll(typeof(T), false).FirstOrDefault();
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal Transform m_Transform;
		[NonSerialized] internal List<Component> m_Components = new List<Component>();
		[NonSerialized] internal bool m_Active = true, m_DontDestroy, m_InScene;
		[NonSerialized] internal string m_Tag = "Untagged";
		public int layer { get; set; }

		public GameObject() : this("New Game Object") { }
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

		public GameObject gameObject => this;
		public Transform transform => m_Transform;
		public bool activeSelf => m_Active;
		public bool activeInHierarchy => m_Active && !m_Destroyed && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy);
		public bool isStatic { get; set; }
		public SceneManagement.Scene scene => SceneManagement.SceneManager.GetActiveScene();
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
		public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
		public T[] GetComponents<T>() => m_Components.Where(c => c is T && !c.m_Destroyed).Cast<T>().ToArray();
		public Component[] GetComponents(Type type) => m_Components.Where(c => type.IsInstanceOfType(c) && !c.m_Destroyed).ToArray();
		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
		public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
		public Component GetComponentInChildren(Type type) => GetComponentsInChildren(type, false).FirstOrDefault();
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
		public Component GetComponentInParent(Type type) { for (Transform t = m_Transform; t != null; t = t.m_Parent) { Component c = t.gameObject.GetComponent(type); if (c != null) return c; } return null; }
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { List<T> l = new List<T>(); for (Transform t = m_Transform; t != null; t = t.m_Parent) l.AddRange(t.gameObject.GetComponents<T>()); return l.ToArray(); }

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (Component c in m_Components.ToArray()) if (c is MonoBehaviour mb) EngineHost.Send(mb, methodName, value);
		}
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent) t.gameObject.SendMessage(methodName, value, options);
		}
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>()) EngineHost.Send(mb, methodName, parameter);
		}

		public static GameObject Find(string name) => EngineHost.FindByName(name);
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.s_Objects.Where(g => !g.m_Destroyed && g.m_Tag == tag && g.activeInHierarchy).ToArray();
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject go = new GameObject(type.ToString());
			go.AddComponent<MeshFilter>();
			go.AddComponent<MeshRenderer>();
			if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider>();
			else if (type == PrimitiveType.Capsule) go.AddComponent<CapsuleCollider>();
			else if (type == PrimitiveType.Plane || type == PrimitiveType.Quad) go.AddComponent<MeshCollider>();
			else go.AddComponent<BoxCollider>();
			return go;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;
		public GameObject gameObject => m_GameObject;
		public Transform transform => m_GameObject?.m_Transform;
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		public bool CompareTag(string tag) => m_GameObject.CompareTag(tag);
		public T GetComponent<T>() => m_GameObject.GetComponent<T>();
		public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
		public Component GetComponent(string type) => m_GameObject.GetComponent(type);
		public bool TryGetComponent<T>(out T component) => m_GameObject.TryGetComponent(out component);
		public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
		public Component[] GetComponents(Type type) => m_GameObject.GetComponents(type);
		public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => m_GameObject.GetComponentInChildren<T>(includeInactive);
		public Component GetComponentInChildren(Type type) => m_GameObject.GetComponentInChildren(type);
		public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => m_GameObject.GetComponentsInChildren(type, includeInactive);
		public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
		public Component GetComponentInParent(Type type) => m_GameObject.GetComponentInParent(type);
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => m_GameObject.GetComponentsInParent<T>(includeInactive);
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => m_GameObject.SendMessage(methodName, value, options);
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => m_GameObject.BroadcastMessage(methodName, parameter, options);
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
		public bool useGUILayout { get; set; } = true;
		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineHost.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => EngineHost.CancelInvoke(this, null);
		public void CancelInvoke(string methodName) => EngineHost.CancelInvoke(this, methodName);
		public bool IsInvoking() => EngineHost.IsInvoking(this, null);
		public bool IsInvoking(string methodName) => EngineHost.IsInvoking(this, methodName);

		public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			object r = EngineHost.Send(this, methodName, value);
			return r is IEnumerator e ? StartCoroutine(e) : null;
		}
		public void StopCoroutine(IEnumerator routine) => EngineHost.StopCoroutines(this, c => c.m_Root == routine);
		public void StopCoroutine(Coroutine routine) => EngineHost.StopCoroutines(this, c => c == routine);
		public void StopCoroutine(string methodName) => EngineHost.StopCoroutines(this, c => c.m_Method == methodName);
		public void StopAllCoroutines() => EngineHost.StopCoroutines(this, c => true);
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
		public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int minLines, int maxLines) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } public RequireComponent(Type t0, Type t1) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } }
	[AttributeUsage(AttributeTargets.Method)] public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute { }
}
