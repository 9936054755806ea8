/*
 * Serializable colour sets, each with normal, highlighted, pressed and disabled colours, for a
 * menu background and its text.
 */
using System;
using Calratec.Menu;
using UnityEngine;

namespace Calratec.Menu
{
	[Serializable]
	public class ColorScheme : MonoBehaviour
	{
		public ColorSchemeColors Background;
		public ColorSchemeColors Text;
	}

	[Serializable]
	public class ColorSchemeColors
	{
		public Color Normal;
		public Color Highlighted;
		public Color Pressed;
		public Color Disabled;
	}
}
