/*
 * Freezes every listed particle system by setting its playback speed to 0, and restores it by
 * setting 1. The hooks are virtual so subclasses can extend them.
 */
using UnityEngine;

namespace Beldetra.Common
{
	public class ParticleEffectPauser : MonoBehaviour
	{
		public ParticleSystem[] systems;
		
		protected virtual void OnPause()
		{
			foreach (ParticleSystem s in systems)
			{
				s.playbackSpeed = 0f;
			}
		}

		protected virtual void OnResume()
		{
			foreach (ParticleSystem s in systems)
			{
				// Resuming always sets 1, so any custom speed set before the pause is not
				// restored.
				s.playbackSpeed =  1f;
			}
		}
	}
}
