using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void outsideImperialise()
		{
			level<OutsideImperialiseBootstrap>("OutsideImperialise");
		}

		static void roverMiniGame()
		{
			level<RoverMiniGameBootstrap>("Rover-Mini-Game");
		}

		static void ending()
		{
			level<EndingSceneBootstrap>("Ending");
		}
	}
}
