using System;
using Beldetra.Inventory;
using Beldetra.ItemCollector;
using Calratec.Menu;
using UnityEngine;
using UnityEngine.UI;

namespace Beldetra.Tests
{
	using Camera = UnityEngine.Camera;

	/// <summary>
	/// Items and the inventory as a level holds them, built under its bootstrap.
	/// </summary>
	public static class Items
	{
		/// <summary>
		/// A standard item: its id with its display text and the objects its factory finds under
		/// it; it stands four metres ahead of the player, its spot to walk to one metre before it.
		/// </summary>
		public static T Standard<T>(GameObject scene, string name, Action<GameObject> parts = null) where T : ItemId
		{
			return Level.Add<T>(name, scene, id =>
			{
				GameObject go = id.gameObject;
				go.transform.position = Level.Player.transform.position + 4f * Vector3.forward;
				Level.Add("ItemTransform", go, typeof(ItemTransformId));
				Level.Add("ItemDestination", go, typeof(ItemDestinationId)).transform.position = Level.Player.transform.position + 3f * Vector3.forward;
				Level.Add("ItemCollider", go, typeof(BoxCollider), typeof(ItemColliderId)).tag = "InteractiveItem";
				Level.Add("ItemMouseCollider", go, typeof(BoxCollider), typeof(ItemMouseColliderId));
				id.DisplayText = Menus.Text(name.ToUpper());
				if (parts != null)
				{
					parts(go);
				}
			}, typeof(Animator), typeof(HighlightingSystem.Highlighter));
		}

		/// <summary>
		/// An item the player can carry: a standard item with its render, the pivots it moves
		/// between and its inventory icon.
		/// </summary>
		public static T Grab<T, TIcon>(GameObject scene, string name, Action<GameObject> parts = null) where T : ItemId where TIcon : ItemIconId
		{
			return Standard<T>(scene, name, go =>
			{
				Level.Add("ItemRender", go, typeof(ItemRenderId));
				GameObject pivots = Level.Add("PivotArea", go);
				Level.Add("ActivePivot", pivots, typeof(ItemActivePivotId));
				pivots.AddComponent<ItemPivotAreaId>();
				Level.Add("Icon", go, typeof(RectTransform), typeof(Image), typeof(TIcon));
				Level.Add("ExaminePivot", go).AddComponent<ItemExaminePivotRefId>().TheExaxminePivot = new ItemExaxminePivot();
				if (parts != null)
				{
					parts(go);
				}
			});
		}

		/// <summary>
		/// The typewriter, with the spot the player walks to just in front of where the player
		/// stands.
		/// </summary>
		public static TypewriterItem Typewriter(GameObject scene)
		{
			return Standard<TypewriterItemId>(scene, "Typewriter", go =>
			{
				go.transform.position = Level.Player.transform.position;
				go.GetComponentInChildren<ItemDestinationId>(true).transform.localPosition = new Vector3(0f, 0f, 0.1f);
			}).GenericItem;
		}

		/// <summary>
		/// English's mug, with its tea and the pivot it takes when picked up full.
		/// </summary>
		public static EnglishMugItemId Mug(GameObject scene)
		{
			return Grab<EnglishMugItemId, MugIconId>(scene, "EnglishMug", go =>
			{
				Level.Add("FullPickupPivot", go, typeof(MugEnglishPickupFullPivotId));
				go.GetComponent<EnglishMugItemId>().TeaRenderer = Level.Add<MeshRenderer>("Tea", go);
			});
		}

		/// <summary>
		/// The inventory: its animator, the selected slot and three slots, its examine menu and
		/// the menu's 3D view.
		/// </summary>
		public static InventoryMono Inventory(GameObject scene)
		{
			return Level.Add<InventoryMono>("Inventory", scene, inventory =>
			{
				GameObject go = inventory.gameObject;
				inventory.TheAnimator = go.GetComponent<Animator>();
				Level.Add("Selected", go, typeof(RectTransform), typeof(InventoryItemSelectedId));
				for (int i = 0; i < 3; i++)
				{
					Level.Add("Slot" + i, go, typeof(RectTransform), typeof(InventoryItemSlotId)).transform.position = new Vector3(0f, 100f * i, 0f);
				}
				Level.Add("Slot0", go, typeof(RectTransform), typeof(InventoryItemClickableView));
				GameObject menu = Level.Add("ExamineMenu", go, typeof(RectTransform), typeof(ColorScheme));
				Menus.Item<EquipMenuItem>(menu, "Equip");
				Menus.Item<ExamineMenuItem>(menu, "Examine");
				menu.SetActive(false);
				Level.Add<ExamineMenuMono>("ExamineView", scene, view =>
				{
					view.theCamera = Level.Add<Camera>("ExamineCamera", view.gameObject);
					Level.Add("Pivot", view.gameObject, typeof(ExamineMenuPivotId));
					Level.Add("Drag", view.gameObject, typeof(ExamineMenuClickableView));
				});
			}, typeof(Animator), typeof(CanvasGroup));
		}
	}
}
