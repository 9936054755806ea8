/*
 * Exposes the "Door" and "DoorTutorial" triggers as Set/Reset pairs, using the same parameter
 * names as DoorAnimatorParams but acting on its own Animator.
 */
using UnityEngine;

public class Door2AnimatorParams : IDoor2AnimatorParams
{	
	public Door2AnimatorParams(){}

	public Animator TheAnimator
	{
	    get; set;
	}

	public void ResetDoor()
	{
		TheAnimator.ResetTrigger("Door");
	}

	public void SetDoor()
	{
		TheAnimator.SetTrigger("Door");
	}

	public void ResetDoorTutorial()
	{
		TheAnimator.ResetTrigger("DoorTutorial");
	}

	public void SetDoorTutorial()
	{
		TheAnimator.SetTrigger("DoorTutorial");
	}
}
