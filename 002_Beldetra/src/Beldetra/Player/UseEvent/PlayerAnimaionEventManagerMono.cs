/*
 * Offers grab and use start and end methods on a view; each has an empty body, so calling them
 * does nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Beldetra.Player.UseEvent
{
	public class PlayerAnimaionEventManagerMono : View
	{
		public PlayerAnimaionEventManagerMono ()
		{
		}

		public void GrabStart ()
		{
		}

		public void GrabEnd ()
		{
		}

		public void UseStart ()
		{
		}

		public void UseEnd ()
		{
		}
	}
}
