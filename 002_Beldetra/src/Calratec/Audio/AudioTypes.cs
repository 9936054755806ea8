/*
 * Single-member enum of audio types; MusicFade is its only value.
 */
using UnityEngine;

namespace Calratec.Audio
{
	public enum AudioTypes
	{
		MusicFade
	}
}
