using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	/// <summary>
	/// Forwards this trigger's enter and exit events to the manager as right-hand events.
	/// </summary>
	public class RightHandInputCollider : MonoBehaviour
	{
		public ControlManager controlManager;	

		void OnTriggerEnter(Collider collider)
		{
			controlManager.RightHandTriggerEnter(collider);
		}

		void OnTriggerExit(Collider collider)
		{
			controlManager.RightHandTriggerLeave(collider);
		}
	}
}
