/*
 * Plays its sound whenever an object carrying a Football component enters its trigger.
 */
using UnityEngine;

public class FootballNet : MonoBehaviour
{
	public SFXView SFX;

	public void OnTriggerEnter(Collider col)
	{
		var football = col.gameObject.GetComponent<Football>();
		if (football != null)
		{
			SFX.Play();
		}
	}
}
