/*
 * When a Player-tagged collider hits the ball, it pushes the ball away from the first contact
 * point with 1.2 times the collision impulse.
 */
using UnityEngine;

public class Football : MonoBehaviour
{
	private Rigidbody _rigidbody;

	private void Start()
	{
		_rigidbody = GetComponent<Rigidbody>();
	}

	public void OnCollisionEnter(Collision col)
	{
		if (col.collider.tag == "Player")
		{
			var dir = transform.position - col.contacts[0].point;

			_rigidbody.AddForceAtPosition(dir.normalized * col.impulse.magnitude * 1.2f, col.contacts[0].point, ForceMode.Impulse);
		}
	}
}
