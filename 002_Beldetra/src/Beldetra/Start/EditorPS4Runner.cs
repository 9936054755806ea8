/*
 * PS4 runner variant whose OnUpdate still updates the connected storage through SafeUpdate, but
 * whose OnGUI draws nothing.
 */
using UnityEngine;
using Calratec;
using strange.extensions.injector.api;

namespace Beldetra.Start
{
    internal class EditorPS4Runner : PS4Runner 
	{	
		public override void OnUpdate()
		{
            SafeUpdate ();
		}

        public override void OnGUI()
        {
        }
    }
}
