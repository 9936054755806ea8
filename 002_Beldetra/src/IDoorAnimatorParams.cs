using UnityEngine;


/// <summary>
/// Declares an Animator reference with Door and DoorTutorial Reset/Set pairs.
/// </summary>
public interface IDoorAnimatorParams
{
	Animator TheAnimator { get; set; }
	void ResetDoor();
	void SetDoor();
	void ResetDoorTutorial();
	void SetDoorTutorial();
}
