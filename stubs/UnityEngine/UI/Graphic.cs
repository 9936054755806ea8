// Stands in for the engine's UI graphics (Graphic, MaskableGraphic, Image, RawImage, Text): plain. They
// keep their colour, sprite and text and draw nothing; a text's preferred height is that of no layout.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		Color colorValue = Color.white;

		public virtual Color color
		{
			get { return colorValue; }
			set { colorValue = value; }
		}

		public bool raycastTarget { get; set; } = true;

		public RectTransform rectTransform { get { return transform as RectTransform; } }
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
	}

	public class RawImage : MaskableGraphic
	{
	}

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";

		public virtual float preferredHeight { get { return 0f; } }
	}
}
