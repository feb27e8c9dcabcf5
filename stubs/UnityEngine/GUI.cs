// Stands in for Unity's IMGUI: every GUI call made during OnGUI is recorded; buttons answer the clicks the host queued.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Font : Object { }

	public sealed class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; } = Color.black;
	}

	public sealed class GUIStyle
	{
		public string name { get; set; } = "";
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public int fontSize { get; set; }
		public static GUIStyle none => new GUIStyle { name = "none" };
		/// <summary>A style name is looked up in the current GUI.skin.</summary>
		public static implicit operator GUIStyle(string str) => GUI.skin.GetStyle(str);
		public override string ToString() => name;
	}

	public sealed class GUISkin : ScriptableObject
	{
		readonly Dictionary<string, GUIStyle> m_Styles = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);
		public GUIStyle button => GetStyle("button");
		public GUIStyle label => GetStyle("label");
		public GUIStyle textField => GetStyle("textfield");
		/// <summary>Missing art: a style not yet in the skin is made blank, under its name, on first use.</summary>
		public GUIStyle GetStyle(string styleName)
		{
			styleName ??= "";
			if (!m_Styles.TryGetValue(styleName, out GUIStyle s)) m_Styles[styleName] = s = new GUIStyle { name = styleName };
			return s;
		}
	}

	public sealed class Event
	{
		public Vector2 mousePosition { get; set; }
		public static Event current { get; set; }
	}

	public class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Vector3 p = GUI.matrix.MultiplyPoint3x4(pivotPoint);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.Translate(-p) * GUI.matrix;
		}
	}

	public class GUI
	{
		static GUISkin s_DefaultSkin, s_Skin;
		static readonly Stack<Vector2> s_Groups = new Stack<Vector2>();
		static List<GUIControl> s_Now = new List<GUIControl>();
		internal static List<GUIControl> s_Last = new List<GUIControl>();
		internal static readonly Dictionary<int, string> s_Typed = new Dictionary<int, string>();
		static Dictionary<int, string> s_TypedNow = new Dictionary<int, string>();
		sealed class Queued { public string Target; public int K, Frames, Seen; public bool ByText, Used; }
		static readonly List<Queued> s_Clicks = new List<Queued>();
		static int s_Fields;

		public static GUISkin skin { get { return s_Skin ?? (s_Skin = DefaultSkin); } set { s_Skin = value ?? DefaultSkin; } }
		static GUISkin DefaultSkin => s_DefaultSkin ?? (s_DefaultSkin = new GUISkin { name = "GameSkin" });
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static int depth { get; set; }

		internal static void Reset() { s_Last = new List<GUIControl>(); s_Now = new List<GUIControl>(); s_Clicks.Clear(); s_Typed.Clear(); s_DefaultSkin = null; BeginCall(); }
		internal static void BeginFrame()
		{
			s_Now = new List<GUIControl>();
			s_TypedNow = new Dictionary<int, string>(s_Typed); s_Typed.Clear();
			s_Fields = 0;
			foreach (Queued q in s_Clicks) q.Seen = 0;
			Vector2 mouse = Input.mousePosition;
			Event.current = new Event { mousePosition = new Vector2(mouse.x, Screen.height - mouse.y) };
		}
		internal static void BeginCall() { s_Skin = null; matrix = Matrix4x4.identity; s_Groups.Clear(); }
		internal static void EndFrame()
		{
			s_Last = s_Now;
			Event.current = null;
			foreach (Queued q in s_Clicks.ToArray())
			{
				if (!q.Used) EngineHost.Log.WriteLine("click " + q.Target + "#" + q.K + ": no such control this frame");
				if (--q.Frames <= 0 || !q.Used) s_Clicks.Remove(q);
				q.Used = false;
			}
		}

		static bool Clickable(GUIControl c) => c.Kind == "Button" || c.Kind == "RepeatButton";
		internal static bool Queue(string target, int k, int frames)
		{
			bool byText = s_Last.Any(c => Clickable(c) && c.Text == target);
			bool found = byText || s_Last.Any(c => Clickable(c) && c.Style == target);
			s_Clicks.Add(new Queued { Target = target, K = Math.Max(1, k), Frames = frames, ByText = byText || !found });
			return found;
		}

		static GUIControl Record(string kind, Rect r, string text, GUIStyle style)
		{
			Vector2 off = s_Groups.Count > 0 ? s_Groups.Peek() : Vector2.zero;
			Matrix4x4 m = matrix;
			Vector3 p = m.MultiplyPoint3x4(new Vector3(r.x + off.x, r.y + off.y, 0));
			GUIControl c = new GUIControl { Kind = kind, Rect = new Rect(p.x, p.y, r.width * m.m00, r.height * m.m11), Text = text ?? "", Style = style?.name ?? "" };
			s_Now.Add(c);
			return c;
		}

		static bool Pressed(GUIControl c)
		{
			foreach (Queued q in s_Clicks)
			{
				if (q.Used || (q.ByText ? c.Text : c.Style) != q.Target) continue;
				if (++q.Seen == q.K) { q.Used = true; return true; }
			}
			return false;
		}

		public static void Label(Rect position, string text) => Label(position, text, skin.label);
		public static void Label(Rect position, string text, GUIStyle style) => Record("Label", position, text, style);

		public static bool Button(Rect position, string text) => Button(position, text, skin.button);
		/// <summary>
		/// Returns true only for clicks the host queued through Queue, never from mouse or touch
		/// input, which is what drives Unity's button.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style) => Pressed(Record("Button", position, text, style));

		public static bool RepeatButton(Rect position, string text, GUIStyle style) => Pressed(Record("RepeatButton", position, text, style));
		/// <summary>
		/// The image is ignored: the control is recorded with empty text and nothing is drawn,
		/// whereas Unity draws the texture on the button.
		/// </summary>
		public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => Pressed(Record("RepeatButton", position, "", style));

		static string Field(string kind, Rect position, string text)
		{
			Record(kind, position, text, skin.textField);
			return s_TypedNow.TryGetValue(++s_Fields, out string typed) ? typed : text;
		}
		public static string TextField(Rect position, string text) => Field("TextField", position, text);
		/// <summary>
		/// maskChar is ignored and the plain password is recorded as the control's text, where
		/// Unity draws the mask character instead.
		/// </summary>
		public static string PasswordField(Rect position, string password, char maskChar) => Field("PasswordField", position, password);

		public static void DrawTexture(Rect position, Texture image) => Record("DrawTexture", position, image?.name, null);

		/// <summary>
		/// Only shifts later controls by the group's position. Unlike Unity, the group's contents
		/// are not clipped to its rectangle, and its size is ignored.
		/// </summary>
		public static void BeginGroup(Rect position)
		{
			Vector2 off = s_Groups.Count > 0 ? s_Groups.Peek() : Vector2.zero;
			s_Groups.Push(off + position.position);
		}
		public static void EndGroup() { if (s_Groups.Count > 0) s_Groups.Pop(); }
	}
}
