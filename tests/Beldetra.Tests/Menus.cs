using Assets.Beldetra.IoC.Context;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Beldetra.Tests
{
	/// <summary>
	/// The title screen loaded for its menus, a panel for menu items no scene holds (its items are
	/// built with the start's Scenes.MenuItem; it stays inactive until Open), and the pointer's
	/// clicks and presses on menu items.
	/// </summary>
	public static class Menus
	{
		/// <summary>
		/// Loads the title screen, on a fresh engine unless the test has reset it and seeded the saves.
		/// </summary>
		public static GameObject Title(bool fresh = true)
		{
			if (fresh)
			{
				Game.Reset();
			}
			Game.Load("TitleScreen");
			Game.Run(2);
			return UnityEngine.Object.FindObjectOfType<TitleScreenBootstrap>().gameObject;
		}

		public static GameObject Panel(GameObject parent, string name)
		{
			var panel = new GameObject(name);
			panel.SetActive(false);
			panel.transform.SetParent(parent.transform, false);
			panel.AddComponent<ColorScheme>();
			return panel;
		}

		public static void Open(GameObject panel)
		{
			panel.SetActive(true);
			Game.Run(2);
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

		/// <summary>
		/// A right click: an option select steps back to its previous value.
		/// </summary>
		public static void RightClick(Component item)
		{
			((IPointerClickHandler)item).OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Right });
		}
	}
}
