/*
 * Wraps a Unity Ray, exposing its origin and direction and looking up points by distance.
 */
using UnityEngine;

namespace UnityWrappers
{
	public interface IUnityRay
	{
		Ray TheRay { get; set; }
		Vector3 origin { get; set; }
		Vector3 direction { get; set; }
		Vector3 GetPoint(float distance);
		string ToString(string format);
	}
}
