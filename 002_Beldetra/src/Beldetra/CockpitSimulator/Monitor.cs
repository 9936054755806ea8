/*
 * Drives the cockpit monitor's sprite animations. It plays the oxygen meter animation on request,
 * and shows each of two warnings once, the first frame the warning level equals Danger or Critial.
 */
using UnityEngine;
using Beldetra.CockpitSimulator;

namespace Beldetra.CockpitSimulator
{
	public class Monitor : CockpitSimulatorMono {
		public PackedSprite oxygenMeter;
		public string oxygenMeterAnimationName;
		public PackedSprite Text;
		public PackedSprite Image;
		bool showWarning1 = true;
		bool showWarning2 = true;

		protected override void OnStart() {
			base.OnStart ();
			// Without a simulator manager, the component removes itself.
			if (CockpitSimulatorManager == null) {
				Destroy (this);
			}
		}

		void Update() {
			// The flags ensure each warning animation starts only once.
			if (CockpitSimulatorManager.WarningLevel == WarningLevel.Danger && showWarning1) {
				showWarning1 = false;
				ShowWarning1 ();
			}
			if (CockpitSimulatorManager.WarningLevel == WarningLevel.Critial && showWarning2) {
				showWarning2 = false;
				ShowWarning2 ();
			}
		}

		public void EjectOxygen ()
		{
			oxygenMeter.DoAnim (0);
		}

		public void ShowWarning1() {
			Text.DoAnim (1);
		}

		public void ShowWarning2() {
			Image.DoAnim (1);
		}
	}
}
