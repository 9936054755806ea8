/*
 * Nav agent driver over the agent that IPlayerMoveMono.GetNavMeshAgent returns. SetNavMeshOffLink
 * stops that agent from writing the transform position.
 */
using UnityEngine.AI;
using Beldetra.Common;

namespace Beldetra.Player.Move
{
	public class PlayerMoveNavAgentDriver : NavAgentDriver
	{
		public PlayerMoveNavAgentDriver(IPlayerMoveMono playerMoveMono) : base(playerMoveMono.GetNavMeshAgent())
		{
		}

        public void SetNavMeshOffLink(bool activeOffMesh)
        {
            if (NavAgent.isOnOffMeshLink)
            {
            }

            NavAgent.updatePosition = false;
        }

	}
}
