/*
 * Offers four public no-argument methods named after the player's mug and slider steps; each body
 * is empty, so a call changes nothing.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace Beldetra.Player.UseEvent
{
	public class GerteaPlayerAnimationEventMono : View
	{
		public GerteaPlayerAnimationEventMono ()
		{
		}

		public void PlayerProduceMug ()
		{
		}

		public void PlayerPutsMugOnSlider ()
		{

		}

		public void PlayerTakesNewObjectFromSlider ()
		{

		}

		public void PlayerAddsObjectToInventory ()
		{

		}
	}
}
