using System.Collections.Generic;
using UnityEngine;

namespace Calratec.Audio
{
	/// <summary>
	/// A music request: the clips play one after another, from the first again when Loop is set,
	/// and the music playing before fades out over CrossfadeTime seconds while these fade in.
	/// </summary>
	public class AudioPlaylistType
	{
		public List<AudioClip> Clips = new List<AudioClip>();
		public bool Loop;
		public float CrossfadeTime = 0.5f;
	}
}
