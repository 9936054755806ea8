/*
 * Sets Unity's Application.targetFrameRate, using 30 as the default.
 */
using UnityEngine;

namespace Beldetra.Conductor
{
	class FrameRateSetter
	{
		const int DEFAULT_FRAME_RATE = 30;

		public void Set(int frameRate)
		{
			Application.targetFrameRate = frameRate;
		}

		public void SetToDefault()
		{
			Set(DEFAULT_FRAME_RATE);
		}
	}
}
