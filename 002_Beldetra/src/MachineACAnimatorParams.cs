/*
 * Holds only an Animator reference and defines no parameter members.
 */
using UnityEngine;


public class MachineACAnimatorParams : IMachineACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	

}
