// The menus the scenes hold, built from the game's menu components: panels with their colour scheme,
// sub-menus and warnings behind their faders, items with the objects their serialized fields name, and
// the save menu with its slots.
using System;
using System.Linq;
using System.Reflection;
using Beldetra.Options;
using Beldetra.Utility.UI;
using Calratec.Dialog;
using Calratec.InputManager.GUI;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// A menu item: an option select with its arrows, a slider with its bar and the bar's fill,
		/// and its serialized fields left empty wired to the panel's colour scheme or to an object
		/// under it (a text, a fader, a label, or an object of the field's name); a text asset says
		/// the field's name.
		/// </summary>
		public static T MenuItem<T>(GameObject parent, string name) where T : Component
		{
			return menuItem<T>(add(name, parent));
		}

		/// <summary>
		/// A menu item the pointer finds: its rectangle on the screen, w by h pixels, centred at x, y.
		/// </summary>
		static T button<T>(GameObject parent, string name, float x, float y, float w = 400f, float h = 80f) where T : Component
		{
			var rect = add(name, parent, typeof(RectTransform)).GetComponent<RectTransform>();
			rect.position = new Vector3(x, y, 0f);
			rect.sizeDelta = new Vector2(w, h);
			return menuItem<T>(rect.gameObject);
		}

		static T menuItem<T>(GameObject go) where T : Component
		{
			if (typeof(CalratecOptionSelect).IsAssignableFrom(typeof(T)))
			{
				add("Left", go).AddComponent<CalratecMenuArrow>().direction = ArrowDirection.Left;
				add("Right", go).AddComponent<CalratecMenuArrow>().direction = ArrowDirection.Right;
			}
			if (typeof(CalratecSlider).IsAssignableFrom(typeof(T)))
			{
				// The bar takes the right of the item: a click on the item's middle steps it, a
				// press on the bar sets it where the pointer is.
				var bar = add("Bar", go, typeof(RectTransform)).GetComponent<RectTransform>();
				bar.localPosition = new Vector3(110f, 0f, 0f);
				bar.sizeDelta = new Vector2(180f, 40f);
				bar.gameObject.AddComponent<CalratecSliderBar>().SelectBar = add("Fill", bar.gameObject, typeof(RectTransform)).GetComponent<RectTransform>();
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
				return add(field.Name, go);
			}
			if (type == typeof(Text))
			{
				return add(field.Name, go).AddComponent<Text>();
			}
			if (type == typeof(CanvasGroupFader))
			{
				return fader(field.Name, go);
			}
			if (type == typeof(MenuText))
			{
				GameObject text = add(field.Name, go, typeof(Text));
				MenuText menuText = text.AddComponent<MenuText>();
				menuText.MenuTextSO = Text(field.Name);
				return menuText;
			}
			return null;
		}

		/// <summary>
		/// A text asset with its English text.
		/// </summary>
		public static MenuTextSO Text(string english)
		{
			var text = ScriptableObject.CreateInstance<MenuTextSO>();
			text.Text = new DialogDisplay();
			text.Text.Add(Language.English, english);
			return text;
		}

		/// <summary>
		/// A panel of menus, with the colour scheme its items take.
		/// </summary>
		static GameObject panel(string name, GameObject parent)
		{
			GameObject go = add(name, parent);
			go.AddComponent<ColorScheme>();
			return go;
		}

		static CanvasGroupFader hidden(string name, GameObject parent)
		{
			CanvasGroupFader canvasGroup = fader(name, parent);
			canvasGroup.InstandOff();
			return canvasGroup;
		}

		static SubMenu subMenu(string name, GameObject parent, SubMenu back = null)
		{
			CanvasGroupFader canvasGroup = hidden(name, parent);
			var sub = canvasGroup.gameObject.AddComponent<SubMenu>();
			sub.canvasGroup = canvasGroup;
			sub.back = back;
			return sub;
		}

		/// <summary>
		/// A warning that asks before changes apply: Revert and Apply side by side at height y; it
		/// goes back to the menu it is in.
		/// </summary>
		static ApplyChangesWarning warning(string name, GameObject parent, float y)
		{
			CanvasGroupFader canvasGroup = hidden(name, parent);
			GameObject go = canvasGroup.gameObject;
			button<RevertChanges>(go, "Revert", 760f, y);
			var apply = button<ApplyChanges>(go, "Apply", 1160f, y);
			var theWarning = go.AddComponent<ApplyChangesWarning>();
			theWarning.canvasGroup = canvasGroup;
			theWarning.back = parent.GetComponentInParent<SubMenu>();
			theWarning.FirstSelectable = apply.gameObject;
			return theWarning;
		}

		/// <summary>
		/// The save menu: four slots, the autosave slot and the overwrite warning, down the right of
		/// the screen; back is the menu it goes back to, if any.
		/// </summary>
		static SubMenu saveMenu(GameObject parent, SubMenu back = null)
		{
			SubMenu menu = subMenu("SaveMenu", parent, back);
			menu.gameObject.AddComponent<ColorScheme>();
			GameObject slots = add("Slots", menu.gameObject);
			for (int i = 0; i < 4; i++)
			{
				button<SaveSlot>(slots, "Slot " + (i + 1), 1500f, 800f - 120f * i).SlotNumber = i;
			}
			menu.FirstSelectable = slots.transform.GetChild(0).gameObject;
			button<AutoSaveSlot>(slots, "AutoSave", 1500f, 320f);
			warning("OverwriteWarning", slots, 160f);
			slots.AddComponent<SaveSlots>();
			return menu;
		}
	}
}
