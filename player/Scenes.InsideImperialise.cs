using Assets.Beldetra.IoC.GDC;
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void insideImperialise()
		{
			level<GDCBootstrap>("InsideImperialise");
		}

		static void cockpitSim()
		{
			level<Assets.Beldetra.IoC.CockpitSim.Context.CockpitSimBootstrap>("CockpitSim");
		}
	}
}
