/*
 * Sets or clears the "Start" trigger; TheAnimator is null until assigned, so calling either method
 * before that throws.
 */
using UnityEngine;

public class CePovACAnimatorParams : ICePovACAnimatorParams
{	
	public CePovACAnimatorParams(){}
	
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
