/*
 * Scrolls a renderer's texture offset each frame at uvAnimationRate units per second. It scrolls
 * the normal map when AnimateNormal is set and the main texture otherwise, and it stops while the
 * inherited paused flag is true.
 */
using UnityEngine;
using Calratec.Scripts;

public class ParalexBackground : PauseableView {
	public int materialIndex = 0;
	public Vector2 uvAnimationRate = new Vector2 (1.0f, 0.0f);
	public bool AnimateNormal;
	Vector2 uvOffset = Vector2.zero;
	
	void LateUpdate () {
		if (paused) {
			return;
		}
		uvOffset += (uvAnimationRate * Time.deltaTime);
		// Wrapping keeps each component between -1 and 1; for example 0.95 + 0.1 becomes 0.05. A
		// negative rate yields negative offsets, because % keeps the sign.
		uvOffset.x = uvOffset.x % 1.0f;
		uvOffset.y = uvOffset.y % 1.0f;

		// The offset keeps advancing while the renderer is disabled; it is only not applied.
		if(GetComponent<Renderer>().enabled)
		{
			if (AnimateNormal)
			{
				GetComponent<Renderer>().material.SetTextureOffset ("_BumpMap", uvOffset);
			}
			else 
			{
				GetComponent<Renderer>().material.mainTextureOffset = uvOffset;
			}
		}
	}
}
