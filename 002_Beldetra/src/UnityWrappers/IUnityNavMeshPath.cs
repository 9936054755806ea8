/*
 * Wraps a navigation path, exposing the raw NavMeshPath, its corners and status.
 */
using UnityEngine;
using UnityEngine.AI;

namespace UnityWrappers
{
	public interface IUnityNavMeshPath
	{
		NavMeshPath TheNavMeshPath { get; set; }
		Vector3[] corners { get; }
		NavMeshPathStatus status { get; }
		int GetCornersNonAlloc (Vector3[] results);
		void ClearCorners ();
	}
}
