/*
 * Plays footstep sounds by casting a ray straight down from this object. It takes the next clip
 * from the first FootstepZone in the returned hits, or from the default zone otherwise, and then
 * plays it.
 */
using UnityEngine;

public class FootstepRaycaster : SFXView
{
	public FootType Foot;
	public LayerMask Layers;
	
	DefaultFootstepAudio Default;
	
	protected override void OnStart()
	{
		base.OnStart();
		
		if(AudioSettings == null)
		{
			AudioSettings = this.gameObject.AddComponent<AudioSourceSettings>();
		}
		
		Default = Beldetra.Common.Finder.FindId<DefaultFootstepAudio>();
	}
	
	public void PlayFootstep()
	{
		// The previous step is stopped first, and nothing plays if no clip was found.
		Stop(0.1f);
		DoRaycast();
		if(Clip != null)
		{
			Play(0.03f);
		}
	}
	
	public void RandomizePitch(float average, float deviation)
	{
		// With average 1 and deviation 0.1, the pitch falls between 0.9 and 1.1.
		SetPitch(Random.Range(average - deviation, average + deviation));
	}
	
	public void RandomizeVolume(float average, float deviation)
	{
		Volume = Random.Range(average - deviation, average + deviation);
	}
	
	void DoRaycast()
	{
		var ray = new Ray(this.transform.position, Vector3.down);
		
		// The ray reaches 3 units down and only hits objects in the Layers mask.
		var hits = Physics.RaycastAll(ray, 3.0f, Layers);
		
		foreach(var hit in hits)
		{
			var footZone = hit.transform.GetComponent<FootstepZone>();
			if(footZone != null)
			{
				this.Clip = footZone.GetNextClip();
				return;
			}
		}
		
		if(this.Default != null){
			this.Clip = Default.GetNextClip();
		} else {
			this.Clip= null;
		}
	}
}

public enum FootstepRaycasterFootType {
	Front,
	Back
}
