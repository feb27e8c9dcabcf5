// Stands in for Unity's uGUI, events and scene manager (UnityEngine.UI, .Events, .EventSystems, .SceneManagement) and the imported-only .Networking and .Rendering: plain holders the host can read and press.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> m_Calls = new List<UnityAction>();
		public void AddListener(UnityAction call) => m_Calls.Add(call);
		public void Invoke() { foreach (UnityAction a in m_Calls.ToArray()) a(); }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventTrigger : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public virtual string text { get; set; } = "";
	}

	/// <summary>The host presses a button by its object's name or its label (EngineHost.Press); onClick runs at the start of the next frame.</summary>
	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent { }
		static readonly List<Button> s_Queued = new List<Button>();
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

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
			foreach (Button b in list) if (b && b.isActiveAndEnabled) b.onClick.Invoke();
		}
	}

	public class Toggle : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_Name;
		public string name => m_Name;
	}

	public class SceneManager
	{
		public static Scene GetActiveScene() => new Scene { m_Name = EngineHost.SceneName };
		public static AsyncOperation LoadSceneAsync(string sceneName) => EngineHost.RequestLoad(sceneName, true);
	}
}

namespace UnityEngine.Networking
{
	/// Placeholder, so that the namespace exists.
	public static class NetworkingStandIn
	{
	}
}

namespace UnityEngine.Rendering
{
	/// Placeholder, so that the namespace exists.
	public static class RenderingStandIn
	{
	}
}
