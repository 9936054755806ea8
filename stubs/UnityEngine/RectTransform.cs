// Stands in for the engine's UnityEngine.RectTransform: a Transform with a rectangle for UI layout. Its
// size comes from its anchors, its parent's rectangle and sizeDelta; the offsets move its edges; the world
// corners go through the transform. Nothing is laid out by itself.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
		Vector2 anchoredPositionValue;
		internal Vector2 anchorMin = new Vector2(0.5f, 0.5f);
		internal Vector2 anchorMax = new Vector2(0.5f, 0.5f);
		internal Vector2 pivot = new Vector2(0.5f, 0.5f);

		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		internal Vector2 anchoredPosition
		{
			get { return anchoredPositionValue; }
			set
			{
				Vector2 moved = value - anchoredPositionValue;
				anchoredPositionValue = value;
				localPosition += new Vector3(moved.x, moved.y, 0f);
			}
		}

		public Rect rect
		{
			get
			{
				var parentRect = parent as RectTransform;
				Vector2 parentSize = parentRect == null ? Vector2.zero : parentRect.rect.size;
				Vector2 size = Vector2.Scale(parentSize, anchorMax - anchorMin) + sizeDelta;
				return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
			}
		}

		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
			set
			{
				Vector2 offset = value - offsetMin;
				sizeDelta -= offset;
				anchoredPosition += Vector2.Scale(offset, Vector2.one - pivot);
			}
		}

		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
			set
			{
				Vector2 offset = value - offsetMax;
				sizeDelta += offset;
				anchoredPosition += Vector2.Scale(offset, pivot);
			}
		}

		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			Rect local = rect;
			fourCornersArray[0] = TransformPoint(new Vector3(local.xMin, local.yMin, 0f));
			fourCornersArray[1] = TransformPoint(new Vector3(local.xMin, local.yMax, 0f));
			fourCornersArray[2] = TransformPoint(new Vector3(local.xMax, local.yMax, 0f));
			fourCornersArray[3] = TransformPoint(new Vector3(local.xMax, local.yMin, 0f));
		}
	}
}
