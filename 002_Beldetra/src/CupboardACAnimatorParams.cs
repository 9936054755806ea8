/*
 * Sets and clears four independent triggers on one Animator: "Cupboard", "UnscrewCupboard",
 * "TakeMotor" and "OpenCupboardEmpty". Several can be pending at once, since setting one does not
 * reset the others, so callers must reset any they no longer want.
 */
using UnityEngine;

public class CupboardACAnimatorParams : ICupboardACAnimatorParams
{	
	public CupboardACAnimatorParams(){}
	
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
	
	public void ResetUnscrewCupboard()
	{
		TheAnimator.ResetTrigger("UnscrewCupboard");
	}
	
	public void SetUnscrewCupboard()
	{
		TheAnimator.SetTrigger("UnscrewCupboard");
	}
	
	public void ResetTakeMotor()
	{
		TheAnimator.ResetTrigger("TakeMotor");
	}
	
	public void SetTakeMotor()
	{
		TheAnimator.SetTrigger("TakeMotor");
	}
	
	public void ResetOpenCupboardEmpty()
	{
		TheAnimator.ResetTrigger("OpenCupboardEmpty");
	}
	
	public void SetOpenCupboardEmpty()
	{
		TheAnimator.SetTrigger("OpenCupboardEmpty");
	}
}
