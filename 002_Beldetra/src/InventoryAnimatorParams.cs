/*
 * Holds only an Animator reference and wraps none of its parameters.
 */
using UnityEngine;


public class InventoryAnimatorParams : IInventoryAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	

}
