/*
 * Sets or clears a "Start" trigger on the assigned Animator; clearing it cancels it if no
 * transition has consumed it yet.
 */
using UnityEngine;

public class CameraMovementACAnimatorParams : ICameraMovementACAnimatorParams
{	
	public CameraMovementACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
	
	public void ResetStart()
	{
		TheAnimator.ResetTrigger("Start");
	}
	
	public void SetStart()
	{
		TheAnimator.SetTrigger("Start");
	}
}
