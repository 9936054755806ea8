/*
 * Data for one knob setting: its rotation and actions for entering and leaving it.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class KnobPosition : MonoBehaviour {
		public float rotation;
		public ButtonActionAbstract OnEnter;
		public ButtonActionAbstract OnExit;
	}
}
