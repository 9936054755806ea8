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
	/// Items and the inventory as the inside level holds them, built under its bootstrap.
	/// </summary>
	public static class Items
	{
		/// <summary>
		/// A standard item: its id with its display text and the objects its factory finds under
		/// it; it stands four metres ahead of the player, its spot to walk to one metre before it.
		/// </summary>
		public static T Standard<T>(GameObject scene, string name, Action<GameObject> parts = null) where T : ItemId
		{
			return Inside.Add<T>(scene, name, id =>
			{
				GameObject go = id.gameObject;
				go.transform.position = Inside.Player.transform.position + 4f * Vector3.forward;
				Inside.Child(go, "ItemTransform", typeof(ItemTransformId));
				Inside.Child(go, "ItemDestination", typeof(ItemDestinationId)).transform.position = Inside.Player.transform.position + 3f * Vector3.forward;
				Inside.Child(go, "ItemCollider", typeof(BoxCollider), typeof(ItemColliderId)).tag = "InteractiveItem";
				Inside.Child(go, "ItemMouseCollider", typeof(BoxCollider), typeof(ItemMouseColliderId));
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
				Inside.Child(go, "ItemRender", typeof(ItemRenderId));
				GameObject pivots = Inside.Child(go, "PivotArea");
				Inside.Child(pivots, "ActivePivot", typeof(ItemActivePivotId));
				pivots.AddComponent<ItemPivotAreaId>();
				Inside.Child(go, "Icon", typeof(RectTransform), typeof(Image), typeof(TIcon));
				Inside.Child(go, "ExaminePivot").AddComponent<ItemExaminePivotRefId>().TheExaxminePivot = new ItemExaxminePivot();
				if (parts != null)
				{
					parts(go);
				}
			});
		}

		/// <summary>
		/// English's mug, with its tea and the pivot it takes when picked up full.
		/// </summary>
		public static EnglishMugItemId Mug(GameObject scene)
		{
			return Grab<EnglishMugItemId, MugIconId>(scene, "EnglishMug", go =>
			{
				Inside.Child(go, "FullPickupPivot", typeof(MugEnglishPickupFullPivotId));
				go.GetComponent<EnglishMugItemId>().TeaRenderer = Inside.Add<MeshRenderer>(go, "Tea");
			});
		}

		/// <summary>
		/// The inventory: its animator, the selected slot and three slots, its examine menu and
		/// the menu's 3D view.
		/// </summary>
		public static InventoryMono Inventory(GameObject scene)
		{
			return Inside.Add<InventoryMono>(scene, "Inventory", inventory =>
			{
				GameObject go = inventory.gameObject;
				inventory.TheAnimator = go.GetComponent<Animator>();
				Inside.Child(go, "Selected", typeof(RectTransform), typeof(InventoryItemSelectedId));
				for (int i = 0; i < 3; i++)
				{
					Inside.Child(go, "Slot" + i, typeof(RectTransform), typeof(InventoryItemSlotId)).transform.position = new Vector3(0f, 100f * i, 0f);
				}
				Inside.Child(go, "Slot0", typeof(RectTransform), typeof(InventoryItemClickableView));
				GameObject menu = Inside.Child(go, "ExamineMenu", typeof(RectTransform), typeof(ColorScheme));
				Menus.Item<EquipMenuItem>(menu, "Equip");
				Menus.Item<ExamineMenuItem>(menu, "Examine");
				menu.SetActive(false);
				Inside.Add<ExamineMenuMono>(scene, "ExamineView", view =>
				{
					view.theCamera = Inside.Add<Camera>(view.gameObject, "ExamineCamera");
					Inside.Child(view.gameObject, "Pivot", typeof(ExamineMenuPivotId));
					Inside.Child(view.gameObject, "Drag", typeof(ExamineMenuClickableView));
				});
				Inside.Child(scene, "ItemHolding", typeof(ItemHoldingId));
			}, typeof(Animator), typeof(CanvasGroup));
		}
	}
}
