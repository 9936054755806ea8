/*
 * Sets and clears the "Door" and "DoorTutorial" triggers; both may be pending at once, as neither
 * method resets the other trigger.
 */
using UnityEngine;

public class DoorAnimatorParams : IDoorAnimatorParams
{	
	public DoorAnimatorParams(){}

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
