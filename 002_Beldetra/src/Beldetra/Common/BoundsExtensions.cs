/*
 * Gives nine sample points of an axis-aligned box: its centre, then its eight corners.
 */
using UnityEngine;

namespace Beldetra.Common
{
	public static class BoundsExtensions
	{
		/// <summary>
		/// The centre, then the eight corners.
		/// </summary>
		public static Vector3[] GetBoundPoints(this Bounds bounds)
		{
			Vector3 c = bounds.center;
			Vector3 e = bounds.extents;
			// Corners vary z fastest, then y, then x; with centre zero and extents one, index 1 is
			// (-1,-1,-1) and index 8 is (1,1,1).
			return new[]
			{
				c,
				c + new Vector3(-e.x, -e.y, -e.z),
				c + new Vector3(-e.x, -e.y, e.z),
				c + new Vector3(-e.x, e.y, -e.z),
				c + new Vector3(-e.x, e.y, e.z),
				c + new Vector3(e.x, -e.y, -e.z),
				c + new Vector3(e.x, -e.y, e.z),
				c + new Vector3(e.x, e.y, -e.z),
				c + new Vector3(e.x, e.y, e.z)
			};
		}
	}
}
