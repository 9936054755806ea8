/*
 * Sets or clears the ShipDoor1 and ShipDoor2 triggers on an assigned Animator. The two are
 * separate, and each stays pending until a transition consumes it or its Reset method clears it.
 */
using UnityEngine;


public class ShipDoorACAnimatorParams : IShipDoorACAnimatorParams
{
	
	private Animator animator;
	
	public Animator TheAnimator
	{
		get {return  animator;}
		set {animator = value;}
	}		
	
		
	// ShipDoor1  	( Trigger )
	// Setter
	public void ResetShipDoor1()
	{
		TheAnimator.ResetTrigger("ShipDoor1");
	}
	
	public void SetShipDoor1()
	{
		TheAnimator.SetTrigger("ShipDoor1");
	}
		
		
	// ShipDoor2  	( Trigger )
	// Setter
	public void ResetShipDoor2()
	{
		TheAnimator.ResetTrigger("ShipDoor2");
	}
	
	public void SetShipDoor2()
	{
		TheAnimator.SetTrigger("ShipDoor2");
	}
		
}
