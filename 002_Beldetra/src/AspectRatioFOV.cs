/*
 * Sets the camera's field of view once at start from the screen aspect ratio, widening it on
 * narrower screens.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class AspectRatioFOV : MonoBehaviour {

	private const float MinAspectRatio = 1.5f;
	private const float MaxAspectRatio = 16f/9;
	private const float MinFOV = 75;
	private const float MaxFOV = 60;

	private void Start () {
		var currentAspect = (float)Screen.width / (float)Screen.height;
		// Aspect 1.5 gives t = 0 and FOV 75, and 16:9 (about 1.78) gives t = 1 and FOV 60; 4:3
		// clamps to 75.
		var t = Mathf.Clamp01((currentAspect - MinAspectRatio) / (MaxAspectRatio - MinAspectRatio));
		GetComponent<Camera>().fieldOfView = Mathf.Lerp(MinFOV, MaxFOV, t);
	}
	
}
