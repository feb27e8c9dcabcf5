// Stands in for Unity's Input, Screen and touch keyboard: keys, mouse and touches are what the host says is held this frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress, Social = 9, Search = 10 }

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadEnter = 271,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public TouchPhase phase { get; set; }
	}

	public sealed class Input
	{
		static HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Now = new HashSet<KeyCode>(), s_Before = new HashSet<KeyCode>();
		static readonly Queue<Touch[]> s_TouchFrames = new Queue<Touch[]>();
		static Touch[] s_Touches = new Touch[0];
		static Vector3 s_Mouse;

		internal static void Reset() { s_Held.Clear(); s_Now.Clear(); s_Before.Clear(); s_TouchFrames.Clear(); s_Touches = new Touch[0]; s_Mouse = Vector3.zero; }
		internal static void SetKey(KeyCode key, bool down) { if (down) s_Held.Add(key); else s_Held.Remove(key); }
		internal static void Tap(Vector2 at)
		{
			s_TouchFrames.Enqueue(new[] { new Touch { position = at, phase = TouchPhase.Began, deltaTime = Time.unscaledDeltaTime } });
			s_TouchFrames.Enqueue(new[] { new Touch { position = at, phase = TouchPhase.Ended, deltaTime = Time.unscaledDeltaTime } });
		}
		internal static void BeginFrame()
		{
			s_Before = s_Now;
			s_Now = new HashSet<KeyCode>(s_Held);
			s_Touches = s_TouchFrames.Count > 0 ? s_TouchFrames.Dequeue() : new Touch[0];
			if (s_Touches.Length > 0)
			{
				s_Mouse = s_Touches[0].position;
				if (s_Touches[0].phase == TouchPhase.Ended) s_Now.Remove(KeyCode.Mouse0); else s_Now.Add(KeyCode.Mouse0);
			}
		}

		public static bool GetKey(KeyCode key) => s_Now.Contains(key);
		public static bool GetKeyDown(KeyCode key) => s_Now.Contains(key) && !s_Before.Contains(key);
		public static bool GetKeyUp(KeyCode key) => !s_Now.Contains(key) && s_Before.Contains(key);
		public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
		public static Vector3 mousePosition => s_Mouse;
		public static int touchCount => s_Touches.Length;
		public static Touch GetTouch(int index) => s_Touches[index];
		/// <summary>
		/// touchSupported is always true and acceleration always zero, whatever the device, unlike
		/// Unity, which reports the hardware.
		/// </summary>
		public static bool touchSupported => true;
		public static bool multiTouchEnabled { get; set; } = true;
		public static Vector3 acceleration => Vector3.zero;
		/// <summary>
		/// Unknown axis names give 0 here, whereas Unity throws for an axis that is not set up.
		/// Known axes jump straight to -1, 0 or 1 with no smoothing.
		/// </summary>
		public static float GetAxis(string axisName) => axisName switch
		{
			"Horizontal" => (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1f : 0f),
			"Vertical" => (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1f : 0f) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1f : 0f),
			_ => 0f,
		};
	}

	public sealed class Screen
	{
		/// <summary>
		/// The size is fixed whatever the window, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	/// <summary>The on-screen keyboard: the host types into the open one (EngineHost.Type).</summary>
	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard s_Current;
		public string text { get; set; }
		public bool active { get; set; }
		public bool done { get; internal set; }
		public bool wasCanceled { get; internal set; }
		/// <summary>
		/// keyboardType, autocorrection and multiline are ignored and no keyboard is shown.
		/// </summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false)
			=> s_Current = new TouchScreenKeyboard { text = text, active = true };
	}

	public static partial class EngineHost
	{
		/// <summary>Holds a key down (from the next frame) or lets it go.</summary>
		public static void SetKey(KeyCode key, bool down) => Input.SetKey(key, down);
		/// <summary>A tap at screen point (x, y), origin bottom-left as Unity's: Began on the next frame, Ended on the one after.</summary>
		public static void Touch(float x, float y) => Input.Tap(new Vector2(x, y));
	}
}
