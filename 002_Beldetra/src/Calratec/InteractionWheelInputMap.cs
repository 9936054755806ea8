/*
 * Declares the interaction wheel's signal hub and an input map that drives the wheel through five
 * states. ConstructMap hooks SetState so other code can switch states, replaces GetState with a
 * reader of the live active state, builds the states and starts in Closed. Releasing Select in
 * Closed, Open or WaitingForAnimator dispatches WheelAboutToClose and then ToButtonActive, while
 * in ButtonActive pressing or holding Select dispatches Open. In Open and both animator-wait
 * states, Cancel dispatches the inventory's TryToOpen instead of a wheel signal.
 */
using System;
using UnityEngine;
using BGLog = BGLogging.BGLog;
using Calratec.InputManager;
using strange.extensions.signal.impl;
using Assets.Beldetra.IoC;
using Beldetra.Refactored;

namespace Calratec
{

	/// <summary>
	/// The Func fields are query hooks that return their defaults (false, null, Closed) until
	/// another object assigns them; the input map below assigns GetState.
	/// </summary>
	public class InteractionWheelSignals
	{
		public Func<bool> IsGrabWheel = () => false;
		public Func<bool> IsHeadLookEnabled = () => false;
		public Func<Beldetra.InteractiveItem.IBeldetraItem> GetNowItem = () => null;

		/// <summary>
		/// Axis from game controller Dpad
		/// </summary>
		public Signal<ITwoAxisControl> Navigator = new Signal<ITwoAxisControl> ();

		/// <summary>
		/// Pointer Input from  game controller Right Stick
		/// </summary>
		public Signal<Vector2> PointerNavigator = new Signal<Vector2> ();
		public Signal Open = new Signal();
		public Signal<Vector3> OpenMouse = new Signal<Vector3>();
		public Signal QuickExamineButtonPress = new Signal();
		public Signal QuickExamine = new Signal();
		public Signal RemoveAllItems = new Signal();
		public Signal RemoveNextItem = new Signal();
		public Signal<bool> SetHeadLookAtEnabled = new Signal<bool> ();
		public Signal<Beldetra.InteractiveItem.IBeldetraItem> SetNextItem = new Signal<Beldetra.InteractiveItem.IBeldetraItem>();
		public Signal<Beldetra.InteractiveItem.IBeldetraItem> SetNowItem = new Signal<Beldetra.InteractiveItem.IBeldetraItem>();
		public Signal<InteractionWheelState> SetState = new Signal<InteractionWheelState>();
		public Signal ToButtonActive = new Signal();
		public Signal AnimatorToClose = new Signal();
		public Signal WheelAboutToClose = new Signal ();
		public Signal<bool> WheelHasItem = new Signal<bool>();
		public Signal AnimatorToButtonActive = new Signal();
		public Signal SuspendHighlighting = new Signal ();
		public Signal ContinueHighlighting = new Signal ();
		public Signal UpdateDisplayText = new Signal();
		public Func<InteractionWheelState> GetState = () => InteractionWheelState.Closed;
		public Signal UpdateGrabWheel = new Signal ();
		public Signal ForceWheelToHaveNoItem = new Signal ();
	}

	/// <summary>
	/// States are keyed by InteractionWheelState values cast to int.
	/// </summary>
	public class InteractionWheelInputMap : StateDrivenInputContext
	{
		[Inject]
		public InteractionWheelSignals WheelSignals { get; set; }

		[Inject]
		public PlayerSignals ThePlayerSignals { get; set; }

		/// <summary>
		/// Only needed to TryToOpen. TryToOpen dispatches Open 
		/// </summary>
		[Inject]
		public Calratec.InputTest.InventorySignals InventorySignals { get; set; }


		[PostConstruct]
		public void OnRegister()
		{
		}

		protected override void ConstructMap ()
		{
			// This map sets 8; the inventory map sets 7.
			DefaultPriority = 8;

			WheelSignals.SetState.AddListener((InteractionWheelState state) => SetState((int)state));
			// Reads ActiveState at call time, so callers always get the current state; before
			// ConstructMap runs, the Closed default is returned instead.
			WheelSignals.GetState = () => ((InteractionWheelState)ActiveState.State);
			InOpenState ();
			InButtonActiveState ();
			InCloseState ();
			InWaitingForAnimatorHighPri ();
			InWaitingForAnimatorCloseing ();

			// Selected only after all five states are added.
			SetState ((int)InteractionWheelState.Closed);
		}

		void InCloseState ()
		{

			var state = new InputHandlingState ((int)InteractionWheelState.Closed);

			var prevMouseUpAction = new ButtonAction ();
			// WheelAboutToClose is dispatched before ToButtonActive, so its listeners run first.
			prevMouseUpAction.OnUp += () => {
				WheelSignals.WheelAboutToClose.Dispatch();
				WheelSignals.ToButtonActive.Dispatch ();
				///notify game to de-activate the pouch
			};
			state.AddButtonAction ((int)ButtonGameInputs.Select, prevMouseUpAction);
			AddState (state);
		}

		void InWaitingForAnimatorHighPri ()
		{
			/// create a state for when the button is active
			var state = new InputHandlingState (
				(int)InteractionWheelState.WaitingForAnimator, 
				(int)MenuStateIds.MenuSub
			);

			var openAction = new ButtonAction();
			openAction.OnDown += () => {
				// Cancel goes to the inventory's TryToOpen, not to a wheel signal.
				InventorySignals.TryToOpen.Dispatch();
			};
			state.AddButtonAction (InputId.Cancel, openAction);

			var mouseUpAction = new ButtonAction ();
			// Same release sequence as in Closed and Open, with UpdateGrabWheel dispatched between
			// WheelAboutToClose and ToButtonActive.
			mouseUpAction.OnUp += () => {
				WheelSignals.WheelAboutToClose.Dispatch();
				WheelSignals.UpdateGrabWheel.Dispatch();

				//notify game to de-activate the pouch
				WheelSignals.ToButtonActive.Dispatch ();
			};
			state.AddButtonAction ((int)ButtonGameInputs.Select, mouseUpAction);


			var twoAxisAction = new TwoAxisAction ();
			// Directional input still navigates the wheel during this wait, by passing the axis
			// control to Navigator.
			twoAxisAction.OnStay += (ITwoAxisControl axis) => {
				WheelSignals.Navigator.Dispatch(axis);
			};

			state.AddTwoAxisAction ((int)TwoAxisGameInputs.Move, twoAxisAction);


			AddState (state);
		}

		void InWaitingForAnimatorCloseing ()
		{
			/// create a state for when the button is active
			var state = new InputHandlingState (
				(int)InteractionWheelState.WaitingforAnimatorClosing, 
				(int)MenuStateIds.MenuSub
			);

			/// can't close the wheel if animator not ready
			/// when anim event does,  another state going to be active
			state.AddButtonAction (InputId.LookAt, new ButtonAction ());

			var openAction = new ButtonAction();
			openAction.OnDown += () => {
				InventorySignals.TryToOpen.Dispatch();
			};
			state.AddButtonAction (InputId.Cancel, openAction);

			state.AddButtonAction (InputId.Defend, new ButtonAction ());

			var twoAxisAction = new TwoAxisAction ();
			// Move is bound, but its handler is empty, so directional input is ignored in this
			// state.
			twoAxisAction.OnStay += (ITwoAxisControl axis) => {
			};

			state.AddTwoAxisAction ((int)TwoAxisGameInputs.Move, twoAxisAction);

			AddState (state);
		}

		void InButtonActiveState()
		{
			/// create a state for when the button is active
			var state = new InputHandlingState ((int)InteractionWheelState.ButtonActive);

			/// input FROM game controller
			var mouseDownAction = new ButtonAction();
			// Open is dispatched on press and again on stay, so listeners may receive it more than
			// once while Select is held.
			mouseDownAction.OnDown += () => {
				WheelSignals.Open.Dispatch ();
			};

			mouseDownAction.OnStay += () => {
				WheelSignals.Open.Dispatch ();
			};
			state.AddButtonAction ((int)ButtonGameInputs.Select, mouseDownAction);

			/// input FROM game to fire quick scan
			var tapAction = new ButtonAction();
			// Releasing a tap dispatches QuickExamineButtonPress and then QuickExamine; this
			// action is keyed by the touch tap id rather than a button game input.
			tapAction.OnUp = () => {
				WheelSignals.QuickExamineButtonPress.Dispatch();
				WheelSignals.QuickExamine.Dispatch();
			};
			state.AddButtonAction (TouchInputIds.Tap.Id, tapAction);

			AddState (state);
		}


		void InOpenState()
		{
			/// create a state for when the button is off
			var state = new InputHandlingState ((int)InteractionWheelState.Open,
				(int)MenuStateIds.MenuSub
			);

			var openAction = new ButtonAction();
			openAction.OnDown += () => {
				InventorySignals.TryToOpen.Dispatch();
			};
			state.AddButtonAction (InputId.Cancel, openAction);

			/// input FROM game controller
			var mouseUpAction = new ButtonAction();
			// Releasing Select closes the wheel: WheelAboutToClose first, then ToButtonActive.
			mouseUpAction.OnUp += () => {
				WheelSignals.WheelAboutToClose.Dispatch();
				//notify game to de-activate the pouch
				WheelSignals.ToButtonActive.Dispatch ();
			};
			state.AddButtonAction ((int)ButtonGameInputs.Select, mouseUpAction);

			/// Do Nothing
			state.AddButtonAction (InputId.LookAt, new ButtonAction ());

			var twoAxisAction = new TwoAxisAction ();
			// While the wheel is open, directional input is handed to Navigator as the axis
			// control itself.
			twoAxisAction.OnStay += (ITwoAxisControl axis) => {
				WheelSignals.Navigator.Dispatch(axis);
			};

			state.AddTwoAxisAction ((int)TwoAxisGameInputs.Move, twoAxisAction);


			AddState (state);
		}

		public override void Update ()
		{
			base.Update ();
		}
	}
}
