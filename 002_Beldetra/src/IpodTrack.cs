/*
 * Serializable record for one player track: display text, a cover sprite and the audio clip to
 * play.
 */
using UnityEngine;

[System.Serializable]
public class IpodTrack {
	public string TrackName ;
	public string BandName ;
	public string AlbumTitle ;
	
	public Sprite Cover;
	public AudioClip Clip;
}
