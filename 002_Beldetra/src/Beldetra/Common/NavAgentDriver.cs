using UnityEngine;
using UnityEngine.AI;

namespace Beldetra.Common
{
	/// <summary>
	/// Helpers around a NavMeshAgent plus NavMesh sampling queries.
	/// </summary>
	public class NavAgentDriver
	{
		public NavMeshAgent NavAgent;

		public NavAgentDriver(NavMeshAgent navAgent)
		{
			NavAgent = navAgent;
		}

		/// <summary>
		/// Turning the agent off and on again makes it reattach to the NavMesh at its current
		/// position.
		/// </summary>
		public void ReenableNavMeshAgent()
		{
			NavAgent.enabled = false;
			NavAgent.enabled = true;
		}

		public void ResetPathAndUpdatePosition()
		{
			ReenableNavMeshAgent ();
			NavAgent.ResetPath ();
			NavAgent.updatePosition = true;
		}

		/// <summary>
		/// ResetPath on a disabled agent is skipped here.
		/// </summary>
		public void ResetPath()
		{
			if (NavAgent.enabled)
			{
				NavAgent.ResetPath();
			}
		}

		public Vector3 FindClosestPointOnMesh(Vector3 target)
		{
			NavMeshHit navMeshHit;
			var worldPosition = target;
			// Searches within 10 units. When no point is found, the input position is returned
			// unchanged.
			var foundPoint = NavMesh.SamplePosition(worldPosition, out navMeshHit, 10f, NavMesh.AllAreas);
			if (foundPoint)
			{
				return navMeshHit.position;
			}
			return target;
		}

		public bool IsPointOnMesh(Vector3 target)
		{
			NavMeshHit navMeshHit;

			// Check if it's exactly on the mesh
			var isOnMesh = NavMesh.SamplePosition(target, out navMeshHit, .02f, NavMesh.AllAreas);

			if (!isOnMesh)
			{
				// If it's not on the mesh do another check with larger distance this time
				var isOnMeshWithinTolerantDistance = NavMesh.SamplePosition(target, out navMeshHit, .2f, NavMesh.AllAreas);

				if (isOnMeshWithinTolerantDistance)
				{
					// If it's on the mesh with a larger distance do a distance check, if the distance is over
					// the 'tolerable threshold', then return that it is not on the mesh.

					// First flatten out the difference as we only care about X and Z
					var diffPosition = navMeshHit.position - target;

					var flattenedDifferencePosition = new Vector3(diffPosition.x, 0, diffPosition.z);

					// Check distance
					return flattenedDifferencePosition.magnitude < .02f;
				}
			}

			return isOnMesh;
		}

		public Vector3 FindClosestEdge(Vector3 target)
		{
			NavMeshHit hit;

			var foundPoint = NavMesh.FindClosestEdge(target, out hit, NavMesh.AllAreas);
			if (foundPoint)
			{
				return hit.position;
			}
			return target;
		}
	}
}
