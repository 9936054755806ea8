/*
 * Wraps the "Window" and "Crash" triggers of an Animator; each Reset clears only its own trigger
 * and leaves the other pending.
 */
using UnityEngine;

public class CowAnimatorParams : ICowAnimatorParams
{
	public CowAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
	
	public void ResetWindow()
	{
		TheAnimator.ResetTrigger("Window");
	}
	
	public void SetWindow()
	{
		TheAnimator.SetTrigger("Window");
	}
	
	public void ResetCrash()
	{
		TheAnimator.ResetTrigger("Crash");
	}
	
	public void SetCrash()
	{
		TheAnimator.SetTrigger("Crash");
	}
}
