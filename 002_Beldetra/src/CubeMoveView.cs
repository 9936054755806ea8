/*
 * Moves its object across the X-Z plane from two-axis input scaled by frame time and speed, and
 * gives its material a random colour.
 */
using UnityEngine;

public class CubeMoveView : strange.extensions.mediation.impl.View {
	public float speed;

	public void Move (float x, float y) {
		var movement = new Vector2(x, y) * Time.deltaTime * speed;
		transform.position = new Vector3(transform.position.x + movement.x, transform.position.y, transform.position.z + movement.y);
	}

	public void Recolor () {
		GetComponent<Renderer>().material.color = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f));
	}
}
