/*
 * Runner that updates the injected Ps4ConnectedStorage on each OnUpdate through SafeUpdate, which
 * is protected so EditorPS4Runner can reuse it.
 */
using UnityEngine;
using Calratec;
using strange.extensions.injector.api;

namespace Beldetra.Start
{
    internal class PS4Runner : ApiRunner 
	{
        [Inject] public Ps4ConnectedStorage Storage { get; set; }

        [Inject] public GameSignals TheGameSignals { get; set; }
        [Inject] public LordeNor TheLog { get; set; }

        public override void OnUpdate()
        {
            SafeUpdate ();
        }

        protected void SafeUpdate()
        {
            Storage.Update();
        }

        public override void OnGUI()
        {
        }

        void UpdateLog()
        {
        }
    }
}
