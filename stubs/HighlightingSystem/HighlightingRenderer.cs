// Stands in for HighlightingSystem's HighlightingRenderer: the camera component that draws the highlights (nothing renders here).
namespace HighlightingSystem
{
	public class HighlightingRenderer : HighlightingBase
	{
	}
}
