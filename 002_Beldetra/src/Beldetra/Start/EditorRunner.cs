/*
 * Runner with empty OnUpdate and OnGUI, used where no platform work is run each frame.
 */
using UnityEngine;
using Calratec;
using strange.extensions.injector.api;

namespace Beldetra.Start
{
    internal class EditorRunner : ApiRunner 
	{	
		public override void OnUpdate()
		{

		}

        public override void OnGUI()
        {
		}
    }
}
