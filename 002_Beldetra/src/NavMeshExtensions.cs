/*
 * Returns a path to the position; when the agent is disabled or off the NavMesh, the path comes
 * back empty and uncalculated.
 */
using UnityEngine;
using UnityEngine.AI;

public static class NavMeshExtensions
{
    public static NavMeshPath GetPath(this NavMeshAgent navAgent, Vector3 position)
    {
        NavMeshPath path = new NavMeshPath();
        if (navAgent.enabled)
        {
            if(navAgent.isOnNavMesh)
                navAgent.CalculatePath(position, path);
        }
        return path;
    }
}
