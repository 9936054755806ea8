/*
 * Empty component; attaching it only marks a GameObject with this type.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
	public class MovementPlaneCollider : MonoBehaviour
	{
	}
}
