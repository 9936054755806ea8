/*
 * Sets or clears the "Antoine" trigger on the Animator held in TheAnimator, which must be assigned
 * first.
 */
using UnityEngine;

public class CutsceneCamACAnimatorParams : ICutsceneCamACAnimatorParams
{	
	public CutsceneCamACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
	
	public void ResetAntoine()
	{
		TheAnimator.ResetTrigger("Antoine");
	}
	
	public void SetAntoine()
	{
		TheAnimator.SetTrigger("Antoine");
	}
}
