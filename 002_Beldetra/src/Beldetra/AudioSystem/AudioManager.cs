/*
 * Tracks the current AudioZone. The instance from the most recent Awake is exposed as Instance,
 * and EnterCollider crossfades from the current zone to the zone that owns the entered collider.
 */
using UnityEngine;

namespace Beldetra.AudioSystem{
public class AudioManager : MonoBehaviour {
	
	public AudioZone[] audioZones;
	AudioZone currentZone;
	
	private static AudioManager _instance;
	public float musicVolume = 1.0f;
	public float soundEffectVolume = 1.0f;
	public float audioCrossfadeTime = 0.5f;
	
	public static AudioManager Instance {
		get {
			return _instance;
		}
	}
	void Awake()
	{
		_instance = this;
	}
	
	public void EnterCollider(Collider collider)
	{
		AudioZone zone = GetZone(collider);

		// A collider that belongs to no zone, or one that re-enters the current zone, leaves the
		// music unchanged.
		if(zone == null)return;
		
		if(currentZone!=null)
		{
			if(!zone.Equals(currentZone))
			{
				
				currentZone.FadeOut(audioCrossfadeTime);
				zone.FadeIn(audioCrossfadeTime);
				currentZone = zone;
			}
		}
		else
		{
			zone.FadeIn(audioCrossfadeTime);
			currentZone = zone;
		}
		
	}
	
	AudioZone GetZone(Collider collider)
	{
		// The first zone in array order that contains the collider wins.
		foreach (AudioZone zone in audioZones) {
			if(zone.ContainsCollider(collider))
			{
				return zone;
			}
		}
				
		return null;
	}




}
}
