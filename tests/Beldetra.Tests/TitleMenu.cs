using Assets.Beldetra.IoC.Context;
using UnityEngine;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The title screen as the player reaches it, and where its menus are on the screen: the
	/// title menu down the middle, the options and the save slots down the right.
	/// </summary>
	public static class TitleMenu
	{
		public const float Middle = 960f, NewGame = 640f, Continue = 540f, Load = 440f, Options = 340f;
		public const float Right = 1500f, Graphics = 640f, Audio = 540f, Language = 440f, Controls = 340f;

		public static float Slot(int index)
		{
			return 800f - 120f * index;
		}

		/// <summary>
		/// Boots the game on the saves the test has put, to the title with its menu in.
		/// </summary>
		public static void Boot()
		{
			Game.Boot();
			WaitUntilIn();
		}

		public static void WaitUntilIn()
		{
			bool menuIn = false;
			Game.Get<TitleScreenSignals>(Object.FindObjectOfType<TitleScreenBootstrap>()).EnableMenu.AddOnce(() => menuIn = true);
			Assert.True(Game.RunUntil(() => menuIn, 600), "the title menu never came in");
		}

		/// <summary>
		/// Clicks Options and waits for the options menu to come in, then clicks the sub-menu's
		/// button at height y.
		/// </summary>
		public static void OpenOptions(float y)
		{
			Menus.ClickAt(Middle, Options);
			Game.Run(70);
			Menus.ClickAt(Right, y);
		}

		/// <summary>
		/// From the title with its menu in, the save in the slot loaded from the Load menu.
		/// </summary>
		public static void LoadSlot(int index, string level)
		{
			Menus.ClickAt(Middle, Load);
			Game.Run(90);
			Menus.ClickAt(Right, Slot(index));
			Menus.ClickAt(Right, Slot(index));
			Assert.True(Game.RunUntilLoaded(level, 600));
			Game.Run(5);
		}

		/// <summary>
		/// From the title with its menu in, a new game in the ship, past its "press to continue".
		/// </summary>
		public static void StartNewGame()
		{
			Menus.ClickAt(Middle, NewGame);
			Assert.True(Game.RunUntil(() => Game.Get<LoadingScreen>()._continueButton.Visible, 60 * 15));
			Game.Press(KeyCode.Space);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 300));
			Game.Run(5);
		}
	}
}
