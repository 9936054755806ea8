/*
 * Relays trigger enter and exit on this object's collider to the control manager's left-hand input
 * list.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class LeftHandInputCollider : MonoBehaviour
	{
		public ControlManager controlManager;	

		void OnTriggerEnter(Collider collider)
		{
			controlManager.LeftHandTriggerEnter(collider);
		}

		void OnTriggerExit(Collider collider)
		{
			controlManager.LeftHandTriggerLeave(collider);
		}
	}
}
