/*
 * Declares Door and DoorTutorial pairs, member for member matching the door interface.
 */
using UnityEngine;


public interface IDoor2AnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetDoor();
	void SetDoor();
	void ResetDoorTutorial();
	void SetDoorTutorial();
}
