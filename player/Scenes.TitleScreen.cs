using Assets.Beldetra.IoC.Context;
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void titleScreen()
		{
			level<TitleScreenBootstrap>("TitleScreen");
		}
	}
}
