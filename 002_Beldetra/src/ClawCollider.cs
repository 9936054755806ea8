/*
 * Debug helper that logs the names of colliders the claw starts, keeps and stops touching. While
 * touching, it draws each contact normal as a ten-unit white ray.
 */
using UnityEngine;

public class ClawCollider : MonoBehaviour {

	void FixedUpdate()
	{

	}

	void OnCollisionEnter(Collision collisionInfo)
    {
		Debug.Log ("Enter: " + collisionInfo.collider.name);
    }

	void OnCollisionExit(Collision collisionInfo)
	{
		Debug.Log ("Exit: " + collisionInfo.collider.name);
	}

	void OnCollisionStay(Collision collisionInfo)
    {
		Debug.Log (collisionInfo.collider.name);

	    foreach (var contact in collisionInfo.contacts)
	    {
	        Debug.DrawRay(contact.point, contact.normal * 10, Color.white);
	    }
    }
}
