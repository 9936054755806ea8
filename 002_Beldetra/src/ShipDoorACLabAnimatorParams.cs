/*
 * Exposes the same ShipDoor1 and ShipDoor2 trigger pairs as ShipDoorACAnimatorParams, through its
 * own interface, for whichever Animator is assigned to TheAnimator. Each trigger stays pending
 * until it is consumed or reset.
 */
using UnityEngine;


public class ShipDoorACLabAnimatorParams : IShipDoorACLabAnimatorParams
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
