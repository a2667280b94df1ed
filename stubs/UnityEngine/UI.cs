// Plain stand-in for Unity's UI (not the engine): the graphics hold their values and draw nothing.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;
		/// <summary>Clamped to 0..1, as Unity does.</summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
		public int fillOrigin;
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public Image image { get { return GetComponent<Image>(); } }
	}
}
