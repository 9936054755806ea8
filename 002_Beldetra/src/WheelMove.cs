/*
 * Spins this transform about its local x axis at the collider's rpm: 60 rpm turns it 360 degrees
 * per second.
 */
using UnityEngine;

public class WheelMove : MonoBehaviour
{
	public WheelCollider wc;

	private void FixedUpdate()
	{
		transform.Rotate((wc.rpm/60)*360*Time.deltaTime, 0, 0);
	}
}
