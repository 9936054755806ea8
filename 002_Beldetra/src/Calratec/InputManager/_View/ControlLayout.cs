/*
 * View that starts a load of the player's control layout one frame after it starts, by dispatching
 * a parameterless signal for other code to handle.
 */
using System.Collections;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace Calratec.InputManager._View
{
    public class ControlLayout : View
    {
        public ControlLayoutPersistance MappingSaveFile;
        internal Signal loadLayout = new Signal();

        public ControlLayout()
        {
        }

        /// <summary>
        /// Fixed key name; every instance returns the same string.
        /// </summary>
        public string PlayerPref => "PlayerInputConfig";


        protected override void OnAwake()
        {
        }

        protected override void OnStart()
        {
            StartCoroutine(RunInitialize());
        }
        IEnumerator RunInitialize()
        {
            // Waiting one frame lets other Start methods finish before the load signal goes out.
            yield return null;
            Initialize();
        }

        private void Initialize()
        {
            loadLayout.Dispatch();
        }
    }
}
