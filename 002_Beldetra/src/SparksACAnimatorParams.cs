/*
 * Holds only an Animator reference and exposes none of its parameters.
 */
using UnityEngine;


public class SparksACAnimatorParams : ISparksACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	

}
