/*
 * Spins the object about its local left axis at Speed × 10 degrees per second.
 */
using UnityEngine;

public class FanSpin : MonoBehaviour
{
	[Range(0, 100)]
	public float Speed;

	private void Update()
	{
		transform.Rotate(Vector3.left * Time.deltaTime * Speed * 10);
	}
}
