/*
 * Fades a zone's ambient AudioSources in and out by moving one shared volume from a start value to
 * an end value over a set time in Update. FadeIn or FadeOut starts a fade by setting percComplete
 * below 1, and when a fade down to zero finishes, the sources stop.
 */
using UnityEngine;
	namespace Beldetra.AudioSystem
	{
		public class AudioZone : MonoBehaviour
		{
			public Collider[] colliders;
			public AudioSource[] ambientSounds;
			float volume = 0.0f;
			float startFadeVolume = 0.0f;
			float endFadeVolume = 0.0f;
			/// <summary>
			/// At 1 no fade is running, and Update only changes volumes while this is below 1.
			/// </summary>
			float percComplete = 1.0f;
			float totalFadeTime = 1.0f;
			float fadeTime = 1.0f;
			public void FadeIn(float time)
			{		
				foreach(AudioSource source in ambientSounds){
					source.volume = 0.0f;
					source.Play();	
				}
				startFadeVolume = 0.0f;
				endFadeVolume = AudioManager.Instance.soundEffectVolume;				
				fadeTime = 0.0f;
				totalFadeTime = time;
				percComplete = 0.0f;	
			}
			
			public void FadeOut(float time)
			{
				// Starting from the current volume lets a fade-out interrupt a fade-in partway
				// without a jump in loudness.
				startFadeVolume = volume;
				endFadeVolume = 0;			
				fadeTime = 0.0f;
				totalFadeTime = time;
				percComplete = 0.0f;			
			}	
			
			public void SoundEffectVolumeChanged()
			{
				// A nonzero target means a fade-in is running or finished, so it follows the new
				// setting; a fade-out keeps ending at zero.
				if(endFadeVolume != 0)
					endFadeVolume = AudioManager.Instance.soundEffectVolume;
		
				foreach(AudioSource source in ambientSounds)
					source.volume = startFadeVolume + (endFadeVolume - startFadeVolume)*percComplete;
			}
			
			public bool ContainsCollider(Collider triggerCollider)
			{
				foreach(Collider collider in colliders)
				{
					if(collider.GetHashCode() == triggerCollider.GetHashCode())
					{
						return true;
					}
				}
				return false;
			}
			
			// Update is called once per frame  
		    void Update()
		    {
				if(percComplete < 1.0f)
				{
	       			fadeTime += Time.deltaTime;
					// With totalFadeTime 2 and 0.5 seconds elapsed this gives 0.25, so the volume
					// is a quarter of the way from start to end; the clamp holds overshoot at 1.
					percComplete = fadeTime/totalFadeTime;
					percComplete = Mathf.Clamp(percComplete,0.0f,1.0f);
					
					volume = startFadeVolume + (endFadeVolume - startFadeVolume)*percComplete;
		        	foreach(AudioSource source in ambientSounds)
						source.volume = volume;
					
					// Sources are stopped only when a fade that ends at zero completes.
					if(percComplete == 1.0f && endFadeVolume == 0)
						foreach(AudioSource source in ambientSounds)
							source.Stop();
				}
		    }
			
			protected virtual void OnPause()
			{				
				foreach(AudioSource source in ambientSounds)
					source.Pause();
			}
			
			protected virtual void OnResume()
			{	
				// Only a zone that was audible restarts, so a faded-out zone stays silent.
				if(volume > 0)
					foreach(AudioSource source in ambientSounds)
						source.Play();
			}
		}
	}
