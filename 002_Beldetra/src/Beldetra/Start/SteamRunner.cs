/*
 * Runner that calls SteamManager.RunCallbacks on each OnUpdate and draws one IMGUI button in
 * OnGUI.
 */
using Calratec;
using strange.extensions.injector.api;
using UnityEngine;

namespace Beldetra.Start
{
    class SteamRunner : ApiRunner 
	{	
		public override void OnUpdate()
		{
			SteamManager.RunCallbacks ();
		}

        public override void OnGUI()
        {
			GUILayout.Button ("RESET STATS AND ACHIEVEMENTS");
		}
    }
}
