/*
 * Records a transform as a destination, together with a snapshot of its position and rotation. Two
 * destinations count as the same when they share the owner transform.
 */
using UnityEngine;

namespace Beldetra.InteractionWheel
{
	public class WheelDesitination
	{
		public Transform owner;
		public Vector3 position;
		public Quaternion rotation;

		public WheelDesitination()
		{
		}

		public WheelDesitination(Transform transform)
		{
			if (transform != null)
			{
				position = transform.position;
				rotation = transform.rotation;
				owner = transform;
			}
		}

		public bool SameOwner(WheelDesitination toCompare)
		{
			return toCompare.owner == owner;
		}
	}
}
