/*
 * Turns a list of light objects on or off in response to the LightSwitch interaction signal.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class Lights : ReactionObj
    {
        public List<GameObject> lights = new List<GameObject>();


		[PostConstruct(2)]
		public void OnConstruct2()
		{
            // Subscribes after construction and unsubscribes in OnDestroy.
            TheInteractionSignals.LightSwitch.AddListener(Interact);
		}

        protected override void OnDestroy()
        {
           base.OnDestroy();

            TheInteractionSignals.LightSwitch.RemoveListener(Interact);
        }

        public void Interact(bool IsOn)
        {
            // IsOn true switches the lights off and false switches them on; with an empty list
            // neither does anything.
            if (IsOn)
            {
                SwitchOff();
            }
            else
            {
                SwitchOn();
            }
        }

		protected void SwitchOff()
		{
            foreach (var light in lights) {
			    light.SetActive(false);
            }
		}

		protected void SwitchOn()
		{
            foreach (var light in lights) {
			    light.SetActive(true);
            }
		}
	}
}
