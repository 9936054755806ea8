/*
 * Plays a clip chosen by index through the assigned SFXView and schedules a stop after the clip's
 * length; a missing view or an index past the array only logs a warning.
 */
using UnityEngine;
using System.Collections;
using Calratec.Scripts;
namespace Beldetra.AudioSystem{
public class AudioAnimationEvent : BGView {
	public AudioSource[] audioSources;
	public AudioClip[] audioClips;
	public SFXView sfxView;
	private bool[] isPaused;

	public void PlayAudio(int num)
	{
		if (audioClips!=null && sfxView!=null && audioClips.Length>num)
		{
			sfxView.Clip = audioClips[num];
			sfxView.Play();
			// Cancels a pending stop from an earlier play so it cannot cut the new clip short.
			StopAllCoroutines();
			StartCoroutine(Stop(sfxView.Clip.length));
		}
		else
		{
			Debug.LogWarning("Couldnt play audio animation event: "+name+" ("+num+")");
		}
	}

	IEnumerator Stop(float time)
	{
		yield return new WaitForSeconds(time);
		sfxView.Stop();	
	}
}
}
