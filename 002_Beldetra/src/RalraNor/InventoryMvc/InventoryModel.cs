/*
 * Holds inventory state: one active item kept outside the Slots list, the slot items, a selection
 * index and an open flag. Public methods change this state and dispatch notify signals, which the
 * animator mediator turns into animator parameter changes. Adding an item also fires the injected
 * reorder notification, so the view re-parents item objects. Opening and closing are only
 * requested here through NegationActive; the flag itself changes only through SetToActive and
 * SetToInactive.
 */
using System.Collections.Generic;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
	public class InventoryModel
	{
		/// <summary>
		/// -1 means no selection; isNothingSelected also treats any index past the last slot as
		/// nothing selected.
		/// </summary>
		private const int NOTHING_SELECTED = -1;

		// ReSharper disable once InconsistentNaming
		private const int FIRST_ITEM = 0;

		public InventoryItemModel ActiveItem;

		private bool _isActive;

		/// <summary>
		/// The inventory slots with their items in them
		/// </summary>
		public readonly List<InventoryItemModel> Slots = new List<InventoryItemModel>();

		private int _currentSelection = NOTHING_SELECTED;

		public Signal UseActiveItemNotify = new Signal();
		public Signal PopActiveItemNotify = new Signal();
		public Signal CloseNormalNotify = new Signal();
		public Signal OpenMothNotify = new Signal();
		public Signal OpenNormalNotify = new Signal();
		public Signal OpenNothingNotify = new Signal();
		public Signal SelectionToActiveNotify = new Signal();
		public Signal<int> SelectionUpdateNotify = new Signal<int>();

		[Inject]
		public ReorderInventoryNotify TheReorderInventoryNotify { get; set; }

		/// <summary>
		/// The current active item is ignored without any notify. Otherwise the item goes to a slot
		/// if an active item exists, or becomes active with a pop animation. Either way a reorder
		/// follows.
		/// </summary>
		public void AddItemAndTryToMakeActive(InventoryItemModel item)
		{
			if (item == ActiveItem)
				return;

			if (hasActiveItem())
				addItemToSlot(item);
			else
			{
				setActiveItem(item);
				PopActiveItemNotify.Dispatch();
			}

			TheReorderInventoryNotify.Dispatch();
		}

		/// <summary>
		/// Wraps forward. With three slots, 2 becomes 3, which is past the end, so it resets to 0.
		/// With no slots it also resets to 0, because the last index is -1.
		/// </summary>
		public void MoveSelectionUp()
		{
			if (!IsActive()) return;

			_currentSelection++;

			if (isNothingSelected())
				_currentSelection = FIRST_ITEM;

			SelectionUpdateNotify.Dispatch(_currentSelection);
		}

		/// <summary>
		/// Wraps backward: 0 becomes -1, which counts as nothing selected, so it jumps to the last
		/// index; with three slots that is 2.
		/// </summary>
		public void MoveSelectionDown()
		{
			if (!IsActive()) return;

			_currentSelection--;

			if (isNothingSelected())
				_currentSelection = getLastSlotIndex();

			SelectionUpdateNotify.Dispatch(_currentSelection);
		}

		public void UseActiveItem()
		{
			if (!hasActiveItem()) return;

			// The active item is cleared without being returned to Slots, so it leaves the
			// inventory.
			ActiveItem = null;
			UseActiveItemNotify.Dispatch();
		}

		/// <summary>
		/// Needs the inventory open and a valid index. The selected item becomes active and the
		/// previous active item goes back into Slots. Listeners are told -1, but _currentSelection
		/// keeps its value.
		/// </summary>
		public void SetSelectionToActive()
		{
			if (isNothingSelected() || !IsActive())
				return;

			setActiveItem(getSelectedItem());

			SelectionToActiveNotify.Dispatch();
			SelectionUpdateNotify.Dispatch(NOTHING_SELECTED);
		}

		public enum InventoryStates
		{
			Closed,
			Limbo,
			Open,
			WantsToClose,
			WantsToOpen
		}

		public bool IsActive()
		{
			return _isActive;
		}
		
		public bool IsInventoryEmpty()
		{
			return !hasSlotItems() && !hasActiveItem();
		}

		public bool OnlyHasActiveItem()
		{
			return !hasSlotItems() && hasActiveItem();
		}

		/// <summary>
		/// When open, it only asks for a close and clears the shown selection. When closed, it
		/// picks an opening: moth if the inventory is empty, nothing if only an active item exists,
		/// normal otherwise.
		/// </summary>
		public void NegationActive()
		{
			if (IsActive())
			{
				CloseNormalNotify.Dispatch();
				SelectionUpdateNotify.Dispatch(NOTHING_SELECTED);
			}
			else
			{
				if (IsInventoryEmpty())
					OpenMothNotify.Dispatch();
				else if (OnlyHasActiveItem())
					OpenNothingNotify.Dispatch();
				else
					OpenNormalNotify.Dispatch();
			}
		}

		/// <summary>
		/// Opening always starts at slot 0, or at -1 when there are no slot items.
		/// </summary>
		public void SetToActive()
		{
			_isActive = true;
			selectFirstSlotItem();
		}

		public void SetToInactive()
		{
			_isActive = false;
		}

		/// <summary>
		/// The order matters. With active A and slots [B,C], choosing C first appends A to give
		/// [B,C,A], then sets C active and removes it, leaving [B,A].
		/// </summary>
		private void setActiveItem(InventoryItemModel item)
		{
			putActiveItemBackInSlot();
			ActiveItem = item;
			removeItemFromSlot(item);
		}

		private void putActiveItemBackInSlot()
		{
			if (!hasActiveItem()) return;
			addItemToSlot(ActiveItem);
			ActiveItem = null;
		}

		private void selectFirstSlotItem()
		{
			_currentSelection = NOTHING_SELECTED;

			if (hasSlotItems())
				_currentSelection = FIRST_ITEM;

			SelectionUpdateNotify.Dispatch(_currentSelection);
		}

		/// <summary>
		/// Null items and items already in Slots are ignored, so no duplicates are added.
		/// </summary>
		private void addItemToSlot(InventoryItemModel item)
		{
			if (item != null && !Slots.Contains(item))
				Slots.Add(item);
		}

		private void removeItemFromSlot(InventoryItemModel item)
		{
			Slots.Remove(item);
		}

		private InventoryItemModel getSelectedItem()
		{
			return Slots[_currentSelection];
		}

		private int getLastSlotIndex()
		{
			return Slots.Count - 1;
		}

		private bool hasSlotItems()
		{
			return 0 < Slots.Count;
		}

		private bool isNothingSelected()
		{
			// With an empty Slots list the last index is -1, so every index counts as nothing
			// selected.
			return _currentSelection <= NOTHING_SELECTED || getLastSlotIndex() < _currentSelection;
		}

		private bool hasActiveItem()
		{
			return ActiveItem != null;
		}

		/// <summary>
		/// Text dump of active item, selection and slots, drawn each GUI pass by the test view.
		/// </summary>
		public override string ToString()
		{
			string retVal = string.Empty;

			if (hasActiveItem())
				retVal += "Open Item: " + ActiveItem.Name + "\n";

			retVal += "Selected: Slot " + _currentSelection + "\n";

			for (int i = 0; i < Slots.Count; i++)
				retVal += "Slot " + i + ": " + Slots[i].Name + "\n";

			return retVal;
		}
	}
}
