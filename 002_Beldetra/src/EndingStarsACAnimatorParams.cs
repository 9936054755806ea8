/*
 * Sets and clears three triggers on one Animator, "go", "start" and "intro", all lowercase; the
 * names are case-sensitive, so they must match the controller exactly.
 */
using UnityEngine;

public class EndingStarsACAnimatorParams : IEndingStarsACAnimatorParams
{	
	public EndingStarsACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
	
	public void ResetGo()
	{
		TheAnimator.ResetTrigger("go");
	}
	
	public void SetGo()
	{
		TheAnimator.SetTrigger("go");
	}
	
	public void ResetStart()
	{
		TheAnimator.ResetTrigger("start");
	}
	
	public void SetStart()
	{
		TheAnimator.SetTrigger("start");
	}
	
	public void ResetIntro()
	{
		TheAnimator.ResetTrigger("intro");
	}
	
	public void SetIntro()
	{
		TheAnimator.SetTrigger("intro");
	}
}
