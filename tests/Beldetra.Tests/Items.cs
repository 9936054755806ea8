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
			return InsideLevel.Add<T>(scene, name, id =>
			{
				GameObject go = id.gameObject;
				go.transform.position = InsideLevel.Player.transform.position + 4f * Vector3.forward;
				InsideLevel.Child(go, "ItemTransform", typeof(ItemTransformId));
				InsideLevel.Child(go, "ItemDestination", typeof(ItemDestinationId)).transform.position = InsideLevel.Player.transform.position + 3f * Vector3.forward;
				InsideLevel.Child(go, "ItemCollider", typeof(BoxCollider), typeof(ItemColliderId)).tag = "InteractiveItem";
				InsideLevel.Child(go, "ItemMouseCollider", typeof(BoxCollider), typeof(ItemMouseColliderId));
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
				InsideLevel.Child(go, "ItemRender", typeof(ItemRenderId));
				GameObject pivots = InsideLevel.Child(go, "PivotArea");
				InsideLevel.Child(pivots, "ActivePivot", typeof(ItemActivePivotId));
				pivots.AddComponent<ItemPivotAreaId>();
				InsideLevel.Child(go, "Icon", typeof(RectTransform), typeof(Image), typeof(TIcon));
				InsideLevel.Child(go, "ExaminePivot").AddComponent<ItemExaminePivotRefId>().TheExaxminePivot = new ItemExaxminePivot();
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
				InsideLevel.Child(go, "FullPickupPivot", typeof(MugEnglishPickupFullPivotId));
				go.GetComponent<EnglishMugItemId>().TeaRenderer = InsideLevel.Add<MeshRenderer>(go, "Tea");
			});
		}

		/// <summary>
		/// The inventory: its animator, the selected slot and three slots, its examine menu and
		/// the menu's 3D view.
		/// </summary>
		public static InventoryMono Inventory(GameObject scene)
		{
			return InsideLevel.Add<InventoryMono>(scene, "Inventory", inventory =>
			{
				GameObject go = inventory.gameObject;
				inventory.TheAnimator = go.GetComponent<Animator>();
				InsideLevel.Child(go, "Selected", typeof(RectTransform), typeof(InventoryItemSelectedId));
				for (int i = 0; i < 3; i++)
				{
					InsideLevel.Child(go, "Slot" + i, typeof(RectTransform), typeof(InventoryItemSlotId)).transform.position = new Vector3(0f, 100f * i, 0f);
				}
				InsideLevel.Child(go, "Slot0", typeof(RectTransform), typeof(InventoryItemClickableView));
				GameObject menu = InsideLevel.Child(go, "ExamineMenu", typeof(RectTransform), typeof(ColorScheme));
				Menus.Item<EquipMenuItem>(menu, "Equip");
				Menus.Item<ExamineMenuItem>(menu, "Examine");
				menu.SetActive(false);
				InsideLevel.Add<ExamineMenuMono>(scene, "ExamineView", view =>
				{
					view.theCamera = InsideLevel.Add<Camera>(view.gameObject, "ExamineCamera");
					InsideLevel.Child(view.gameObject, "Pivot", typeof(ExamineMenuPivotId));
					InsideLevel.Child(view.gameObject, "Drag", typeof(ExamineMenuClickableView));
				});
				InsideLevel.Child(scene, "ItemHolding", typeof(ItemHoldingId));
			}, typeof(Animator), typeof(CanvasGroup));
		}
	}
}
