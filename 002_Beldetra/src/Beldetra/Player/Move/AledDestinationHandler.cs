/*
 * Subclasses ActorDestinationHandler without adding or overriding anything, so it behaves
 * identically.
 */
using UnityEngine;
using Beldetra.Common;

namespace Beldetra.Player.Move
{
    public class AledDestinationHandler : ActorDestinationHandler
    {			
    }
}
