// Stands in for HighlightingSystem's Highlighter: an object's outline highlight; nothing is drawn, it keeps whether the constant highlight is on and its colour.
using UnityEngine;

namespace HighlightingSystem
{
	public class Highlighter : MonoBehaviour
	{
		public bool occluder;
		public Color constantColor = Color.yellow;

		// Whether the constant highlight is on (or fading in); a fade is not played out.
		public bool constant { get; private set; }

		public void ConstantOn(Color color, float time = 0.25f)
		{
			constantColor = color;
			ConstantOn(time);
		}

		public void ConstantOn(float time = 0.25f)
		{
			constant = true;
		}

		public void ConstantOnImmediate()
		{
			constant = true;
		}

		public void ConstantOff(float time = 0.25f)
		{
			constant = false;
		}

		public void ConstantOffImmediate()
		{
			constant = false;
		}
	}
}
