using System;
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
			GameObject go = child(parent, name);
			if (typeof(CalratecOptionSelect).IsAssignableFrom(typeof(T)))
			{
				child(go, "Left").AddComponent<CalratecMenuArrow>().direction = ArrowDirection.Left;
				child(go, "Right").AddComponent<CalratecMenuArrow>().direction = ArrowDirection.Right;
			}
			if (typeof(CalratecSlider).IsAssignableFrom(typeof(T)))
			{
				GameObject bar = child(go, "Bar", typeof(RectTransform));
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
				Transform panel = go.transform;
				while (panel.GetComponent<ColorScheme>() == null)
				{
					panel = panel.parent;
				}
				return panel.GetComponent<ColorScheme>();
			}
			if (type == typeof(MenuTextSO))
			{
				return Text(field.Name);
			}
			if (type == typeof(GameObject))
			{
				return child(go, field.Name);
			}
			if (type == typeof(Text))
			{
				return child(go, field.Name).AddComponent<Text>();
			}
			if (type == typeof(CanvasGroupFader))
			{
				GameObject fader = child(go, field.Name);
				fader.AddComponent<CanvasGroup>();
				return fader.AddComponent<CanvasGroupFader>();
			}
			if (type == typeof(MenuText))
			{
				GameObject text = child(go, field.Name);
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

		static GameObject child(GameObject parent, string name, params Type[] components)
		{
			var go = new GameObject(name, components);
			go.transform.SetParent(parent.transform, false);
			return go;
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
		/// A right click: an option select steps back to its previous value.
		/// </summary>
		public static void RightClick(Component item)
		{
			((IPointerClickHandler)item).OnPointerClick(new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Right });
		}
	}
}
