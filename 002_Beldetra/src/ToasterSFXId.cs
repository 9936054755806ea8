/*
 * Caches the SFXView on the same object when it wakes, so ToasterInteractionAE can play it.
 */
using UnityEngine;
using Beldetra;

public class ToasterSFXId : Id 
{
	[HideInInspector]
	public SFXView Sfx;
	protected override void OnAwake ()
	{
		Sfx = GetComponent<SFXView> ();
	}
}
