/*
 * Starts every particle system in the list when performed and skips null entries; the list itself
 * must be assigned.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Beldetra.SpecialAction
{
	public class EnableParticleEffects : AbstractAction
	{
		public List<ParticleSystem> particleSystems;
		
		public EnableParticleEffects ()
		{
		}
		
		public override void PerformAction ()
		{
			foreach (ParticleSystem ps in particleSystems) {
				if (ps != null) {
					ps.Play ();
				}
			}
		}
	}
}
