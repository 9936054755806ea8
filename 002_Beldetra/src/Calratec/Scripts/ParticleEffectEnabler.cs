using System.Collections.Generic;
using UnityEngine;

namespace Calratec.Scripts
{
    /// <summary>
    /// Turns a group of particle systems on and off together. Setting Enabled calls Enable or
    /// Disable, which subclasses extend with what goes with the effect.
    /// </summary>
    public class ParticleEffectEnabler : BGView
    {
        public List<ParticleSystem> particeSystems = new List<ParticleSystem>();

        private bool _enabled;

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (value)
                {
                    Enable();
                }
                else
                {
                    Disable();
                }
            }
        }

        public virtual void Enable()
        {
            _enabled = true;
            foreach (var particleSystem in particeSystems)
            {
                particleSystem.Play();
            }
        }

        public virtual void Disable()
        {
            _enabled = false;
            foreach (var particleSystem in particeSystems)
            {
                particleSystem.Stop();
            }
        }
    }
}
