/*
 * Measures once, in Start, how far the attached renderer's bounds reach from TransformAsCenter in
 * TheCamera's screen pixels. WheelPositioner reads these distances as clamping margins.
 */
using UnityEngine;

namespace Beldetra.InteractionWheel
{
	public class IWPositionerSizerId : Id
	{
		[HideInInspector]
		public Vector2 BottomRight;
		public UnityEngine.Camera TheCamera;
		[HideInInspector]
		public Vector2 TopLeft;
		public Transform TransformAsCenter;

		public void Start()
		{
			Renderer theRenderer = GetComponent<Renderer>();
			Vector3 topLeft = theRenderer.bounds.min;
			Vector3 bottomRight = theRenderer.bounds.max;
			Vector3 position = TransformAsCenter.position;
			topLeft = TheCamera.WorldToScreenPoint(topLeft);
			bottomRight = TheCamera.WorldToScreenPoint(bottomRight);
			position = TheCamera.WorldToScreenPoint(position);
			// Example: a center at x 400 and a bounds min at x 350 give TopLeft.x 50.
			TopLeft = new Vector2(position.x - topLeft.x, position.y - topLeft.y);
			BottomRight = new Vector2(bottomRight.x - position.x, bottomRight.y - position.y);
		}
	}
}
