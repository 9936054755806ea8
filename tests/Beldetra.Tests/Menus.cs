using System;
using System.Linq;
using System.Reflection;
using Assets.Beldetra.IoC.Context;
using Beldetra.Utility.UI;
using Calratec.Dialog;
using Calratec.InputManager.GUI;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Beldetra.Tests
{
	/// <summary>
	/// The menu views a scene holds, built under its context view as the scene has them: a panel with
	/// its colour scheme, and items with their arrows, value text, slider bar, texts, flags and
	/// faders wired before they wake. The panel stays inactive until Open.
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

		public static T Item<T>(GameObject parent, string name) where T : Component
		{
			GameObject go = Level.Add(name, parent);
			if (typeof(CalratecOptionSelect).IsAssignableFrom(typeof(T)))
			{
				Level.Add("Left", go).AddComponent<CalratecMenuArrow>().direction = ArrowDirection.Left;
				Level.Add("Right", go).AddComponent<CalratecMenuArrow>().direction = ArrowDirection.Right;
			}
			if (typeof(CalratecSlider).IsAssignableFrom(typeof(T)))
			{
				GameObject bar = Level.Add("Bar", go, typeof(RectTransform));
				bar.AddComponent<CalratecSliderBar>().SelectBar = bar.GetComponent<RectTransform>();
			}
			T item = go.AddComponent<T>();
			for (Type type = typeof(T); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (field.GetValue(item) == null)
					{
						object value = wired(field, go);
						if (value != null)
						{
							field.SetValue(item, value);
						}
					}
				}
			}
			return item;
		}

		static object wired(FieldInfo field, GameObject go)
		{
			Type type = field.FieldType;
			if (type == typeof(ColorScheme))
			{
				return go.GetComponentsInParent<ColorScheme>(true).FirstOrDefault();
			}
			if (type == typeof(MenuTextSO))
			{
				return Text(field.Name);
			}
			if (type == typeof(GameObject))
			{
				return Level.Add(field.Name, go);
			}
			if (type == typeof(Text))
			{
				return Level.Add(field.Name, go).AddComponent<Text>();
			}
			if (type == typeof(CanvasGroupFader))
			{
				GameObject fader = Level.Add(field.Name, go);
				fader.AddComponent<CanvasGroup>();
				return fader.AddComponent<CanvasGroupFader>();
			}
			if (type == typeof(MenuText))
			{
				GameObject text = Level.Add(field.Name, go);
				text.AddComponent<Text>();
				MenuText menuText = text.AddComponent<MenuText>();
				menuText.MenuTextSO = Text(field.Name);
				return menuText;
			}
			return null;
		}

		public static MenuTextSO Text(string english)
		{
			var text = ScriptableObject.CreateInstance<MenuTextSO>();
			text.Text = new DialogDisplay();
			text.Text.Add(Language.English, english);
			return text;
		}

		/// <summary>
		/// A save slot with its number, as the save menus hold them.
		/// </summary>
		public static T Slot<T>(GameObject parent, string name, int number) where T : SaveSlot
		{
			var slot = Item<T>(parent, name);
			slot.SlotNumber = number;
			return slot;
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
