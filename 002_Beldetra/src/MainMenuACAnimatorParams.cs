/*
 * Reads and writes the MenuUp bool of an assigned Animator, which must be set through TheAnimator
 * before first use.
 */
using UnityEngine;


public class MainMenuACAnimatorParams : IMainMenuACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// MenuUp  	( Bool )
	// Setter
	public bool MenuUp
	{
		get
		{
			return TheAnimator.GetBool ("MenuUp");
		}
		set
		{
			TheAnimator.SetBool ("MenuUp", value);
		}

	}
	

}
