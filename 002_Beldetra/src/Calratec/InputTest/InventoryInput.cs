/*
 * Defines the inventory's signal hub and an input map that turns button and axis input into those
 * signals, depending on which inventory state is active. ConstructMap hooks SetState so other code
 * can switch states by dispatching an InventoryState. It then builds six InputHandlingStates, each
 * binding inputs to actions whose handlers dispatch signals, and finally selects Closed. Cancel is
 * bound in every state: it dispatches Open from Closed, Close (after any submenu closes) from the
 * open, combine and examine states, and TryToOpen from both animator-wait states. The open and
 * combine states also feed selection, cancel and movement to the injected menu signals.
 */
using Assets.Beldetra.IoC;
using Calratec;
using Calratec.InputManager;
using Beldetra.Inventory;
using strange.extensions.signal.impl;
using UnityEngine;
using System;
using Beldetra.Refactored;

namespace Calratec.InputTest
{
	/// <summary>
	/// Holder of signals that the input maps dispatch and other objects subscribe to; each Signal
	/// is created with the object, so no field starts out null.
	/// </summary>
	public class InventorySignals
	{
		public Signal Close = new Signal();
		public Signal Open = new Signal ();
		public Signal TryToOpen = new Signal ();
		public Signal<InventoryState> SetState = new Signal<InventoryState> ();
		public Signal SetSelection = new Signal ();
		public Signal<InventoryItemSlot> SetSelectionToItemNew = new Signal<InventoryItemSlot> ();
		public Signal OpenCombineMenu = new Signal ();
		public Signal CloseCombineMenu = new Signal ();
		public Signal FocusCurrentItem = new Signal ();
		public Signal StartCombine = new Signal ();
		public Signal EndCombine = new Signal ();
		public Signal TryCombine = new Signal ();
		public Signal UseCombineItem = new Signal ();
		public Signal UseCombineTarget = new Signal ();
		public Signal<InventoryItemSlot> Combine = new Signal<InventoryItemSlot>();
		public Signal OpenExamineMenu = new Signal ();
		public Signal CloseExamineMenu = new Signal ();
		public Signal<ITwoAxisControl> MoveExamineItem = new Signal<ITwoAxisControl> ();
		public Signal<Vector2> PointerMoveExamineItem = new Signal<Vector2> ();
		public Signal ExamineItem = new Signal ();
		public Signal TryToQuickSwap = new Signal ();
		public Signal QuickSwapLeft = new Signal ();
		public Signal QuickSwapRight = new Signal();
		public ButtonSignal LookAtItem = new ButtonSignal();
		public Signal<GrabbableItem> ItemAquired = new Signal<GrabbableItem>();
		public Signal<bool> DisplayInventoryButton = new Signal<bool> ();
		public Signal<GrabbableItem> ActiveItemChanged = new Signal<GrabbableItem> ();
		/// <summary>
		/// A query hook rather than a signal: until another object assigns it, calling it returns
		/// null.
		/// </summary>
		public Func<GrabbableItem> GetActiveGrabItem = () => null;
		public Signal Show = new Signal();
		public Signal Hide = new Signal();
		public Signal ShowNoItemIcon = new Signal();
		public Signal HideNoItemIcon = new Signal();
		public Signal<GrabbableItem> AddGrabItem = new Signal<GrabbableItem>();
		public Signal<GrabbableItem> AddGrabItemAndSetActive = new Signal<GrabbableItem>();
		public Signal<GrabbableItem> AddGrabItemAndSetActiveWithoutPop = new Signal<GrabbableItem> ();
		public Signal<GrabbableItem> AddGrabItemToSlots = new Signal<GrabbableItem>();
		public Signal PlayUseActiveItemAnimation = new Signal();
		public Signal<GrabbableItem> ReplaceSelected = new Signal<GrabbableItem> ();
		/// <summary>
		/// Returns false until another object assigns it.
		/// </summary>
		public Func<bool> CanCombineItems = () => false;
		public Signal UpdateItemDisplayText = new Signal();
		public Signal<InventoryItemSlot> SetCombineItem = new Signal<InventoryItemSlot> ();
		public Signal OnSlotsReordered = new Signal();
		public Signal MouseOver = new Signal ();
	}
/// <summary>
/// The state ids registered here are the six InventoryState values built in ConstructMap, each cast
/// to int.
/// </summary>
public class InventoryInputMap : StateDrivenInputContext
{
	[Inject]
	public InventorySignals InventorySignals { get; set; }

	[Inject]
	public Calratec.Menu.MenuSignals menuSignals { get; set; }  

	int _lastState = -1;

		[PostConstruct]
		public void OnRegister()
		{
		}

		/// <summary>
		/// True in InventoryOpen, Combine and InventoryOpenExamine; false in Closed and in both
		/// animator-wait states.
		/// </summary>
		public bool IsInExamineState()
		{
			return ActiveState.State == ((int)InventoryState.InventoryOpen) || 
				ActiveState.State == (((int)InventoryState.Combine)) ||
				ActiveState.State == (int)InventoryState.InventoryOpenExamine;
		}

		public bool ExamineMenuOpened ()
		{
			return ActiveState.State == (int)InventoryState.InventoryOpenExamine;
		}

	protected override void ConstructMap ()
	{
		DefaultPriority = 7;

		// Lets other code change the active state by dispatching an InventoryState, which is cast
		// to the same int id each state below is created with.
		InventorySignals.SetState.AddListener((InventoryState state) => SetState((int)state));

		InOpenState ();
		InClosedState ();
		InWaitingForAnimatorOpening ();
		InWaitingForAnimatorCloseing ();
		InCombineMenuState ();
		InExamineMenuState ();

		// Runs only after all six states are added, so the map starts in Closed.
		SetState ((int)InventoryState.Closed);
	}

	void InExamineMenuState ()
	{
		/// create a state for when the button is active
		var state = new InputHandlingState (
			(int)InventoryState.InventoryOpenExamine, 
			(int)MenuStateIds.MenuSubLvl2
		);

		var examineAction = new ButtonAction ();
		examineAction.OnDown += () => {
			InventorySignals.ExamineItem.Dispatch ();
		};
		state.AddButtonAction ((int)InputId.Defend, examineAction);

		var closeMenuAction = new ButtonAction ();
		// Fires on release, not press, so letting go of LookAt leaves the examine menu.
		closeMenuAction.OnUp += () => {
			InventorySignals.CloseExamineMenu.Dispatch ();
		};
		
		state.AddButtonAction ((int)InputId.LookAt, closeMenuAction);


		var closeInventoryAction = new ButtonAction ();
		closeInventoryAction.OnDown += () => {
			// Closes the examine and combine menus before the inventory itself, so listeners of
			// those submenu signals run before Close listeners.
			InventorySignals.CloseExamineMenu.Dispatch ();
			InventorySignals.CloseCombineMenu.Dispatch ();
			InventorySignals.Close.Dispatch();
		};

		state.AddButtonAction ((int)InputId.Cancel, closeInventoryAction);

		// The Examine game input is forwarded straight to the LookAtItem ButtonSignal rather than
		// through a hand-built ButtonAction.
		state.AddAction (InventorySignals.LookAtItem, ButtonGameInputs.Examine);

		var examineTwoAxisAction = new TwoAxisAction(0.0f);
		// Passes on the axis control itself, so listeners read its values to move the examined
		// item.
		examineTwoAxisAction.OnStay = (ITwoAxisControl x) => {
			InventorySignals.MoveExamineItem.Dispatch(x);
		};


		state.AddTwoAxisAction ((int)TwoAxisIds.InspectObject, examineTwoAxisAction);

		AddState (state);
	}

	void InWaitingForAnimatorOpening ()
	{
		// Unlike Closed, this state dispatches TryToOpen and TryToQuickSwap rather than Open or
		// the direction-specific swaps.
		var state = new InputHandlingState ((int)InventoryState.WaitingForAnimatorHighPri);

		var openAction = new ButtonAction ();
		openAction.OnDown += () => {
			InventorySignals.TryToOpen.Dispatch ();
		};

		// One action serves both auxiliary buttons, so the swap direction is not passed on.
		var quickSwapAction = new ButtonAction ();
		quickSwapAction.OnDown += () =>
		{
			InventorySignals.TryToQuickSwap.Dispatch ();
		};
			state.AddButtonAction ((int)ButtonGameInputs.LeftAuxiliary, quickSwapAction);
			state.AddButtonAction ((int)ButtonGameInputs.RightAuxiliary, quickSwapAction);
		state.AddButtonAction (InputId.Cancel, openAction);
		// Select, LookAt and InspectObject get actions with no handlers, so these inputs dispatch
		// nothing while this state is active.
		state.AddButtonAction ((int)ButtonGameInputs.Select, new ButtonAction ());
		state.AddButtonAction (InputId.LookAt, new ButtonAction ());

		state.AddTwoAxisAction ((int)TwoAxisIds.InspectObject, new TwoAxisAction ()); /// dummy


		AddState (state);
	}


	void InWaitingForAnimatorCloseing ()
	{
		// Mirrors the opening wait state: Cancel dispatches TryToOpen and either auxiliary button
		// dispatches TryToQuickSwap; Defend and LookAt get empty actions.
		var state = new InputHandlingState ((int)InventoryState.WaitingForAnimatorHighPri2);

		///  can't break out of using item in into not using item state
		///  picker will notify use item state done w/ NotActiveState


		var openAction = new ButtonAction ();
		openAction.OnDown += () => {
			InventorySignals.TryToOpen.Dispatch ();
		};

		state.AddButtonAction (InputId.Cancel, openAction);

			var quickSwapAction = new ButtonAction ();
			quickSwapAction.OnDown += () => {
				InventorySignals.TryToQuickSwap.Dispatch ();
			};

			state.AddButtonAction ((int)ButtonGameInputs.LeftAuxiliary, quickSwapAction);
			state.AddButtonAction ((int)ButtonGameInputs.RightAuxiliary, quickSwapAction);


		state.AddButtonAction (InputId.Defend, new ButtonAction ());
		state.AddButtonAction (InputId.LookAt, new ButtonAction ());

		AddState (state);
	}

	void InClosedState()
	{
		/// create a state for when the button is off
		var state = new InputHandlingState ((int)InventoryState.Closed);

		// From Closed, Cancel opens the inventory directly with Open, not TryToOpen.
		var prevUpAction = new ButtonAction ();
		prevUpAction.OnDown += () => {
				InventorySignals.Open.Dispatch ();
		};
		state.AddButtonAction (InputId.Cancel, prevUpAction);

		// Here each auxiliary button has its own action, so the direction reaches listeners as
		// QuickSwapLeft or QuickSwapRight.
		var quickSwapLeft = new ButtonAction ();
		quickSwapLeft.OnDown += () => {
				InventorySignals.QuickSwapLeft.Dispatch ();
		};
			state.AddButtonAction ((int)ButtonGameInputs.LeftAuxiliary, quickSwapLeft);

		var quickSwapRight = new ButtonAction ();
		quickSwapRight.OnDown += () => {
				InventorySignals.QuickSwapRight.Dispatch ();
		};
			state.AddButtonAction ((int)ButtonGameInputs.RightAuxiliary, quickSwapRight);

		AddState (state);
	}


	void InCombineMenuState ()
	{
		/// create a state for when the button is active
		var state = new InputHandlingState (
			(int)InventoryState.Combine, 
			(int)MenuStateIds.MenuSubLvl2
		);

		// Pressing Cancel closes the combine menu first and then the whole inventory.
		var examineAction = new ButtonAction ();
		examineAction.OnDown += () => {
			InventorySignals.CloseCombineMenu.Dispatch ();
			InventorySignals.Close.Dispatch();
		};

		state.AddButtonAction (InputId.Cancel, examineAction);

		// Move and InventorySelect both dispatch MenuSelect.
		state.AddAction (menuSignals.Select, ButtonGameInputs.Select);
		state.AddAction (menuSignals.Cancel, ButtonGameInputs.Cancel);
		state.AddAction (InventorySignals.LookAtItem, ButtonGameInputs.Examine);
		state.AddAction (menuSignals.MenuSelect, TwoAxisGameInputs.Move);
		state.AddAction (menuSignals.MenuSelect, TwoAxisGameInputs.InventorySelect);

		AddState (state);
	}

	void InOpenState ()
	{
		/// create a state for when the button is active
		var state = new InputHandlingState (
			(int)InventoryState.InventoryOpen, 
			(int)MenuStateIds.MenuSubLvl2
		);


		// Pressing Cancel dispatches Close only, without the submenu closes done in the combine
		// and examine states.
		var closeAction = new ButtonAction ();
		closeAction.OnDown += () => {
			InventorySignals.Close.Dispatch ();
		};
		state.AddButtonAction ((int)InputId.Cancel, closeAction);

		state.AddAction (menuSignals.Cancel, ButtonGameInputs.Cancel);
		// Unlike the combine state, Select here dispatches menuSignals.Examine instead of
		// menuSignals.Select.
		state.AddAction (menuSignals.Examine, ButtonGameInputs.Select);
		state.AddAction (InventorySignals.LookAtItem, ButtonGameInputs.Examine);
		state.AddAction (menuSignals.MenuSelect, TwoAxisGameInputs.Move);
		state.AddAction (menuSignals.MenuSelect, TwoAxisGameInputs.InventorySelect);

		AddState (state);
	}

	public override void Update ()
	{
		base.Update ();
	}
}
}
