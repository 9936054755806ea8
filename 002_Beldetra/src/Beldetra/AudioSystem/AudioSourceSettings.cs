using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// How an SFXView sets up the AudioSource it plays through. Volume and Pitch scale what the view
/// asks for.
/// </summary>
public class AudioSourceSettings : MonoBehaviour
{
	[Range(0f, 1f)]
	public float Volume = 1f;
	public float Pitch = 1f;
	public bool Loop;
	[Range(0f, 1f)]
	public float SpatialBlend;
	public AudioMixerGroup Output;
}
