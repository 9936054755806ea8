/*
 * Signal that carries the collider of a camera zone being left.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Common
{
	public class ExitCameraZone: strange.extensions.signal.impl.Signal<Collider>
	{
	}
}
