// Stands in for the engine's UnityEngine.AI.NavMesh and its data (NavMeshPath, NavMeshHit, obstacles and
// off-mesh links): plain. The walkable ground a scene bakes is a set of boxes the host gives (see
// EngineHost.BakeNavMesh); the nearest point of them is where an agent's destination off them is taken.
// With no baked ground every point counts as on it. Every ray counts as clear, and a path runs straight
// from its start to its end.
using System.Collections.Generic;

namespace UnityEngine.AI
{
	public static class NavMesh
	{
		public const int AllAreas = -1;

		internal static readonly List<Bounds> ground = new List<Bounds>();

		/// <summary>
		/// The point of the baked ground nearest to the one given, or that point with none baked.
		/// </summary>
		internal static Vector3 nearest(Vector3 point)
		{
			Vector3 found = point;
			float best = float.PositiveInfinity;
			foreach (Bounds box in ground)
			{
				Vector3 onBox = box.ClosestPoint(point);
				float distance = Vector3.Distance(onBox, point);
				if (distance < best)
				{
					best = distance;
					found = onBox;
				}
			}
			return found;
		}

		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return true;
		}

		public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
		{
			hit = new NavMeshHit { position = targetPosition };
			return false;
		}

		public static bool FindClosestEdge(Vector3 sourcePosition, out NavMeshHit hit, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return false;
		}

		public static NavMeshTriangulation CalculateTriangulation()
		{
			return new NavMeshTriangulation { vertices = new Vector3[0], indices = new int[0] };
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position { get; set; }
	}

	public struct NavMeshTriangulation
	{
		public Vector3[] vertices;
		public int[] indices;
	}

	public sealed class NavMeshPath
	{
		Vector3[] cornersValue = new Vector3[0];

		public NavMeshPathStatus status { get; private set; }

		public Vector3[] corners { get { return (Vector3[])cornersValue.Clone(); } }

		internal void set(Vector3 start, Vector3 end)
		{
			cornersValue = new[] { start, end };
			status = NavMeshPathStatus.PathComplete;
		}

		public int GetCornersNonAlloc(Vector3[] results)
		{
			int count = Mathf.Min(results.Length, cornersValue.Length);
			System.Array.Copy(cornersValue, results, count);
			return count;
		}

		public void ClearCorners()
		{
			cornersValue = new Vector3[0];
		}
	}

	public enum NavMeshPathStatus
	{
		PathComplete = 0,
		PathPartial = 1,
		PathInvalid = 2
	}

	public class NavMeshObstacle : Behaviour
	{
		public float radius { get; set; }
	}

	public sealed class OffMeshLink : Behaviour
	{
		public Transform startTransform { get; set; }
		public Transform endTransform { get; set; }
	}

	public struct OffMeshLinkData
	{
	}
}
