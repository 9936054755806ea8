/*
 * Sets or clears the "Bookcase" trigger on whichever Animator is assigned to TheAnimator.
 */
using UnityEngine;

public class BookcaseACAnimatorParams : IBookcaseACAnimatorParams
{	
	public BookcaseACAnimatorParams(){}
	
	public Animator TheAnimator
	{
		get; set;
	}
	
	public void ResetBookcase()
	{
		TheAnimator.ResetTrigger("Bookcase");
	}
	
	public void SetBookcase()
	{
		TheAnimator.SetTrigger("Bookcase");
	}
}
