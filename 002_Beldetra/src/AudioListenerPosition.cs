using UnityEngine;

/// <summary>
/// Moves this object onto the camera that is currently rendering, so audio is heard from the active
/// rover or scene view.
/// </summary>
public class AudioListenerPosition : MonoBehaviour
{
	void Update ()
	{
		// Camera.current is null outside rendering callbacks, so the last pose is kept on those
		// frames.
		if (Camera.current != null) {
			transform.position = Camera.current.transform.position;
			transform.rotation = Camera.current.transform.rotation;
		}
	}
}
