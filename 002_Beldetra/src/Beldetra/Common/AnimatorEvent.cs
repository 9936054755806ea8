/*
 * Pairs a callback with the state time at which AnimationEventHandler fires it; the action
 * defaults to an empty delegate.
 */
using System;

namespace Beldetra.Common
{
	public class AnimatorEvent
	{
		public Action TheAction = () => { };

		public float Time;
	}
}
