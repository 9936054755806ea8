/*
 * Inventory shell view. On awake it gathers the transform of every InventoryItemView it can find.
 * Each frame it polls keys A, Y and the arrows and dispatches the matching signals. When told to
 * reorder, it hides every item, then re-parents and shows only those whose object name matches the
 * active item or a slot model.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
	/// <summary>
	/// It is the shell around the rest of the inventory and adds a game object to the game hierarchy.
	/// </summary>
	public class InventoryView : View
	{
		public Transform ActiveItemSlot;
		public List<Transform> ItemSlots;
		public List<Transform> Items;
		public Animator TheAnimator;

		public Signal TheCloseAndEquipSignal = new Signal();
		public Signal TheNegationActiveSignal = new Signal();
		public Signal TheMoveSelectionUpSignal = new Signal();
		public Signal TheMoveSelectionDownSignal = new Signal();

		protected override void OnAwake()
		{
			base.OnAwake();

			// Resources.FindObjectsOfTypeAll also returns inactive objects, so items hidden by
			// ReorderInventory are still gathered.
			InventoryItemView[] itemViews = Resources.FindObjectsOfTypeAll<InventoryItemView>();
			Items = new List<Transform>();

			foreach (InventoryItemView itemView in itemViews)
				Items.Add(itemView.ItemTransform);
		}

		/// <summary>
		/// A toggles open or close, Y equips the selection, and the arrows move the selection up or
		/// down.
		/// </summary>
		private void Update()
		{
			if (Input.GetKeyDown(KeyCode.A))
				TheNegationActiveSignal.Dispatch();

			if (Input.GetKeyDown(KeyCode.Y))
				TheCloseAndEquipSignal.Dispatch();

			if (Input.GetKeyDown(KeyCode.UpArrow))
				TheMoveSelectionUpSignal.Dispatch();

			if (Input.GetKeyDown(KeyCode.DownArrow))
				TheMoveSelectionDownSignal.Dispatch();
		}

		public void AddItemToActiveSlot(InventoryItemView itemView)
		{
			addItemToSlot(itemView.ItemTransform, ActiveItemSlot);
		}

		/// <summary>
		/// Places the item in ActiveItemSlot, the same as AddItemToActiveSlot.
		/// </summary>
		public void OrderItemsInSlots(Transform item)
		{
			addItemToSlot(item, ActiveItemSlot);
		}

		/// <summary>
		/// Zeroes local position and rotation so the item sits at the slot's origin; scale is left
		/// to RescaleIcons.
		/// </summary>
		private void addItemToSlot(Transform item, Transform slot)
		{
			item.parent = slot;
			item.localPosition = Vector3.zero;
			item.localRotation = Quaternion.Euler(Vector3.zero);
		}

		/// <summary>
		/// Every item is detached and hidden first, then shown again only on a name match. For
		/// example, slot models [B,A] with two ItemSlots put B under ItemSlots[0] and A under
		/// ItemSlots[1]. A third slot model would get no slot and stay hidden.
		/// </summary>
		public void ReorderInventory(List<InventoryItemModel> slots, InventoryItemModel activeItem)
		{
			foreach (Transform item in Items)
			{
				item.parent = null;
				item.gameObject.SetActive(false);
				
				if (activeItem != null && activeItem.Name == item.name)
				{
					addItemToSlot(item, ActiveItemSlot);
					item.gameObject.SetActive(true);
				}
				for (int i = 0; i < slots.Count; i++)
				{
					if (slots[i].Name == item.name && i < ItemSlots.Count)
					{
						addItemToSlot(item, ItemSlots[i]);
						item.gameObject.SetActive(true);
					}
				}
			}
		}

		/// <summary>
		/// Resets every gathered item to unit local scale.
		/// </summary>
		public void RescaleIcons()
		{
			foreach (Transform item in Items)
				item.localScale = Vector3.one;
		}
	}
}
