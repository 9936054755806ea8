// Stands in for HighlightingSystem's HighlightingBase: the camera effect that draws the highlights (nothing renders here).
using UnityEngine;

namespace HighlightingSystem
{
	public class HighlightingBase : MonoBehaviour
	{
	}
}
