// Stands in for Unity's built-in components and assets (Camera, lights, audio, animation, renderers, materials, textures, TextMesh): plain holders, nothing drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum LightType { Spot, Directional, Point, Area }
	public enum LightShadows { None, Hard, Soft }
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum TextAlignment { Left, Center, Right }
	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, BGRA32 = 14 }
	public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
	public enum FilterMode { Point, Bilinear, Trilinear }

	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); } }
		public int pixelWidth => (int)pixelRect.width;
		public int pixelHeight => (int)pixelRect.height;
		public float aspect { get { Rect p = pixelRect; return p.height > 0 ? p.width / p.height : 1f; } set { } }
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; }
		public RenderTexture targetTexture { get; set; }
		public bool allowHDR { get; set; }
		public static Camera main => EngineHost.FindAll(typeof(Camera), false).Cast<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));
		public static Camera current => main;
		public static Camera[] allCameras => EngineHost.FindAll(typeof(Camera), false).Cast<Camera>().Where(c => c.enabled).ToArray();
		public static int allCamerasCount => allCameras.Length;
		float TanHalf => Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		public Ray ViewportPointToRay(Vector3 v)
		{
			Vector3 d = new Vector3((v.x * 2f - 1f) * TanHalf * aspect, (v.y * 2f - 1f) * TanHalf, 1f);
			return new Ray(transform.position, transform.rotation * d);
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
		public Vector3 ViewportToScreenPoint(Vector3 v) { Rect r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
		public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
		public Vector3 ViewportToWorldPoint(Vector3 v) { Ray r = ViewportPointToRay(v); Vector3 d = Quaternion.Inverse(transform.rotation) * r.direction; return r.origin + r.direction * (d.z > 0 ? v.z / d.z : v.z); }
		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			if (Mathf.Abs(l.z) < 1e-6f) return new Vector3(0.5f, 0.5f, 0f);
			return new Vector3(l.x / (l.z * TanHalf * aspect) * 0.5f + 0.5f, l.y / (l.z * TanHalf) * 0.5f + 0.5f, l.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
		public void Render() { }
	}

	public sealed class FlareLayer : Behaviour { }
	public sealed class Flare : Object { }
	public class RenderTexture : Texture { public RenderTexture(int width, int height, int depth) { m_Width = width; m_Height = height; } public static RenderTexture active { get; set; } }

	public sealed class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public float intensity { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
		public float bounceIntensity { get; set; } = 1f;
		public LightShadows shadows { get; set; }
		public float shadowStrength { get; set; } = 1f;
		public int cullingMask { get; set; } = -1;
		public Flare flare { get; set; }
	}

	public sealed class LensFlare : Behaviour
	{
		public float brightness { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
		public float fadeSpeed { get; set; } = 3f;
		public Flare flare { get; set; }
	}

	public sealed class AudioClip : Object
	{
		public float length { get; set; } = 1f;
		public int samples => (int)(length * frequency);
		public int frequency => 44100;
		public int channels => 2;
	}

	public class AudioBehaviour : Behaviour { }

	public sealed class AudioListener : AudioBehaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	/// <summary>Plays nothing: a clip counts as playing for its length (forever when looped) until stopped.</summary>
	public sealed class AudioSource : AudioBehaviour
	{
		bool m_Playing;
		double m_Start;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float time { get; set; }
		public float spatialBlend { get; set; }
		public float dopplerLevel { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public float panStereo { get; set; }
		public int priority { get; set; } = 128;
		public bool ignoreListenerPause { get; set; }
		public bool isPlaying => m_Playing && clip != null && (loop || Time.unscaledTime - m_Start < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f));
		public void Play() { m_Playing = true; m_Start = Time.unscaledTime; }
		public void Play(ulong delay) => Play();
		public void PlayDelayed(float delay) => Play();
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() { m_Playing = false; }
		public void Pause() { m_Playing = false; }
		public void UnPause() { m_Playing = true; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public bool legacy { get; set; } = true;
	}

	public sealed class AnimationState
	{
		public string name { get; set; }
		public AnimationClip clip { get; set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public float normalizedTime { get; set; }
		public float length => clip?.length ?? 1f;
		public WrapMode wrapMode { get; set; }
		public bool enabled { get; set; }
		public float weight { get; set; } = 1f;
	}

	/// <summary>Legacy animation, not animated: a clip counts as playing for its length (1 s unless set), or forever when looped.</summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
		string m_Playing;
		double m_Start;
		public WrapMode wrapMode { get; set; }
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public AnimationState this[string name] { get { if (!m_States.TryGetValue(name, out AnimationState s)) m_States[name] = s = new AnimationState { name = name, clip = new AnimationClip { name = name } }; return s; } }
		public bool isPlaying => m_Playing != null && IsPlaying(m_Playing);
		public bool IsPlaying(string name)
		{
			if (m_Playing != name) return false;
			AnimationState s = this[name];
			WrapMode w = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
			return w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever || Time.time - m_Start < s.length / Mathf.Max(Mathf.Abs(s.speed), 0.01f);
		}
		public bool Play() => clip != null && Play(clip.name);
		public bool Play(string animation) { this[animation].enabled = true; m_Playing = animation; m_Start = Time.time; return true; }
		public bool Play(string animation, PlayMode mode) => Play(animation);
		public bool Play(PlayMode mode) => Play();
		public void CrossFade(string animation) => Play(animation);
		public void CrossFade(string animation, float fadeLength) => Play(animation);
		public AnimationState PlayQueued(string animation) { Play(animation); return this[animation]; }
		public void Stop() { m_Playing = null; }
		public void Stop(string name) { if (m_Playing == name) m_Playing = null; }
		public void Rewind() { m_Start = Time.time; }
		public void Rewind(string name) => Rewind();
		public void Sample() { }
		public void AddClip(AnimationClip clip, string newName) { this[newName].clip = clip; }
		public void RemoveClip(string clipName) => m_States.Remove(clipName);
		public AnimationClip GetClip(string name) => m_States.TryGetValue(name, out AnimationState s) ? s.clip : null;
		public int GetClipCount() => m_States.Count;
		public IEnumerator GetEnumerator() => m_States.Values.ToList().GetEnumerator();
	}

	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
		public static int PropertyToID(string name) => name.GetHashCode();
		public int renderQueue => 2000;
		public bool isSupported => true;
	}

	public class Material : Object
	{
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>(), m_Scales = new Dictionary<string, Vector2>();
		Dictionary<string, Vector4> m_Vectors = new Dictionary<string, Vector4>();
		HashSet<string> m_Keywords = new HashSet<string>();
		internal Material() { shader = new Shader { name = "Standard" }; }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { name = source.name; shader = source.shader; CopyPropertiesFromMaterial(source); }
		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		public string[] shaderKeywords { get { return m_Keywords.ToArray(); } set { m_Keywords = new HashSet<string>(value); } }
		public void CopyPropertiesFromMaterial(Material m)
		{
			m_Colors = new Dictionary<string, Color>(m.m_Colors); m_Floats = new Dictionary<string, float>(m.m_Floats);
			m_Textures = new Dictionary<string, Texture>(m.m_Textures); m_Offsets = new Dictionary<string, Vector2>(m.m_Offsets);
			m_Scales = new Dictionary<string, Vector2>(m.m_Scales); m_Vectors = new Dictionary<string, Vector4>(m.m_Vectors); m_Keywords = new HashSet<string>(m.m_Keywords);
		}
		internal override Object CloneAsset() { Material m = new Material(this); m.m_Name = m_Name + "(Clone)"; return m; }
		public bool HasProperty(string name) => true;
		public void SetColor(string name, Color value) => m_Colors[name] = value;
		public Color GetColor(string name) => m_Colors.TryGetValue(name, out Color c) ? c : Color.white;
		public void SetFloat(string name, float value) => m_Floats[name] = value;
		public float GetFloat(string name) => m_Floats.TryGetValue(name, out float f) ? f : 0f;
		public void SetInt(string name, int value) => SetFloat(name, value);
		public int GetInt(string name) => (int)GetFloat(name);
		public void SetVector(string name, Vector4 value) => m_Vectors[name] = value;
		public Vector4 GetVector(string name) => m_Vectors.TryGetValue(name, out Vector4 v) ? v : Vector4.zero;
		public void SetTexture(string name, Texture value) => m_Textures[name] = value;
		public Texture GetTexture(string name) => m_Textures.TryGetValue(name, out Texture t) ? t : null;
		public void SetTextureOffset(string name, Vector2 value) => m_Offsets[name] = value;
		public Vector2 GetTextureOffset(string name) => m_Offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
		public void SetTextureScale(string name, Vector2 value) => m_Scales[name] = value;
		public Vector2 GetTextureScale(string name) => m_Scales.TryGetValue(name, out Vector2 v) ? v : Vector2.one;
		public void EnableKeyword(string keyword) => m_Keywords.Add(keyword);
		public void DisableKeyword(string keyword) => m_Keywords.Remove(keyword);
		public bool IsKeywordEnabled(string keyword) => m_Keywords.Contains(keyword);
	}

	public class Texture : Object
	{
		internal int m_Width, m_Height;
		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
		public TextureWrapMode wrapMode { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public int anisoLevel { get; set; } = 1;
	}

	/// <summary>A blank texture (missing art) that holds its pixels.</summary>
	public sealed class Texture2D : Texture
	{
		Color[] m_Pixels;
		internal Texture2D() : this(4, 4) { }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { m_Width = width; m_Height = height; format = textureFormat; }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) : this(width, height, textureFormat, mipChain) { }
		public TextureFormat format { get; private set; }
		public int mipmapCount => 1;
		public static Texture2D whiteTexture { get { Texture2D t = new Texture2D(4, 4); t.SetPixels(Enumerable.Repeat(Color.white, 16).ToArray()); return t; } }
		public static Texture2D blackTexture => new Texture2D(4, 4);
		Color[] Pixels => m_Pixels ?? (m_Pixels = new Color[Math.Max(1, m_Width * m_Height)]);
		public Color GetPixel(int x, int y) => m_Width <= 0 || m_Height <= 0 ? Color.clear : Pixels[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)];
		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_Width && y < m_Height) Pixels[y * m_Width + x] = color; }
		public Color GetPixelBilinear(float u, float v) => GetPixel((int)(Mathf.Repeat(u, 1f) * m_Width), (int)(Mathf.Repeat(v, 1f) * m_Height));
		public Color[] GetPixels() => (Color[])Pixels.Clone();
		public void SetPixels(Color[] colors) { for (int i = 0; i < Math.Min(colors.Length, Pixels.Length); i++) m_Pixels[i] = colors[i]; }
		public Color32[] GetPixels32() => Pixels.Select(c => (Color32)c).ToArray();
		public void SetPixels32(Color32[] colors) => SetPixels(colors.Select(c => (Color)c).ToArray());
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
		public bool Resize(int width, int height) { m_Width = width; m_Height = height; m_Pixels = null; return true; }
		public byte[] EncodeToPNG() => new byte[0];
		public byte[] EncodeToJPG() => new byte[0];
		public bool LoadImage(byte[] data) => false;
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public int[] triangles { get; set; } = new int[0];
		public Color[] colors { get; set; } = new Color[0];
		public int vertexCount => vertices.Length;
		public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; }
		public void RecalculateBounds() { if (vertices.Length == 0) return; Bounds b = new Bounds(vertices[0], Vector3.zero); foreach (Vector3 v in vertices) b.Encapsulate(v); bounds = b; }
		public void RecalculateNormals() { }
	}

	public sealed class MeshFilter : Component
	{
		Mesh m_Mesh;
		public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; } }
		public Mesh mesh { get { return m_Mesh ?? (m_Mesh = new Mesh()); } set { m_Mesh = value; } }
	}

	/// <summary>Nothing is drawn; bounds are a unit cube (or the mesh's bounds) at the transform.</summary>
	public class Renderer : Component
	{
		Material[] m_Materials = { new Material() };
		bool m_Instanced;
		public bool enabled { get; set; } = true;
		public bool isVisible => enabled && gameObject.activeInHierarchy;
		public bool receiveShadows { get; set; } = true;
		public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public Material sharedMaterial { get { return m_Materials.FirstOrDefault(); } set { m_Materials = new[] { value }; m_Instanced = false; } }
		public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])value.Clone(); m_Instanced = false; } }
		public Material material
		{
			get { Instance(); return m_Materials.FirstOrDefault(); }
			set { if (m_Materials.Length == 0) m_Materials = new Material[1]; m_Materials[0] = value; m_Instanced = true; }
		}
		public Material[] materials { get { Instance(); return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])value.Clone(); m_Instanced = true; } }
		void Instance()
		{
			if (m_Instanced) return;
			m_Instanced = true;
			for (int i = 0; i < m_Materials.Length; i++) if (m_Materials[i] != null) m_Materials[i] = (Material)m_Materials[i].CloneAsset();
		}
		public Bounds bounds
		{
			get
			{
				Bounds local = GetComponent<MeshFilter>()?.sharedMesh?.bounds ?? new Bounds(Vector3.zero, Vector3.one);
				return Physics.WorldBounds(transform, local.center, local.size);
			}
		}
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class LineRenderer : Renderer
	{
		Vector3[] m_Positions = new Vector3[2];
		public int positionCount { get { return m_Positions.Length; } set { Array.Resize(ref m_Positions, value); } }
		public int numPositions { get { return positionCount; } set { positionCount = value; } }
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public float widthMultiplier { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public bool useWorldSpace { get; set; } = true;
		public bool loop { get; set; }
		public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;
		public Vector3 GetPosition(int index) => m_Positions[index];
		public void SetPositions(Vector3[] positions) { m_Positions = (Vector3[])positions.Clone(); }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetVertexCount(int count) => positionCount = count;
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
	}

	/// <summary>World text: a plain holder the host reads.</summary>
	public sealed class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public float characterSize { get; set; } = 1f;
		public float lineSpacing { get; set; } = 1f;
		public float tabSize { get; set; } = 4f;
		public float offsetZ { get; set; }
		public bool richText { get; set; } = true;
		public Color color { get; set; } = Color.white;
		public TextAnchor anchor { get; set; }
		public TextAlignment alignment { get; set; }
	}
}
