// Stands in for Unity's IMGUI: every GUI call made during OnGUI is recorded; buttons answer the clicks the host queued.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum TextClipping { Overflow, Clip }
	public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12 }

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
		public int horizontal => left + right;
		public int vertical => top + bottom;
	}

	public class Font : Object
	{
		public Font() { }
		public Font(string name) { this.name = name; }
		public Material material { get; set; }
		public int fontSize => 16;
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(GUIContent src) { text = src.text; image = src.image; tooltip = src.tooltip; }
		public static GUIContent none => new GUIContent("");
	}

	public sealed class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; } = Color.black;
		public Texture2D[] scaledBackgrounds { get; set; }
	}

	public sealed class GUIStyle
	{
		public string name { get; set; } = "";
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public GUIStyleState hover { get; set; } = new GUIStyleState();
		public GUIStyleState active { get; set; } = new GUIStyleState();
		public GUIStyleState focused { get; set; } = new GUIStyleState();
		public GUIStyleState onNormal { get; set; } = new GUIStyleState();
		public GUIStyleState onHover { get; set; } = new GUIStyleState();
		public GUIStyleState onActive { get; set; } = new GUIStyleState();
		public GUIStyleState onFocused { get; set; } = new GUIStyleState();
		public RectOffset border { get; set; } = new RectOffset();
		public RectOffset margin { get; set; } = new RectOffset();
		public RectOffset padding { get; set; } = new RectOffset();
		public RectOffset overflow { get; set; } = new RectOffset();
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public bool richText { get; set; } = true;
		public TextClipping clipping { get; set; }
		public ImagePosition imagePosition { get; set; }
		public Vector2 contentOffset { get; set; }
		public float fixedWidth { get; set; }
		public float fixedHeight { get; set; }
		public bool stretchWidth { get; set; }
		public bool stretchHeight { get; set; }
		public float lineHeight => Mathf.Max(fontSize, 13) * 1.2f;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			name = other.name; normal = other.normal; hover = other.hover; active = other.active; focused = other.focused;
			onNormal = other.onNormal; onHover = other.onHover; onActive = other.onActive; onFocused = other.onFocused;
			border = other.border; margin = other.margin; padding = other.padding; overflow = other.overflow; font = other.font;
			fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap;
			richText = other.richText; clipping = other.clipping; imagePosition = other.imagePosition; contentOffset = other.contentOffset;
			fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
		}
		public static GUIStyle none => new GUIStyle { name = "none" };
		/// <summary>A style name is looked up in the current GUI.skin.</summary>
		public static implicit operator GUIStyle(string str) => GUI.skin.GetStyle(str);
		public Vector2 CalcSize(GUIContent content) => new Vector2((content?.text?.Length ?? 0) * Mathf.Max(fontSize, 13) * 0.6f, lineHeight);
		public float CalcHeight(GUIContent content, float width) => lineHeight;
		public override string ToString() => name;
	}

	public sealed class GUISettings
	{
		public bool doubleClickSelectsWord { get; set; } = true;
		public Color cursorColor { get; set; }
		public Color selectionColor { get; set; }
	}

	public sealed class GUISkin : ScriptableObject
	{
		readonly Dictionary<string, GUIStyle> m_Styles = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);
		public Font font { get; set; }
		public GUISettings settings { get; } = new GUISettings();
		GUIStyle Named(string n) => GetStyle(n);
		public GUIStyle box { get { return Named("box"); } set { Put("box", value); } }
		public GUIStyle button { get { return Named("button"); } set { Put("button", value); } }
		public GUIStyle toggle { get { return Named("toggle"); } set { Put("toggle", value); } }
		public GUIStyle label { get { return Named("label"); } set { Put("label", value); } }
		public GUIStyle textField { get { return Named("textfield"); } set { Put("textfield", value); } }
		public GUIStyle textArea { get { return Named("textarea"); } set { Put("textarea", value); } }
		public GUIStyle window { get { return Named("window"); } set { Put("window", value); } }
		public GUIStyle horizontalSlider { get { return Named("horizontalslider"); } set { Put("horizontalslider", value); } }
		public GUIStyle horizontalSliderThumb { get { return Named("horizontalsliderthumb"); } set { Put("horizontalsliderthumb", value); } }
		public GUIStyle verticalSlider { get { return Named("verticalslider"); } set { Put("verticalslider", value); } }
		public GUIStyle verticalSliderThumb { get { return Named("verticalsliderthumb"); } set { Put("verticalsliderthumb", value); } }
		public GUIStyle horizontalScrollbar { get { return Named("horizontalscrollbar"); } set { Put("horizontalscrollbar", value); } }
		public GUIStyle verticalScrollbar { get { return Named("verticalscrollbar"); } set { Put("verticalscrollbar", value); } }
		public GUIStyle scrollView { get { return Named("scrollview"); } set { Put("scrollview", value); } }
		public GUIStyle[] customStyles { get { return m_Styles.Values.ToArray(); } set { foreach (GUIStyle s in value ?? new GUIStyle[0]) Put(s.name, s); } }
		void Put(string n, GUIStyle s) { if (s != null) m_Styles[n] = s; }
		public GUIStyle FindStyle(string styleName) => m_Styles.TryGetValue(styleName ?? "", out GUIStyle s) ? s : null;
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
		public EventType type { get; set; } = EventType.Repaint;
		public EventType rawType => type;
		public Vector2 mousePosition { get; set; }
		public Vector2 delta { get; set; }
		public int button { get; set; }
		public int clickCount { get; set; }
		public KeyCode keyCode { get; set; }
		public char character { get; set; }
		public bool shift { get; set; }
		public bool control { get; set; }
		public bool alt { get; set; }
		public bool isMouse => type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseDrag || type == EventType.MouseMove;
		public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
		public static Event current { get; set; }
		public void Use() { type = EventType.Used; }
	}

	public class GUIUtility
	{
		public static int hotControl { get; set; }
		public static int keyboardControl { get; set; }
		public static int GetControlID(FocusType focus) => 0;
		public static int GetControlID(int hint, FocusType focus) => 0;
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			Vector3 p = GUI.matrix.MultiplyPoint3x4(pivotPoint);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.Euler(0, 0, angle), Vector3.one) * Matrix4x4.Translate(-p) * GUI.matrix;
		}
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			Vector3 p = GUI.matrix.MultiplyPoint3x4(pivotPoint);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, new Vector3(scale.x, scale.y, 1)) * Matrix4x4.Translate(-p) * GUI.matrix;
		}
		public static Vector2 GUIToScreenPoint(Vector2 p) => GUI.matrix.MultiplyPoint3x4(p);
		public static Vector2 ScreenToGUIPoint(Vector2 p) => p;
	}

	public enum FocusType { Native, Keyboard, Passive }

	public class GUI
	{
		static GUISkin s_DefaultSkin, s_Skin;
		static readonly Stack<Vector2> s_Groups = new Stack<Vector2>();
		static List<GUIControl> s_Now = new List<GUIControl>();
		internal static List<GUIControl> s_Last = new List<GUIControl>();
		internal static readonly Dictionary<int, string> s_Typed = new Dictionary<int, string>();
		internal static readonly Dictionary<int, float> s_Slid = new Dictionary<int, float>();
		static Dictionary<int, string> s_TypedNow = new Dictionary<int, string>();
		static Dictionary<int, float> s_SlidNow = new Dictionary<int, float>();
		sealed class Queued { public string Target; public int K, Frames, Seen; public bool ByText, Used; }
		static readonly List<Queued> s_Clicks = new List<Queued>();
		static int s_Fields, s_Sliders;

		public static GUISkin skin { get { return s_Skin ?? (s_Skin = DefaultSkin); } set { s_Skin = value ?? DefaultSkin; } }
		static GUISkin DefaultSkin => s_DefaultSkin ?? (s_DefaultSkin = new GUISkin { name = "GameSkin" });
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static bool changed { get; set; }
		public static int depth { get; set; }
		public static string tooltip { get; set; } = "";

		internal static void Reset() { s_Last = new List<GUIControl>(); s_Now = new List<GUIControl>(); s_Clicks.Clear(); s_Typed.Clear(); s_Slid.Clear(); s_DefaultSkin = null; BeginCall(); }
		internal static void BeginFrame()
		{
			s_Now = new List<GUIControl>();
			s_TypedNow = new Dictionary<int, string>(s_Typed); s_Typed.Clear();
			s_SlidNow = new Dictionary<int, float>(s_Slid); s_Slid.Clear();
			s_Fields = s_Sliders = 0;
			foreach (Queued q in s_Clicks) q.Seen = 0;
			Vector2 mouse = Input.mousePosition;
			Event.current = new Event { type = Input.GetMouseButtonUp(0) ? EventType.MouseUp : Input.GetMouseButtonDown(0) ? EventType.MouseDown : EventType.Repaint, mousePosition = new Vector2(mouse.x, Screen.height - mouse.y) };
		}
		internal static void BeginCall() { s_Skin = null; matrix = Matrix4x4.identity; color = backgroundColor = contentColor = Color.white; enabled = true; changed = false; s_Groups.Clear(); }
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

		static bool Clickable(GUIControl c) => c.Kind == "Button" || c.Kind == "RepeatButton" || c.Kind == "Toggle";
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
				if (++q.Seen == q.K) { q.Used = true; changed = true; return true; }
			}
			return false;
		}

		static string Text(GUIContent c) => c?.text ?? "";
		static string Text(Texture t) => "";

		public static void Label(Rect position, string text) => Label(position, text, skin.label);
		public static void Label(Rect position, string text, GUIStyle style) => Record("Label", position, text, style);
		public static void Label(Rect position, Texture image) => Label(position, image, skin.label);
		public static void Label(Rect position, Texture image, GUIStyle style) => Record("Label", position, Text(image), style);
		public static void Label(Rect position, GUIContent content) => Label(position, content, skin.label);
		public static void Label(Rect position, GUIContent content, GUIStyle style) => Record("Label", position, Text(content), style);

		public static void Box(Rect position, string text) => Box(position, text, skin.box);
		public static void Box(Rect position, string text, GUIStyle style) => Record("Box", position, text, style);
		public static void Box(Rect position, Texture image) => Box(position, image, skin.box);
		public static void Box(Rect position, Texture image, GUIStyle style) => Record("Box", position, Text(image), style);
		public static void Box(Rect position, GUIContent content) => Box(position, content, skin.box);
		public static void Box(Rect position, GUIContent content, GUIStyle style) => Record("Box", position, Text(content), style);

		public static bool Button(Rect position, string text) => Button(position, text, skin.button);
		public static bool Button(Rect position, string text, GUIStyle style) => Pressed(Record("Button", position, text, style)) && enabled;
		public static bool Button(Rect position, Texture image) => Button(position, image, skin.button);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Pressed(Record("Button", position, Text(image), style)) && enabled;
		public static bool Button(Rect position, GUIContent content) => Button(position, content, skin.button);
		public static bool Button(Rect position, GUIContent content, GUIStyle style) => Pressed(Record("Button", position, Text(content), style)) && enabled;

		public static bool RepeatButton(Rect position, string text) => RepeatButton(position, text, skin.button);
		public static bool RepeatButton(Rect position, string text, GUIStyle style) => Pressed(Record("RepeatButton", position, text, style)) && enabled;
		public static bool RepeatButton(Rect position, Texture image) => RepeatButton(position, image, skin.button);
		public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => Pressed(Record("RepeatButton", position, Text(image), style)) && enabled;
		public static bool RepeatButton(Rect position, GUIContent content) => RepeatButton(position, content, skin.button);
		public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style) => Pressed(Record("RepeatButton", position, Text(content), style)) && enabled;

		public static bool Toggle(Rect position, bool value, string text) => Toggle(position, value, text, skin.toggle);
		public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => Pressed(Record("Toggle", position, text, style)) && enabled ? !value : value;
		public static bool Toggle(Rect position, bool value, Texture image) => Toggle(position, value, image, skin.toggle);
		public static bool Toggle(Rect position, bool value, Texture image, GUIStyle style) => Pressed(Record("Toggle", position, Text(image), style)) && enabled ? !value : value;
		public static bool Toggle(Rect position, bool value, GUIContent content) => Toggle(position, value, content, skin.toggle);
		public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style) => Pressed(Record("Toggle", position, Text(content), style)) && enabled ? !value : value;

		static string Field(string kind, Rect position, string text, int maxLength, GUIStyle style)
		{
			Record(kind, position, text, style);
			if (!s_TypedNow.TryGetValue(++s_Fields, out string typed)) return text;
			changed = true;
			return maxLength > 0 && typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
		}
		public static string TextField(Rect position, string text) => Field("TextField", position, text, -1, skin.textField);
		public static string TextField(Rect position, string text, int maxLength) => Field("TextField", position, text, maxLength, skin.textField);
		public static string TextField(Rect position, string text, GUIStyle style) => Field("TextField", position, text, -1, style);
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) => Field("TextField", position, text, maxLength, style);
		public static string PasswordField(Rect position, string password, char maskChar) => Field("PasswordField", position, password, -1, skin.textField);
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength) => Field("PasswordField", position, password, maxLength, skin.textField);
		public static string PasswordField(Rect position, string password, char maskChar, GUIStyle style) => Field("PasswordField", position, password, -1, style);
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) => Field("PasswordField", position, password, maxLength, style);
		public static string TextArea(Rect position, string text) => Field("TextArea", position, text, -1, skin.textArea);
		public static string TextArea(Rect position, string text, int maxLength) => Field("TextArea", position, text, maxLength, skin.textArea);
		public static string TextArea(Rect position, string text, GUIStyle style) => Field("TextArea", position, text, -1, style);
		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) => Field("TextArea", position, text, maxLength, style);

		static float Slider(string kind, Rect position, float value, float left, float right, GUIStyle style)
		{
			Record(kind, position, value.ToString("0.###"), style);
			if (!s_SlidNow.TryGetValue(++s_Sliders, out float v)) return value;
			changed = true;
			return Mathf.Clamp(v, Mathf.Min(left, right), Mathf.Max(left, right));
		}
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) => Slider("HorizontalSlider", position, value, leftValue, rightValue, skin.horizontalSlider);
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) => Slider("HorizontalSlider", position, value, leftValue, rightValue, slider);
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) => Slider("VerticalSlider", position, value, topValue, bottomValue, skin.verticalSlider);
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb) => Slider("VerticalSlider", position, value, topValue, bottomValue, slider);

		public static void DrawTexture(Rect position, Texture image) => Record("DrawTexture", position, image?.name, null);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => DrawTexture(position, image);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => DrawTexture(position, image);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => DrawTexture(position, image);
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) => DrawTexture(position, image);
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) => DrawTexture(position, image);

		public static void BeginGroup(Rect position) => BeginGroup(position, "", GUIStyle.none);
		public static void BeginGroup(Rect position, string text) => BeginGroup(position, text, GUIStyle.none);
		public static void BeginGroup(Rect position, GUIStyle style) => BeginGroup(position, "", style);
		public static void BeginGroup(Rect position, string text, GUIStyle style)
		{
			if (!string.IsNullOrEmpty(text)) Record("Group", position, text, style);
			Vector2 off = s_Groups.Count > 0 ? s_Groups.Peek() : Vector2.zero;
			s_Groups.Push(off + position.position);
		}
		public static void BeginGroup(Rect position, GUIContent content, GUIStyle style) => BeginGroup(position, Text(content), style);
		public static void EndGroup() { if (s_Groups.Count > 0) s_Groups.Pop(); }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { BeginGroup(position); s_Groups.Push(s_Groups.Pop() - scrollPosition); return scrollPosition; }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical) => BeginScrollView(position, scrollPosition, viewRect);
		public static void EndScrollView() => EndGroup();
		public static void EndScrollView(bool handleScrollWheel) => EndGroup();
		public static void SetNextControlName(string name) { }
		public static string GetNameOfFocusedControl() => "";
		public static void FocusControl(string name) { }
		public static void UnfocusWindow() { }
	}
}
