// Stands in for TextMeshPro (TMPro): text holders the host reads.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public enum TextAlignmentOptions { TopLeft = 257, Top = 258, TopRight = 260, Left = 513, Center = 514, Right = 516, BottomLeft = 1025, Bottom = 1026, BottomRight = 1028 }
	public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, LowerCase = 8, UpperCase = 16 }

	public abstract class TMP_Asset : ScriptableObject { }
	public class TMP_FontAsset : TMP_Asset { public Material material { get; set; } }

	public abstract class TMP_Text : MaskableGraphic
	{
		protected string m_text = "";
		public virtual string text { get { return m_text; } set { m_text = value ?? ""; } }
		public TMP_FontAsset font { get; set; }
		public Material fontMaterial { get; set; }
		public Material fontSharedMaterial { get; set; }
		public float fontSize { get; set; } = 36f;
		public FontStyles fontStyle { get; set; }
		public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
		public bool enableCulling { get; set; }
		public bool enableWordWrapping { get; set; } = true;
		public bool enableAutoSizing { get; set; }
		public bool richText { get; set; } = true;
		public Color32 faceColor { get; set; }
		public Color outlineColor { get; set; }
		public float outlineWidth { get; set; }
		public void SetText(string text) => SetText(text, true);
		public void SetText(string text, bool syncTextInputBox) { this.text = text; }
		public void SetText(string text, float arg0) { this.text = text.Replace("{0}", arg0.ToString()); }
		public void ForceMeshUpdate() { }
	}

	public class TextMeshPro : TMP_Text { }
	public class TextMeshProUGUI : TMP_Text { }
}
