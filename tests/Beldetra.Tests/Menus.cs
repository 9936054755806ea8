using UnityEngine;

namespace Beldetra.Tests
{
	/// <summary>
	/// The pointer on the menus: a click at a screen position (pixels from the bottom left of
	/// 1920x1080), where the scenes place the menu items, which the game's input module takes to
	/// the item there.
	/// </summary>
	public static class Menus
	{
		public static void ClickAt(float x, float y, int button = 0)
		{
			EngineHost.SetMousePosition(new Vector3(x, y, 0f));
			EngineHost.Step();
			Game.Click(button);
		}
	}
}
