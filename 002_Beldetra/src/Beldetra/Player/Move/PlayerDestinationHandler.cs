/*
 * Player-specific destination handler that takes all its behaviour from ActorDestinationHandler.
 */
using UnityEngine;

namespace Beldetra.Player.Move
{
    public class PlayerDestinationHandler : ActorDestinationHandler, IPlayerDestinationHandler
    {
    }

}
