/*
 * Adds a backward-move test to the actor transform. ShouldPlayerMoveBackward is true when the
 * destination is within MAX_MOVE_BACKWARD_DISTANCE, at an acute angle to the player and behind the
 * player. It remembers the last destination it was asked about, so ToStr can re-run the three
 * checks and report each on its own line. ToStr returns an empty string if no destination has been
 * asked about yet.
 */
using UnityEngine;
using Beldetra.Common;
using Calratec.Extensions;

namespace Beldetra.Player.Move
{
public class PlayerTransformObject : ActorTransformObject
{
	private Transform _shouldPlayerMoveBackwardDestination;

	public PlayerTransformObject (Transform theTransform) : base (theTransform)
	{
	}

	public bool IsWithinMoveBackDistance (Transform destination)
	{
		return isWithinLimit (destination, MAX_MOVE_BACKWARD_DISTANCE);
	}

	public bool ShouldPlayerMoveBackward (Transform destination)
	{
		_shouldPlayerMoveBackwardDestination = destination;
		return IsWithinMoveBackDistance (destination) && destination.IsAcuteTo (TheTransform) && destination.IsBehind (TheTransform);
	}

	public string ToStr ()
	{
		string returnStr = string.Empty;
		if (_shouldPlayerMoveBackwardDestination != null) {
			returnStr += StringExtensions.format ("Is Within Move Back Distance?: {0}\n", IsWithinMoveBackDistance (_shouldPlayerMoveBackwardDestination).colorBool ());
			returnStr += StringExtensions.format ("Is Acute To?: {0}\n", _shouldPlayerMoveBackwardDestination.IsAcuteTo (TheTransform).colorBool ());
			returnStr += StringExtensions.format ("Destination Is Behind?: {0}\n", _shouldPlayerMoveBackwardDestination.IsBehind (TheTransform).colorBool ());
		}
		return returnStr;
	}
}
}
