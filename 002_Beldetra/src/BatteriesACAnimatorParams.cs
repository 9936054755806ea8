/*
 * Wraps two Animator triggers, "Cupboard" and "Idle", as Set/Reset pairs; TheAnimator must be
 * assigned before any of them is called.
 */
using UnityEngine;

public class BatteriesACAnimatorParams : IBatteriesACAnimatorParams
{	
	public BatteriesACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
	
	public void ResetCupboard()
	{
		TheAnimator.ResetTrigger("Cupboard");
	}
	
	public void SetCupboard()
	{
		TheAnimator.SetTrigger("Cupboard");
	}
	
	public void ResetIdle()
	{
		TheAnimator.ResetTrigger("Idle");
	}
	
	public void SetIdle()
	{
		TheAnimator.SetTrigger("Idle");
	}
}
