/*
 * Exposes a read-only camera Location and three read-only dialogue tree owners.
 */
using Calratec.DialogueTrees;

using UnityEngine;

public interface IGroundRock {
	Location CameraLocation { get; }
	DTOwner FirstRockDialogue { get; }
	DTOwner SecondRockDialogue { get; }
	DTOwner ThirdRockDialogue { get; }
}
