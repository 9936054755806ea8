using Assets.Beldetra.IoC.GDC;
using Beldetra.Demo;
using Beldetra.ItemCollector;
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void insideImperialise()
		{
			level<GDCBootstrap>("InsideImperialise", bootstrap =>
			{
				storyGraph(bootstrap);
				player(bootstrap);
				GameObject aled = item<AledItemId>("Aled", bootstrap, typeof(Animator), typeof(PreserveAnimatorOnDisable));
				add("ItemDestination", aled, typeof(ItemDestinationId));
				item<AutoPilotId>("AutoPilot", bootstrap);
				add("RoverBroken", bootstrap, typeof(RoverBrokenId));
				var intro = add("InitIntroSequence", bootstrap).AddComponent<InitIntroSequence>();
				intro.GameIntroObj = add("GameIntro", bootstrap);
				intro.GameIntroObj.SetActive(false);
			});
		}

		static void cockpitSim()
		{
			level<Assets.Beldetra.IoC.CockpitSim.Context.CockpitSimBootstrap>("CockpitSim", storyGraph);
		}
	}
}
