/*
 * Deactivates its own GameObject on Start, so it is hidden once the scene begins.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileDisplay : MonoBehaviour
{
	private void Start()
	{
		gameObject.SetActive(false);
	}
}
