// Stands in for Unity's uGUI, events and scene manager (UnityEngine.UI, .Events, .EventSystems, .SceneManagement) and the imported-only .Networking and .Rendering: plain holders the host can read and press.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public abstract class UnityEventBase
	{
		public int GetPersistentEventCount() => 0;
	}

	public class UnityEvent : UnityEventBase
	{
		readonly List<UnityAction> m_Calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => m_Calls.Add(call);
		public void RemoveListener(UnityAction call) => m_Calls.Remove(call);
		public void RemoveAllListeners() => m_Calls.Clear();
		public void Invoke() { foreach (UnityAction a in m_Calls.ToArray()) a(); }
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) => m_Calls.Add(call);
		public void RemoveListener(UnityAction<T0> call) => m_Calls.Remove(call);
		public void RemoveAllListeners() => m_Calls.Clear();
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_Calls.ToArray()) a(arg0); }
	}
}

namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		public virtual bool IsActive() => isActiveAndEnabled;
	}
	public interface IEventSystemHandler { }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public class BaseEventData { public GameObject selectedObject { get; set; } }
	public class PointerEventData : BaseEventData { public Vector2 position { get; set; } }
	public class EventTrigger : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public abstract class Graphic : UIBehaviour
	{
		public Color color { get; set; } = Color.white;
		public Material material { get; set; }
		public bool raycastTarget { get; set; } = true;
		public RectTransform rectTransform => GetComponent<RectTransform>();
		public virtual void SetAllDirty() { }
	}

	public abstract class MaskableGraphic : Graphic
	{
		public bool maskable { get; set; } = true;
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; } = 14;
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool supportRichText { get; set; } = true;
		public bool resizeTextForBestFit { get; set; }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
		public Graphic targetGraphic { get; set; }
		public virtual bool IsInteractable() => interactable;
		public virtual void Select() { }
	}

	/// <summary>The host presses a button by its object's name or its label (EngineHost.Press); onClick runs at the start of the next frame.</summary>
	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		static readonly List<Button> s_Queued = new List<Button>();
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
		public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && IsInteractable()) onClick.Invoke(); }

		internal static bool Queue(string name)
		{
			Button b = FindObjectsOfType<Button>().FirstOrDefault(x => x.isActiveAndEnabled && (x.name == name || Label(x) == name));
			if (b != null) s_Queued.Add(b);
			return b != null;
		}
		static string Label(Button b) => b.GetComponentsInChildren<Text>().Select(t => t.text).FirstOrDefault() ?? b.GetComponentsInChildren<TMPro.TMP_Text>().Select(t => t.text).FirstOrDefault();
		internal static void PressQueued()
		{
			Button[] list = s_Queued.ToArray();
			s_Queued.Clear();
			foreach (Button b in list) if (b) b.OnPointerClick(new PointerEventData());
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : Events.UnityEvent<bool> { }
		bool m_IsOn;
		public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
		public bool isOn { get { return m_IsOn; } set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); } }
		public Graphic graphic { get; set; }
		public virtual void OnPointerClick(PointerEventData eventData) { if (IsActive() && IsInteractable()) isOn = !isOn; }
	}

}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		internal string m_Name;
		public string name => m_Name;
		public int buildIndex => EngineHost.SceneOrder.IndexOf(m_Name);
		public bool isLoaded => m_Name == EngineHost.SceneName;
		public bool IsValid() => m_Name != null;
		public GameObject[] GetRootGameObjects() => EngineHost.s_Objects.Where(g => g.transform.parent == null && !g.m_DontDestroy).ToArray();
	}

	public class SceneManager
	{
		public static int sceneCount => 1;
		public static int sceneCountInBuildSettings => EngineHost.SceneOrder.Count;
		public static Scene GetActiveScene() => new Scene { m_Name = EngineHost.SceneName };
		public static Scene GetSceneByName(string name) => new Scene { m_Name = name };
		public static void LoadScene(string sceneName) => EngineHost.RequestLoad(sceneName, false);
		public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);
		public static void LoadScene(int sceneBuildIndex) => LoadScene(EngineHost.SceneOrder[sceneBuildIndex]);
		public static AsyncOperation LoadSceneAsync(string sceneName) => EngineHost.RequestLoad(sceneName, true);
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName);
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(EngineHost.SceneOrder[sceneBuildIndex]);
	}
}

namespace UnityEngine.Networking
{
	/// <summary>No network here: requests never start.</summary>
	public class UnityWebRequest : IDisposable
	{
		public string url { get; set; }
		public bool isDone => false;
		public string error => "No network in the stand-in";
		public UnityWebRequest(string url) { this.url = url; }
		public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);
		public void Dispose() { }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
