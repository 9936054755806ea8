/*
 * Signal that carries the collider of a camera zone being entered.
 */
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Common
{
	public class EnterCameraZone: strange.extensions.signal.impl.Signal<Collider>
	{
	}
}
