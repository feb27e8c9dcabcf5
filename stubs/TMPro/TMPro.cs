// Stands in for TextMeshPro (TMPro): text holders the host reads.
using UnityEngine;

namespace TMPro
{
	public class TMP_FontAsset : ScriptableObject { }

	public abstract class TMP_Text : MonoBehaviour
	{
		protected string m_text = "";
		public virtual string text { get { return m_text; } set { m_text = value ?? ""; } }
		public TMP_FontAsset font { get; set; }
		public Material fontMaterial { get; set; }
		public bool enableCulling { get; set; }
		public void SetText(string text) { this.text = text; }
	}

	public class TextMeshPro : TMP_Text { }
	public class TextMeshProUGUI : TMP_Text { }
}
