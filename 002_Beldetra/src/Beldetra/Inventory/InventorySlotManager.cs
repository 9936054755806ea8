/*
 * Holds the inventory: an ordered list of slot items, one separate active item, and a selection
 * index into the list. Items move between the list and the active slot through SetActiveItem,
 * which first pushes any current active item back into the list. Most changes end with
 * ReorderSlots, which places each item on its slot, and UpdateInventoryIcon, which picks the HUD
 * icon. OnEnable wires the signals for the examine and combine menus, the animator states and
 * combines. Update and LateUpdate tick the AnimatorMachine and push the selection to the animator.
 */
using System;
using System.Collections.Generic;
using Calratec.Extensions;
using Calratec.InputManager;
using Calratec.InputManager.Model;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.ItemNameDisplay;
using Beldetra.Inventory;
using Beldetra.Story.Model;
using strange.extensions.signal.impl;
using Beldetra.Story;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace Beldetra.Inventory
{
	public class InventorySlotManager
	{
		/// <summary>
		/// Items in slot order: ReorderSlots places the item at index i on ItemSlotsNew[i]. While
		/// the inventory is open, PrepForOpenState also puts the active item into this list.
		/// </summary>
		private readonly List<GrabbableItem> _slotItems = new List<GrabbableItem>();
		private GrabbableItem _activeItemMono;
		/// <summary>
		/// An index into _slotItems. A value of -1, or one at or past the end, means nothing is
		/// selected; SetSelectionIfRequired repairs that by choosing slot 0 when the list has
		/// items.
		/// </summary>
		private int _selected = -1;

        public InventoryStateChangeSignalHandler _stateHandler;

        public InventoryItemSlot ActiveSlotMono;

        public List<InventoryItemSlot> ItemSlotsNew;


        /// <summary>
        /// The item-name text saved by PrepForOpenState and restored by OnCloseAction.
        /// </summary>
        private Calratec.Dialog.DialogDisplay storedDisplayName;
        
		[Inject] public ItemNameDisplaySignals TheItemNameDisplaySignals { get; set; }


		/// <summary>
		/// The active item is matched by hash code, not by reference, before falling back to list
		/// membership. When there is an active item, item must be non-null.
		/// </summary>
		public bool HasItem(GrabbableItem item)
		{
			if (HasActiveItem() && GetActiveItem().GetHashCode() == item.GetHashCode()) return true;
			return _slotItems.Contains(item);
		}

		public bool CanCombineItems()
		{
			return GetNumberOfItems() > 1;
		}

		/// <summary>
		/// The active item is counted only when it is not already in the list, so no item counts
		/// twice. Three list items plus a separate active item gives 4, and CanCombineItems needs
		/// at least 2.
		/// </summary>
		public int GetNumberOfItems()
		{
			var numItems = _slotItems.Count;
			if (_activeItemMono != null && !_slotItems.Contains(_activeItemMono))
			{
				numItems += 1;
			}
			return numItems;
		}

        public InventorySignals TheInventorySignals { get; set; }
        public InventoryACAnimatorSignals TheAnimatorSignals { get; set; }
        public AnimatorMachine TheAnimatorMachine { get; set; }
        public InventoryAnimatorDriver TheAnimatorDriver { get; set; }


        public RectTransform ExamineMenu { get; set; }

        public CanvasGroup TheCanvasGroup { get; set; }


        public ExamineMenuMono TheExamineMenuMono;

        public IStoryManager StoryManager { get; set; }


        public SignalHandler TheSignalHandler;

        #region _Public_Methods
        /// <summary>
        /// Makes the item active, clears and then sets the animator's pop-active-item parameter
        /// again, and refreshes the HUD icon.
        /// </summary>
        public void SetActiveItemAndPopInventory(GrabbableItem inventoryItem)
        {
            SetActiveItem(inventoryItem);
            TheAnimatorDriver.TheInventoryAnimatorParams.ResetPopActiveItem();
            TheAnimatorDriver.TheInventoryAnimatorParams.SetPopActiveItem();
            UpdateInventoryIcon();
        }


        /// <summary>
        /// Run before opening. With an active item, forcedInsert puts that item at the front of the
        /// list while _activeItemMono stays set, so every item shows in a slot while the inventory
        /// is open.
        /// </summary>
        public void PrepForOpenState()
        {
            storedDisplayName = TheItemNameDisplaySignals.GetDisplayText();
            if (HasActiveItem())
            {
                AddItemToInventory(GetActiveItem(), true, 0);
            }
        }


        public void AddItemToInventoryWithoutPop(GrabbableItem inventoryItemMono, bool forcedInsert = false, int itemIndex = -1)
        {
            AddItemToInventory(inventoryItemMono, forcedInsert, itemIndex, false);
        }

        public void AddItemToInventory(GrabbableItem inventoryItemMono, bool forcedInsert = false, int itemIndex = -1,
            bool popInventory = true)
        {
            // Every call raises OnItemAquired and ItemAquired, even when an item already held is
            // re-added, as PrepForOpenState does.
            inventoryItemMono.OnItemAquired();

            TheInventorySignals.ItemAquired.Dispatch(inventoryItemMono);
            // The first branch runs only while no item is active and the InventoryOpened story
            // state is complete, and the new item then takes the active slot. Otherwise the item
            // goes into the list at itemIndex, where -1 means the front. An item that is already
            // active is listed only when forcedInsert is true.
            if (!HasActiveItem() && StoryManager.isStateComplete(StoryStates.InventoryOpened))
            {
                if (popInventory)
                {
                    SetActiveItemAndPopInventory(inventoryItemMono);
                }
                else
                {
                    SetActiveItem(inventoryItemMono);
                }
                inventoryItemMono.TheState = StandardItem.ItemState.ActiveInventoryItem;
            }
            else if (inventoryItemMono != _activeItemMono || forcedInsert)
            {
                AddItemToSlot(inventoryItemMono, itemIndex);
                inventoryItemMono.TheState = StandardItem.ItemState.InventoryItem;
            }
            ReorderSlots();
            SetSelectionIfRequired();
            UpdateInventoryIcon();
        }

        #endregion
        /// <summary>
        /// Uses up the active item. Its icon is returned, the active slot is emptied, and
        /// ActiveItemChanged fires with null.
        /// </summary>
        public void UseActiveItem()
        {
            if (!HasActiveItem()) return;

            DestroyActiveItem();
            ReorderSlots();
            UpdateInventoryIcon();
        }


        /// <summary>
        /// Removes the selected item after a combine, clearing the active item if it is the same
        /// object. The selection then follows _combineItem, and the combine flow is closed.
        /// </summary>
        public void UseCombineItem()
        {
            if (GetSelectedItem() == null)
            {
                Debug.Log("Combine item null");
                return;
            }

            var comnbineItem = GetSelectedItem();

            // set active to null if active
            if (GetActiveItem() != null && GetActiveItem().GetHashCode() == comnbineItem.GetHashCode())
            {
                SetActiveItem(null);
            }
            comnbineItem.ReturnIcon();
            comnbineItem.TheState = StandardItem.ItemState.Removed;
            RemoveItemFromSlot(comnbineItem);
            UpdateInventoryIcon();

            // Removing an item shifts later items down one place, so the index is looked up again.
            // Removing index 1 from [A,B,C] moves C from index 2 to index 1.
            if (_slotItems.Contains(_combineItem))
            {
                _selected = _slotItems.IndexOf(_combineItem);
                SetDisplayItemNameToSelectedItem();
            }


            // EndCombine goes first, so the menu items leave combine mode before CloseCombineMenu
            // clears _combineItem and gives focus to the selected slot.
            TheInventorySignals.EndCombine.Dispatch();
            TheInventorySignals.CloseCombineMenu.Dispatch();
            TheInventorySignals.SetSelectionToItemNew.Dispatch(ItemSlotsNew[_selected]);
            TheInventorySignals.FocusCurrentItem.Dispatch();
        }

        #region Combine Target

        /// <summary>
        /// The counterpart to UseCombineItem. Here the chosen _combineItem is used up and the
        /// currently selected item is the target, so the selection follows the target to its new
        /// index.
        /// </summary>
        public void UseCombineTarget()
        {
            if (_combineItem == null)
            {
                Debug.Log("Combine item null");
                return;
               
            }

             GrabbableItem comnbineItem = _combineItem;
            GrabbableItem combineTarget = GetSelectedItem();

            if (GetActiveItem() != null && GetActiveItem().GetHashCode() == comnbineItem.GetHashCode())
            {
                SetActiveItem(null);
            }

            comnbineItem.ReturnIcon();
            comnbineItem.TheState = StandardItem.ItemState.Removed;
            RemoveItemFromSlot(comnbineItem);
            UpdateInventoryIcon();
            ReorderSlots();
                    if (_slotItems.Contains(combineTarget))
                    {
                        _selected = _slotItems.IndexOf(combineTarget);
                    }

                TheInventorySignals.EndCombine.Dispatch();
                TheInventorySignals.CloseCombineMenu.Dispatch();
          TheInventorySignals.SetSelectionToItemNew.Dispatch(ItemSlotsNew[_selected]);
            SetDisplayItemNameToSelectedItem();

            TheInventorySignals.FocusCurrentItem.Dispatch();

        }

        #endregion
        #region _Select_stuff
        /// <summary>
        /// The name display is refreshed after each move.
        /// </summary>
        public void MoveSelectionUp()
        {
			_selected = _slotItems.MoveIndexUp(_selected);
            SetDisplayItemNameToSelectedItem();
		}

		public void MoveSelectionDown()
		{
			_selected = _slotItems.MoveIndexDown(_selected);
            SetDisplayItemNameToSelectedItem();

        }

        /// <summary>
        /// Out-of-range values wrap around. With 3 items, 3 becomes 0 and -1 becomes 2. With no
        /// items, 5 becomes -1 and then Count-1, which is still -1.
        /// </summary>
        public void SetSelection(int selection)
        {
            _selected = selection;
            if (_slotItems.Count <= _selected)
            {
                _selected = HasSlotItems()? 0: -1;
            }

            if (_selected < 0)
            {
                _selected = _slotItems.Count - 1;
            }
            SetDisplayItemNameToSelectedItem();

        }

        /// <summary>
        /// The slot's SlotNumber is used directly as the list index.
        /// </summary>
        public void SetSelectedItem(InventorySlotMono inventorySlotMono)
        {
            _selected = inventorySlotMono.TheTestableInventorySlotMono.SlotNumber;
            SetDisplayItemNameToSelectedItem();
        }

        /// <summary>
        /// The active item is put back in its slot before the name text saved by PrepForOpenState
        /// is restored.
        /// </summary>
        public void OnCloseAction()
        {
            SetPreviousActiveToActiveIfRequired();
            TheItemNameDisplaySignals.SetDisplayText.Dispatch(storedDisplayName);
            UpdateInventoryIcon();
        }

        #endregion

        #region _Private_Methods
        /// <summary>
        /// Items are placed only when the list fits inside ItemSlotsNew. With more items than
        /// slots, nothing is moved, but OnSlotsReordered still fires.
        /// </summary>
        private void ReorderSlots()
        {
            
            //Not sure if its the best way to do , but this re-orders the inventory items
            //after one is removed.
			var i = 0;

			for ( i = 0 ; i < _slotItems.Count ; ++i )
			{
				var item = _slotItems[ i ];

                if (_slotItems.Count <= ItemSlotsNew.Count)
				{
                    var slot = ItemSlotsNew[i];
                    item.ParentAndPositionItem(slot.TheRectTransform);
                }
			}
            TheInventorySignals.OnSlotsReordered.Dispatch();

		}

        /// <summary>
        /// Adds straight to the front of the list and skips the active-item rules of
        /// AddItemToInventory.
        /// </summary>
        public void AddItemToSlotMain(GrabbableItem inventoryItemMono)
        {
            inventoryItemMono.OnItemAquired();
           
            TheInventorySignals.ItemAquired.Dispatch(inventoryItemMono);
            AddItemToSlot(inventoryItemMono);
            ReorderSlots();
            SetSelectionIfRequired();
            UpdateInventoryIcon();


        }

        /// <summary>
        /// An item already in the list is ignored. With -1 the item goes to the front and existing
        /// items move back one place, so the newest item shows in slot 0. Any other index must lie
        /// in 0..Count, or List.Insert throws.
        /// </summary>
        public void AddItemToSlot(GrabbableItem inventoryItemMono, int slotIndex = -1)
        {
            if (!_slotItems.Contains(inventoryItemMono))
            {
               inventoryItemMono.TheState = StandardItem.ItemState.InventoryItem;
                               
				if ( slotIndex == -1 )
				{
					_slotItems.Insert( 0, inventoryItemMono );
				}
				else
				{
					_slotItems.Insert( slotIndex, inventoryItemMono );
				}
			}
            UpdateInventoryIcon();
        }

        private void RemoveItemFromSlot( GrabbableItem inventoryItemMono )
		{
			_slotItems.Remove( inventoryItemMono );

            ReorderSlots();
		}

		/// <summary>
		/// With stack the item is appended instead of put at the front. With [A,B] and active C,
		/// stack gives [A,B,C], otherwise [C,A,B].
		/// </summary>
		private void PutActiveItemBackInSlot( bool stack = false )
		{
			if ( HasActiveItem() )
			{
				int index = 0;
				if ( stack )
				{
					index = _slotItems.Count;
				}
				AddItemToSlot( _activeItemMono, index );
				_activeItemMono = null;
				ReorderSlots();
			}
        }


		/// <summary>
		/// Needs an active item, since ReturnIcon is called on it without a check. UseActiveItem
		/// checks this first.
		/// </summary>
		private void DestroyActiveItem()
		{
			_activeItemMono.ReturnIcon();
			_activeItemMono = null;
			TheInventorySignals.ActiveItemChanged.Dispatch( _activeItemMono );
		}

		private void SelectFirstSlotItem()
		{
			if ( !HasSlotItems() )
			{
				return;
			}
            _selected = 0;
        }

        /// <summary>
        /// The selection is repaired first, so with any list items the index is valid. Null comes
        /// back only when the list is empty.
        /// </summary>
        public GrabbableItem GetSelectedItem()
		{
            SetSelectionIfRequired();
            return HasSlotItems() ? _slotItems[_selected] : null;
        }

        /// <summary>
        /// The animator counts slots from 1: list index 0 sends 1, and a selection of -1 sends 0.
        /// </summary>
        public int GetSelectionIndexForAnimator()
        {
            SetSelectionIfRequired();
            return _selected + 1;
        }
        //either returns the active item or null
        public GrabbableItem GetActiveItem()
		{
			return _activeItemMono;
		}


        //This fixes issue where if you drop an item , then take it out of the inventory , then put it away ,
        //it scales to smaller on the active slot .
        public void SetActiveToCorrectScale()
        {
            if (_activeItemMono != null)
            {
                _activeItemMono.Icon.TheRectTransform.localScale = Vector3.one;
            }
        }

        //This is mainly for what happens when the Idle layer activates but the animating layer has not activated to repark the active item.
        public void  SetPreviousActiveToActiveIfRequired()
        {
            if (!TheAnimatorDriver.TheInventoryAnimatorParams.Equip)
            {
                SetActiveItem(GetActiveItem());
            }
        }


        /// <summary>
        /// Passing null puts any active item back into the list and leaves the active slot empty.
        /// The new item is removed from the list, so it is not in two places.
        /// </summary>
        public void SetActiveItem( GrabbableItem itemMonoToActive, bool stack = false)
		{
			PutActiveItemBackInSlot( stack );

            if ( itemMonoToActive != null )
			{
                if (_activeItemMono != null)
                {
                    _activeItemMono.TheState = StandardItem.ItemState.InventoryItem;
                }

                _activeItemMono = itemMonoToActive;
                _activeItemMono.ParentAndPositionItem(ActiveSlotMono.TheRectTransform);
                RemoveItemFromSlot(_activeItemMono);
                _activeItemMono.TheState = StandardItem.ItemState.ActiveInventoryItem;
            }
			TheInventorySignals.ActiveItemChanged.Dispatch( _activeItemMono );
			ReorderSlots();
			UpdateInventoryIcon();
			
		}

		/// <summary>
		/// Swaps the selected item for replaceItem at the same index and loads replaceItem into the
		/// examine menu. If the replaced item was the active one, replaceItem becomes active
		/// instead.
		/// </summary>
		public void ReplaceSelected( GrabbableItem replaceItem )
		{
			var selectedItemMono = GetSelectedItem();
			selectedItemMono.TheState = StandardItem.ItemState.Removed;
			selectedItemMono.ReturnItemToHolding();
            RemoveItemFromSlot( selectedItemMono );

            if ( _activeItemMono == selectedItemMono )
            {
                _activeItemMono = null;
                SetActiveItem(replaceItem);
            }

            // The removed item's icon is parented under its own item transform, which takes it out
            // of the slot UI.
            selectedItemMono.Icon.TheRectTransform.parent = selectedItemMono.ItemTransform;
			ReorderSlots();
			AddItemToSlot( replaceItem, _selected );
            replaceItem.OnItemAquired();
            //Update the menu items
            TheExamineMenuMono.AddItem( replaceItem );
            TheExamineMenuMono.AddItemRender( replaceItem.ItemRender );
            ReorderSlots();
            UpdateInventoryIcon();
        }

		/// <summary>
		/// Run when the animator enters the Equip base layer (see OnEnable). It moves the selected
		/// list item into the active slot.
		/// </summary>
		public void SetSelectionToActive()
		{
			var selectedItemMono = GetSelectedItem();
			if ( selectedItemMono != null )
			{
				SetActiveItem( selectedItemMono );
			}
		}

        private void SetSelectionIfRequired()
        {
            if (IsNothingSelected())
            {
                SelectFirstSlotItem();
            }
        }

        /// <summary>
        /// The name shown is chosen in this order: the pending combine item first, then the
        /// selected item (its examine name while the inspect menu is open), then the active item
        /// when the list is empty.
        /// </summary>
        private void SetDisplayItemNameToSelectedItem()
        {
            if(_combineItem != null)
            {//Combine item selected try display that first
                TheItemNameDisplaySignals.SetDisplayText.Dispatch(_combineItem.GetDisplayName());
            }
            else
            {
                var item = GetSelectedItem();
                if (item != null)
                {
                    if (inspectMenuOpen)
                    {
                        TheItemNameDisplaySignals.SetDisplayText.Dispatch(item.GetExamineDisplayName());
                    }
                    else
                    {
                        TheItemNameDisplaySignals.SetDisplayText.Dispatch(item.GetDisplayName());
                    }
                }else if (HasActiveItem())
                {
                    TheItemNameDisplaySignals.SetDisplayText.Dispatch(_activeItemMono.GetDisplayName());
                }
            }
           
        }

        #endregion




        public bool HasActiveItem()
		{
			return _activeItemMono != null;
		}

		public bool HasSlotItems()
		{
			return _slotItems.Count > 0;
		}

		/// <summary>
		/// Also true for any index left behind after the list shrank, such as 3 in a list of 3.
		/// </summary>
		private bool IsNothingSelected()
		{
			return _selected < 0 || _slotItems.Count <= _selected;
		}
#region _Debug_Methods

		public override string ToString()
		{
			string str = string.Empty;
			str += "Select: " + _selected + "\n";
			return str;
		}

        /// <summary>
        /// Each Add(state).To(signals) pairs an InventoryState with the signals listed beside it on
        /// the state handler. The last entry runs an action on entering the OpenIdle animator layer
        /// and moves to the Open state only if the animator's Open parameter is still true.
        /// </summary>
        private void SetUpSignalStateChanges()
        {
            var signals = TheInventorySignals;
            var animatorSignals = TheAnimatorSignals;

            _stateHandler
                .Add(InventoryState.ExamineMenu).To(new Signal[] { signals.OpenExamineMenu })
                .Add(InventoryState.CombineMenu).To(new Signal[] { signals.CloseExamineMenu, signals.OpenCombineMenu })
                .Add(InventoryState.Closed).To(new Signal[] { animatorSignals.BaseLayer_Idle.OnEnter })
                .Add(InventoryState.WaitingForAnimatorOpening).To(new Signal[] { signals.Open, signals.SetSelection })
                .Add(InventoryState.WaitingForAnimatorCloseing).To(new Signal[] { signals.Close })
                .Add(InventoryState.Open).To(new Signal[] { signals.CloseCombineMenu });

            _stateHandler.Add(new Action(() =>
            {
                if (TheAnimatorDriver.TheInventoryAnimatorParams.Open)
                {
                    signals.SetState.Dispatch(InventoryState.Open);
                }
            })).To(new Signal[] { animatorSignals.BaseLayer_OpenIdle.OnEnter });
        }

		/// <summary>
		/// The handler properties (TheSignalHandler, TheInventorySignals, TheAnimatorSignals and
		/// the others) must be set before this runs, since they are used without checks. A new
		/// state handler is built on each call.
		/// </summary>
		[UnityMessage]
		public void OnEnable()
		{
            _stateHandler = new InventoryStateChangeSignalHandler(TheInventorySignals.SetState);
            SetUpSignalStateChanges();
            TheSignalHandler.AddActionToSignal(UseCombineItem, TheInventorySignals.UseCombineItem);
            TheSignalHandler.AddActionToSignal(UseCombineTarget, TheInventorySignals.UseCombineTarget);
            TheSignalHandler.AddActionToSignal<ITwoAxisControl>(axis => TheExamineMenuMono.MoveItem(axis.Value, Time.deltaTime), TheInventorySignals.MoveExamineItem);
            TheSignalHandler.AddActionToSignal<Vector2>(axis => TheExamineMenuMono.MoveItemPointer(axis), TheInventorySignals.PointerMoveExamineItem);
            TheSignalHandler.AddActionToSignal(() => TheExamineMenuMono.ExamineItem(), TheInventorySignals.ExamineItem);

            // The inspect flag is set before the name refresh so the examine name is shown.
            // Setting the inventory canvas alpha to 0 hides it while the examine menu is up.
            TheSignalHandler.AddActionToSignal(() =>
            {
                inspectMenuOpen = true;
                SetDisplayItemNameToSelectedItem();

                TheExamineMenuMono.AddItem(GetSelectedItem());
                TheExamineMenuMono.AddItemRender(GetSelectedItem().ItemRender);
                TheExamineMenuMono.ShowMenu();
                TheCanvasGroup.alpha = 0;
            },
            TheInventorySignals.OpenExamineMenu);

            TheSignalHandler.AddActionToSignal(() =>
            {
                inspectMenuOpen = false;
                SetDisplayItemNameToSelectedItem();

                TheExamineMenuMono.HideMenu();
                TheCanvasGroup.alpha = 1;
            },
            TheInventorySignals.CloseExamineMenu);

            TheSignalHandler.AddActionToSignal(() =>
            {
                TheAnimatorDriver.ToClose();
                UpdateInventoryIcon();
            },
            TheInventorySignals.Close);

            // Hides the inventory button, and shows the no-item icon only when the list is empty.
            TheSignalHandler.AddActionToSignals(() =>
            {
                TheAnimatorDriver.ToOpen();
                TheInventorySignals.DisplayInventoryButton.Dispatch(false);
                if (_slotItems.Count > 0)
                {
                    TheInventorySignals.HideNoItemIcon.Dispatch();
                }else{
                    TheInventorySignals.ShowNoItemIcon.Dispatch();
                }
            }
            , TheInventorySignals.Open
            );

            TheSignalHandler.AddActionToSignal(() => {TheAnimatorDriver.ToEquip(); }, TheInventorySignals.SetSelection);
            
            // Only the menu's y position changes, to line up with the selected item's icon; x and
            // z stay the same.
            TheSignalHandler.AddActionToSignal(() =>
            {
                TheAnimatorDriver.TheInventoryAnimatorParams.ExamineMenu = true;
              var newExamineMenuPos = ExamineMenu.position;

                newExamineMenuPos.y = GetSelectedItem().Icon.TheRectTransform.position.y;


                ExamineMenu.position = newExamineMenuPos;
                ExamineMenu.gameObject.SetActive(true);
            }
            , TheInventorySignals.OpenCombineMenu);

            // Focus goes to the selected item's slot, which is the icon's parent. Clearing
            // _combineItem then makes the name display fall back to the selection.
            TheSignalHandler.AddActionToSignal(() =>
            {
                    TheAnimatorDriver.TheInventoryAnimatorParams.ExamineMenu = false;

                    EventSystem.current.SetSelectedGameObject(GetSelectedItem().Icon.TheRectTransform.parent.gameObject);

                _combineItem = null;
            }
            , TheInventorySignals.CloseCombineMenu);
            

            TheSignalHandler.AddActionToSignal<InventoryItemSlot>(slotItem =>
            {
                    SetSelection(slotItem.SlotNumber);
            }, TheInventorySignals.SetSelectionToItemNew);

            TheSignalHandler.AddActionToSignal(new Dictionary<Signal, Action>
            {
                { TheAnimatorSignals.BaseLayer_Equip.OnEnter, SetSelectionToActive }
            });

			TheSignalHandler.AddActionToSignal( QuickSwapLeft, TheInventorySignals.QuickSwapLeft );
			TheSignalHandler.AddActionToSignal( QuickSwapRight, TheInventorySignals.QuickSwapRight );

            TheSignalHandler.AddActionToSignal<InventoryItemSlot>(Combine,
                TheInventorySignals.Combine);

            TheSignalHandler.AddActionToSignal(() =>
                {
                    var lookItem = GetSelectedItem();
                    if (lookItem != null)
                    {
                        lookItem.OnLook();
                    }
                },
                TheInventorySignals.LookAtItem.OnUp);

            TheSignalHandler.AddActionToSignal(() => SetDisplayItemNameToSelectedItem(), TheInventorySignals.UpdateItemDisplayText);


            // A slot number outside the list leaves _combineItem unchanged, and a null slot clears
            // it.
            TheSignalHandler.AddActionToSignal<InventoryItemSlot>(x =>
            {
                if (x != null)
                {
                    if (_slotItems.Count > 0 && x.SlotNumber < _slotItems.Count)
                    {
                        _combineItem = _slotItems[x.SlotNumber];
                    }
                }
                else
                {
                    _combineItem = null;
                }
               
            }, TheInventorySignals.SetCombineItem);
        }

        /// <summary>
        /// The item picked as the first half of a combine. SetCombineItem sets it, CloseCombineMenu
        /// clears it, and the name display shows it first.
        /// </summary>
        GrabbableItem _combineItem;

        /// <summary>
        /// Raises the selected item's UsedOn with the item in the given slot as its argument.
        /// </summary>
        public void Combine(InventoryItemSlot itemSlot)
        {
            GetSelectedItem().UsedOn.Invoke(_slotItems[itemSlot.SlotNumber]);
        }

        /// <summary>
        /// Set by the examine menu open and close actions in OnEnable. Here it only decides between
        /// the examine name and the normal name.
        /// </summary>
        bool inspectMenuOpen = false;
        

		public void InitAnimatorMachine( Animator animator )
		{
			TheAnimatorMachine = new AnimatorMachine( animator, TheAnimatorSignals.GetStateList() );
		}

		/// <summary>
		/// The ExamineMenu parameter is forced off whenever the inventory is not open. Then the
		/// animator machine ticks and Selection is refreshed.
		/// </summary>
		public void Update()
		{
            if (!TheAnimatorDriver.TheInventoryAnimatorParams.Open
                && TheAnimatorDriver.TheInventoryAnimatorParams.ExamineMenu)
            {
                TheAnimatorDriver.TheInventoryAnimatorParams.ExamineMenu = false;
            }

			TheAnimatorMachine.Update();
			UpdateSelectionIndex();
        }

        /// <summary>
        /// Sends -1 while the inventory is closed, and the 1-based selection while it is open.
        /// </summary>
        public void UpdateSelectionIndex()
        {
            if (TheAnimatorDriver.TheInventoryAnimatorParams.Open)
            {
                TheAnimatorDriver.TheInventoryAnimatorParams.Selection = GetSelectionIndexForAnimator();
            }
            else
            {
                TheAnimatorDriver.TheInventoryAnimatorParams.Selection = -1;
            }
        }


		public void LateUpdate()
		{
			TheAnimatorMachine.LateUpdate();
		}

		public int GetSelectionIndex()
		{
			return _selected;
		}

        /// <summary>
        /// There are three cases. With an active item, neither the button nor the empty icon is
        /// shown. With only list items, the button is shown. With no items at all, the empty icon
        /// is shown.
        /// </summary>
        private void UpdateInventoryIcon()
        {
            if (HasActiveItem())
            {
                TheInventorySignals.DisplayInventoryButton.Dispatch(false);
                TheInventorySignals.HideNoItemIcon.Dispatch();
            }
            else
            {
                if (_slotItems.Count > 0)
                {
                    TheInventorySignals.DisplayInventoryButton.Dispatch(true);
                    TheInventorySignals.HideNoItemIcon.Dispatch();
                }
                else
                {
                    TheInventorySignals.DisplayInventoryButton.Dispatch(false);
                    TheInventorySignals.ShowNoItemIcon.Dispatch();
                }
            }
        }

        /// <summary>
        /// Acts only while the inventory button is not displayed. The last list item becomes active
        /// and the old active item goes to the front: active X with [A,B,C] becomes active C with
        /// [X,A,B].
        /// </summary>
        private void QuickSwapLeft()
        {
			if (!TheAnimatorDriver.TheInventoryAnimatorParams.DisplayInvButton)
			{
				if (_slotItems.Count > 0 )
				{
				_selected = _slotItems.Count - 1;
				SetActiveItem( GetSelectedItem());
				}
			}
            if (HasActiveItem())
            {
                TheAnimatorDriver.TheInventoryAnimatorParams.ResetPopActiveItem();
                TheAnimatorDriver.TheInventoryAnimatorParams.SetPopActiveItem();
            }
		}

        /// <summary>
        /// The mirror of QuickSwapLeft. The first item becomes active and the old active item is
        /// appended: active X with [A,B,C] becomes active A with [B,C,X].
        /// </summary>
        private void QuickSwapRight()
        {
			if (!TheAnimatorDriver.TheInventoryAnimatorParams.DisplayInvButton && _slotItems.Count > 0)
			{
				if (_slotItems.Count > 0)
				{
				_selected = 0;
				SetActiveItem(GetSelectedItem(),true);
				}
			}
			if (HasActiveItem())
			{
				TheAnimatorDriver.TheInventoryAnimatorParams.ResetPopActiveItem();
				TheAnimatorDriver.TheInventoryAnimatorParams.SetPopActiveItem();
            }
        }
        #endregion // _Debug_Methods
    }
}
