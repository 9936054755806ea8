using UnityEngine;
using UnityEngine.EventSystems;

namespace Beldetra.Tests
{
	/// <summary>
	/// The pointer on the menus: a click at a screen position (pixels from the bottom left of
	/// 1920x1080), where the scenes place the menu items, which the game's input module takes to
	/// the item there. Click and Press hand a click straight to an item, for tests that don't yet
	/// go through the pointer.
	/// </summary>
	public static class Menus
	{
		public static void ClickAt(float x, float y, int button = 0)
		{
			EngineHost.SetMousePosition(new Vector3(x, y, 0f));
			EngineHost.Step();
			Game.Click(button);
		}

		/// <summary>
		/// A left click: an option select steps to its next value, any other item submits.
		/// </summary>
		public static void Click(Component item)
		{
			((IPointerClickHandler)item).OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left });
		}

		/// <summary>
		/// A left press and release on a view that takes the pointer's down and up.
		/// </summary>
		public static void Press(Component view)
		{
			var click = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left };
			((IPointerDownHandler)view).OnPointerDown(click);
			((IPointerUpHandler)view).OnPointerUp(click);
		}
	}
}
