/*
 * A two-position cockpit switch: each press flips on, runs its interaction action, then turns the
 * handle about X to 0 degrees for on or 40 for off and plays SwitchDown or SwitchUp audio. Like
 * Button, a switch with no assigned action takes one from IInteractionActions on first use and
 * keeps it.
 */
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class Switch : InteractableView
    {
		public PlaySwitchAudio switchAudio;
        public Transform _switch;
        private float onPos = 0;
        private float offPos = 40;

        public InteractAction action;

		public bool on = true;

		[Inject]
		public IInteractionActions InteractionActions { get; set; }

        protected override void OnStart()
        {
            base.OnStart();

            // Matches the handle to the starting on value without playing audio or running the
            // action.
            if (on)
            {
                _switch.rotation = Quaternion.Euler(new Vector3(onPos, 0, 0));
            }
            else
            {
                _switch.rotation = Quaternion.Euler(new Vector3(offPos, 0, 0));
            }
        }

        public override CockpitObjType Type
        {
            get { return CockpitObjType.Switch; }
        }

        public override bool On
        {
            get { return on; }
        }

        public override void InteractDown()
        {
            base.InteractDown();
            on = !on;
			OnSwitch();
		}

		private void OnSwitch()
		{
			if (action == null) {
                action = InteractionActions.GetNext();
			}

			// The action runs before the handle moves, in both directions.
			action.Interact();

            if (on)
            {
                SwitchOn();
            }
            else
            {
                SwitchOff();
            }
        }

        protected virtual void SwitchOn()
        {
			_switch.rotation = Quaternion.Euler(new Vector3(onPos, 0, 0));
			switchAudio.SwitchDown();
        }

        protected virtual void SwitchOff()
        {
			_switch.rotation = Quaternion.Euler(new Vector3(offPos, 0, 0));
			switchAudio.SwitchUp();
        }
    }
}
