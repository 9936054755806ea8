using UnityEngine;

/// <summary>
/// Moves this object onto the camera that is currently rendering, so audio is heard from the active
/// rover or scene view.
/// </summary>
public class AudioListenerPosition : MonoBehaviour
{
	void Update ()
	{
		// Camera.current is null outside rendering callbacks, so the main camera is used on those
		// frames; if neither exists the last pose is kept.
		Camera cam = Camera.current != null ? Camera.current : Camera.main;
		if (cam != null) {
			transform.position = cam.transform.position;
			transform.rotation = cam.transform.rotation;
		}
	}
}
