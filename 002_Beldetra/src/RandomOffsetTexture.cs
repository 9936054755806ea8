using UnityEngine;

public class RandomOffsetTexture : MonoBehaviour
{
	public Renderer TheRenderer;

	// Scrolls the main texture along x over time.
	void Update()
	{
		float offset = Time.time;
		// Only x scrolls, at 0.05 texture widths per second: after 20 s the offset is 1.0 and the
		// texture has wrapped once. Reading material makes a per-renderer copy.
		TheRenderer.material.SetTextureOffset("_MainTex", new Vector2(offset * 0.05f, offset * 0f));
	}
}
