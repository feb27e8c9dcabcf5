// Stands in for Unity's built-in components and assets (Camera, lights, audio, animation, renderers, materials, textures, TextMesh): plain holders, nothing drawn or heard.
using System;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14 }

	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
		public float aspect { get { Rect p = pixelRect; return p.height > 0 ? p.width / p.height : 1f; } }
		public static Camera main => EngineHost.FindAll(typeof(Camera), false).Cast<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
		float TanHalf => Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		public Ray ViewportPointToRay(Vector3 v)
		{
			Vector3 d = new Vector3((v.x * 2f - 1f) * TanHalf * aspect, (v.y * 2f - 1f) * TanHalf, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
		public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
	}

	public sealed class FlareLayer : Behaviour { }

	public sealed class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	public sealed class LensFlare : Behaviour
	{
		public float brightness { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
	}

	public sealed class AudioClip : Object
	{
		public float length { get; set; } = 1f;
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	/// <summary>Plays nothing: a clip counts as playing for its length until stopped.</summary>
	public sealed class AudioSource : Behaviour
	{
		bool m_Playing;
		double m_Start;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public float dopplerLevel { get; set; } = 1f;
		/// <summary>
		/// A 2 s clip at pitch 0.5 counts as playing for 4 s; pitch is floored at 0.01, so at pitch
		/// 0 a 1 s clip still stops after 100 s, whereas in Unity it would not advance at all.
		/// </summary>
		public bool isPlaying => m_Playing && clip != null && Time.unscaledTime - m_Start < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f);
		public void Play() { m_Playing = true; m_Start = Time.unscaledTime; }
		public void Stop() { m_Playing = false; }
	}

	/// <summary>Legacy animation, not animated: a clip counts as playing for 1 s, or forever when looped.</summary>
	public sealed class Animation : Behaviour
	{
		bool m_Playing;
		double m_Start;
		public WrapMode wrapMode { get; set; }
		public bool isPlaying => m_Playing && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || Time.time - m_Start < 1f);
		/// <summary>
		/// The name is ignored and true is returned; Unity's Play returns false when the Animation
		/// has no clip by that name.
		/// </summary>
		public bool Play(string animation) { m_Playing = true; m_Start = Time.time; return true; }
		public void Stop() { m_Playing = false; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here; Unity's Shader.Find returns null for a name it does
		/// not know.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	/// <summary>Nothing is drawn: the properties the scripts set are not kept.</summary>
	public class Material : Object
	{
		internal Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public void SetColor(string name, Color value) { }
		public void SetFloat(string name, float value) { }
		public void SetTexture(string name, Texture value) { }
		public void SetTextureOffset(string name, Vector2 value) { }
		public void SetTextureScale(string name, Vector2 value) { }
	}

	public class Texture : Object
	{
		internal int m_Width, m_Height;
		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
	}

	/// <summary>A blank texture (missing art) that holds its pixels.</summary>
	public sealed class Texture2D : Texture
	{
		Color[] m_Pixels;
		internal Texture2D() : this(4, 4) { }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { m_Width = width; m_Height = height; format = textureFormat; }
		public TextureFormat format { get; private set; }
		Color[] Pixels => m_Pixels ?? (m_Pixels = new Color[Math.Max(1, m_Width * m_Height)]);
		public Color GetPixel(int x, int y) => m_Width <= 0 || m_Height <= 0 ? Color.clear : Pixels[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)];
		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) Pixels[y * m_Width + x] = color; }
		/// <summary>
		/// Samples the nearest pixel, with u and v wrapped into 0..1; Unity blends the four nearest
		/// pixels.
		/// </summary>
		public Color GetPixelBilinear(float u, float v) => GetPixel((int)(Mathf.Repeat(u, 1f) * m_Width), (int)(Mathf.Repeat(v, 1f) * m_Height));
		public void Apply() { }
		/// <summary>
		/// Leaves the pixels untouched; Unity copies them from the active render target.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
	}

	public sealed class Mesh : Object { }

	/// <summary>Nothing is drawn; bounds are a unit cube at the transform.</summary>
	public class Renderer : Component
	{
		Material m_Material = new Material();
		bool m_Instanced;
		public bool enabled { get; set; } = true;
		public Material material
		{
			get
			{
				if (!m_Instanced && m_Material != null) m_Material = (Material)m_Material.CloneAsset();
				m_Instanced = true;
				return m_Material;
			}
			set { m_Material = value; m_Instanced = true; }
		}
		public Bounds bounds => Physics.WorldBounds(transform, Vector3.zero, Vector3.one);
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class LineRenderer : Renderer
	{
		public void SetPosition(int index, Vector3 position) { }
		public void SetWidth(float start, float end) { }
		public void SetVertexCount(int count) { }
	}

	/// <summary>World text: a plain holder the host reads.</summary>
	public sealed class TextMesh : Component
	{
		public string text { get; set; } = "";
	}
}
