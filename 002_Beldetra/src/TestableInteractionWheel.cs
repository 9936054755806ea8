/*
 * Runs the interaction wheel's model: it tracks a current item, a candidate next item and an item
 * locked in while the wheel is open, handles their highlighting, and turns them into animator
 * parameters and positioner destinations. OnConstruct binds most behaviour to signals, so most
 * methods run as signal handlers. InitAnimatorMachine must run before Update and LateUpdate.
 * TheAnimatorDriver must be set before OnConstruct, which binds ToClose and ToButtonActive on that
 * instance. A locked item outranks the current one in the type checks and keeps its highlight.
 */
using System;
using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using Beldetra.ItemNameDisplay;
using Beldetra.InteractionWheel;
using Calratec.ValueObjects;
using Calratec.Extensions;
using InputManager = Calratec.InputManager;

public class TestableInteractionWheel 
{
	private bool _isGrabWheel;
	/// <summary>
	/// Set by SuspendHighlighting and cleared by ContinueHighlighting; while it is set,
	/// highlightCurrentItem only highlights for an interruptible player on keyboard and mouse.
	/// </summary>
	private bool _isSuspendedHighlighting;
	public IBeldetraItem _lastLightItem;
	public IBeldetraItem _nextItemMono;
	public IUnityVars _theUnityVars;
	/// <summary>
	/// Counts BaseLayer_IdleNoselect stays while the wheel is open; idleNoSelectOnStay traces it
	/// against maxDelay.
	/// </summary>
	private int delay;
	private readonly int maxDelay = 4;
	/// <summary>
	/// Holds the previous HasItem result, so Update dispatches WheelHasItem only when it changes.
	/// </summary>
	private bool hadItemLastUpdate;
	public bool HeadLookAtEnabled;
	public Transform HeadLookAtTransform;
	/// <summary>
	/// Set when ElementExit is triggered and cleared when idleNoSelectOnStay dispatches Closed, so
	/// one close fires ElementExit once.
	/// </summary>
	private bool isClosing;
	/// <summary>
	/// Item pinned when the wheel opens. While it is set, it outranks NowItemMono in the type
	/// checks, blocks destination changes and keeps its highlight.
	/// </summary>
	public IBeldetraItem LockedInItem;
	public IBeldetraItem NowItemMono;
	public IWheelPositionerUnityI PositionerUnityI;
	/// <summary>
	/// Created once; its TheAnimatorDriver is reassigned before every navigation call, so it
	/// follows whichever driver is current.
	/// </summary>
	private readonly WheelNavigator TheWheelNavigator = new WheelNavigator();
	public WheelAnimatorDriver TheAnimatorDriver;
	public SignalHandler TheSignalHandler = new SignalHandler();
	public IInteractiveWheelSeam theInteractiveWheelSeam;
	[Inject]
	public InteractionWheelsAnimatorSignals TheInteractionWheelsAnimatorSignals { get; set; }
	public PlayerSignals thePlayerSignals { get; set; }
	[Inject]
	public InteractionWheelSignals TheInteractionWheelSignals { get; set; }
	[Inject]
	public InventorySignals TheInventorySignals { get; set; }
	/// <summary>
	/// Built by InitAnimatorMachine; Update and LateUpdate call it without a null check.
	/// </summary>
	public AnimatorMachine TheSignalAnimatorMachine { get; set; }
	[Inject]
	public InputManager.Model.IInputTypeModel TheInputType { get; set; }
	[Inject]
	public PlayerJobManager TheJobManager { get; set; }
	[Inject]
	public ItemNameDisplaySignals TheItemNameDisplaySignals { get; set; }
	[Inject]
	public PlayerStateSignals ThePlayerStateSignals { get; set; }
	[Inject]
	public InventoryInputMap TheInventoryInputMap { get; set; }
	[Inject]
	public IItemCollectorGroupManager TheItemCollectorGroupManager { get; set; }
	[Inject]
	public IPlayerMoveMono Player { get; set; }
	private InteractiveWheelUseIconManager UseIconManager;
	public IWheelGameMachine WheelGameMachine;
	/// <summary>
	/// WheelOpen as seen on the previous idleNoSelectOnStay call, used to restart delay when the
	/// wheel opens.
	/// </summary>
	private bool wheelOpenLastFrame;

	[UnityMessage]
	public void OnPause() {
		TheAnimatorDriver.Pause();
	}

	[UnityMessage]
	public void OnResume() {
		TheAnimatorDriver.Resume();
	}

	[UnityMessage]
	public void Update() 
	{
		// Grab is rewritten every frame, so a locked item's type holds for as long as it stays
		// locked.
		TheAnimatorDriver.TheInteractionWheelsAnimatorParams.Grab = IsGrabWheel();

		// Edge detection: going from no item to an item dispatches true once, not every frame.
		if(hadItemLastUpdate != HasItem())
		{
			TheInteractionWheelSignals.WheelHasItem.Dispatch(HasItem());
		}
		hadItemLastUpdate = HasItem();

		TheSignalAnimatorMachine.Update ();
	}

	/// <summary>
	/// Text source by priority: the locked item, then a highlighted current item; otherwise the
	/// text is cleared unless the inventory is in its examine state.
	/// </summary>
	private void updateDisplayText()
	{
		if(LockedInItem != null)
		{
			LockedInItem.DisplayItemText();
		}
		else if(HasItem() && NowItemMono.getIsHighlighted())
		{
			NowItemMono.DisplayItemText();
		}
		else if(!TheInventoryInputMap.IsInExamineState())
		{
			TheItemNameDisplaySignals.SetDisplayText.Dispatch(null);
		}
	}

	/// <summary>
	/// Unhighlighting must come before NowItemMono is cleared, because unhighlightCurrentItem reads
	/// it.
	/// </summary>
	public void ClearWheelModelState()
	{
		unhighlightCurrentItem();
		_nextItemMono = null;
		NowItemMono = null;
	}

	public bool HasItem() {
		return NowItemMono != null;
	}

	public bool HasNextItem() {
		return _nextItemMono != null;
	}

	/// <summary>
	/// While highlighting is suspended, a keyboard-and-mouse player who can be interrupted still
	/// gets the highlight.
	/// </summary>
	private void highlightCurrentItem() {
		if (HasItem())
		{
			if(!_isSuspendedHighlighting || 
			    (TheInputType.InputType == InputManager.Model.InputType.KeyboardAndMouse
			    && Player.CanBeInterrupted))
			{
				NowItemMono.Highlight();
			}
		}
	}

	/// <summary>
	/// The locked item wins: a locked grabbable with a POV current item returns true.
	/// </summary>
	public bool IsGrabWheel()
	{
		if(LockedInItem != null)
		{
			return LockedInItem.ItemType == ItemTypes.Grabbable;
		}
		return NowItemMono != null && NowItemMono.ItemType == ItemTypes.Grabbable;
	}


	public bool IsPOVWheel()
	{
		if(LockedInItem != null)
		{
			return LockedInItem.ItemType == ItemTypes.POV;
		}
		return NowItemMono != null && NowItemMono.ItemType == ItemTypes.POV;
	}

	public void MakePlayerHeadLookAtItem(Transform head)
	{
		// Resets the head first, so it returns to neutral whenever the look-at condition fails.
		head.localRotation = new Vector3(0, 0, 0).ToQuaternion();

		if (HeadLookAtEnabled && HasItem() 
            && theInteractiveWheelSeam.GetPlayerItemCollectorMonoEnabed())
		{
			head.LookAt(NowItemMono.GetItemTransform().position);
		}
	}

	/// <summary>
	/// head is an offset added to the player's world position, not a transform; the result is zero
	/// when any condition fails.
	/// </summary>
	public Vector3 GetAngleFromPlayerToItem(Vector3 head, Transform thePlayer)
	{
		if (
            HeadLookAtEnabled
            && HasItem()
            && theInteractiveWheelSeam.GetPlayerItemCollectorMonoEnabed()
            && NowItemMono != null
            && NowItemMono.GetItemTransform() != null
        )
        {
            Vector3 itemPosition = NowItemMono.GetItemTransform().position;
            Vector3 playerTransformPosition = thePlayer.position + head;
            Vector3 headloc = itemPosition - playerTransformPosition;
            // The inverse of the player's rotation times the world look rotation gives the turn in
            // the player's own frame. For an upright player, an item straight ahead gives the
            // identity rotation, so the angles are zero.
            Quaternion quaterionToTurnPlayerToItem = Quaternion.Inverse(thePlayer.rotation) * Quaternion.LookRotation(headloc);
            return quaterionToTurnPlayerToItem.ToEularAngle();
		}
		return Vector3.zero;
	}

	[UnityMessage]
	public void LateUpdate () {
        PositionerUnityI.LateUpdate(_theUnityVars.MainCamera);
		TheSignalAnimatorMachine.LateUpdate ();
	}

	public void NavigationOnStay(Vector2 axis)
	{
		TheWheelNavigator.TheAnimatorDriver = TheAnimatorDriver;
		TheWheelNavigator.OnStay(axis);
	}

	/// <summary>
	/// A pointer axis that compares equal to zero deselects at once, whereas the stick path through
	/// OnStay waits half a second before going neutral.
	/// </summary>
	public void NavigationPointerOnStay(Vector2 axis)
	{
		TheWheelNavigator.TheAnimatorDriver = TheAnimatorDriver;
		if(axis.CompareTo(Vector2.zero))
		{
			TheWheelNavigator.DeselectAll();
		}
		else
		{
			NavigationOnStay(axis);
		}
	}


	/// <summary>
	/// ToClose clears both dip flags. ElementExit fires only if an element was selected (Option
	/// above 0, so not Neutral) and no close is already in progress.
	/// </summary>
	public void OnUpToButtonActive()
	{
		TheAnimatorDriver.ToClose();
		if(!isClosing && TheAnimatorDriver.TheInteractionWheelsAnimatorParams.Option > 0)
		{
			isClosing = true;
			TheAnimatorDriver.TheInteractionWheelsAnimatorParams.ResetElementExit();
			TheAnimatorDriver.TheInteractionWheelsAnimatorParams.SetElementExit();
		}
	}

	/// <summary>
	/// Reruns when the positioner has both a new and an old destination, without the item check
	/// that RerunIfRequired makes.
	/// </summary>
	public void AdvancedRerunIfRequired()
	{
		if(PositionerUnityI.HasNewAndOldDestination())
		{
			TheAnimatorDriver.TheInteractionWheelsAnimatorParams.SetRerun();
		}
	}

	public void RerunIfRequired()
	{
		// A rerun needs a new destination and a pending item that differs from the current one.
		if (PositionerUnityI.HasNewDestination() 
			&& NowItemMono != _nextItemMono)
		{
			TheAnimatorDriver.TheInteractionWheelsAnimatorParams.SetRerun();
		}
	}

	public void SetColor(Color color)
	{
		if(LockedInItem != null)
		{
			LockedInItem.SetHighlightColor(color);
		}
	}

	public void SetNextInteractiveItem(IBeldetraItem itemMono)
	{
		if(TheItemCollectorGroupManager.ShouldCollectItem(itemMono))
		{
			_nextItemMono = itemMono;
		}
		else
		{
			_nextItemMono = null;
		}

		// With no current item, the candidate is promoted at once.
		if(NowItemMono == null)
		{
			SetNextItemToCurrent();
		}

		// A locked item keeps the wheel where it is; a null item clears the next destination.
		if(LockedInItem == null)
		{
			PositionerUnityI.SetNextDestination(
				itemMono == null ? null : new WheelDesitination(itemMono.GetItemTransform())
			);
		}
		RerunIfRequired();
	}

	public void SetNextItemToCurrent()
	{
		// Example: current A, next B, nothing locked: A is unhighlighted, then B becomes current
		// and is highlighted if it isn't already.
		if( NowItemMono != _nextItemMono 
			&& LockedInItem != NowItemMono)
		{
			unhighlightCurrentItem();
		}
		NowItemMono = _nextItemMono;

		if(HasItem() && !NowItemMono.getIsHighlighted())
		{
			highlightCurrentItem();
		}
	}

	public void TryToSetNextInteractiveItem(IBeldetraItem itemMono)
	{
		// A null item clears the whole model instead of going through the collector filter.
		if(itemMono != null)
		{
			SetNextInteractiveItem(itemMono);
		}
		else
		{
			ClearWheelModelState();
		}
	}
		
	private void unhighlightCurrentItem()
	{
		// The locked item keeps its highlight; only a different current item is unhighlighted.
		if (HasItem() && (LockedInItem != NowItemMono))
		{
			NowItemMono.Unhighlight(true);
			// If the wheel is open, a fake stick input is sent through Navigator and the wheel is
			// sent back to its button state.
			if(WheelGameMachine.WheelOpen)
			{
				TheInteractionWheelSignals.Navigator.Dispatch(new FakeTwoAxisControl());
				TheInteractionWheelSignals.ToButtonActive.Dispatch ();
			}
		}
		else if(
			TheInputType.InputType != InputManager.Model.InputType.KeyboardAndMouse
			&& !WheelGameMachine.IsInInventory
		)
		{
			// Reached when there is no current item or it is the locked one, outside keyboard and
			// mouse and outside the inventory.
			TheItemNameDisplaySignals.SetDisplayText.Dispatch(null);
		}
	}

	/// <summary>
	/// Example with maxDelay 4: the call that sees the wheel newly open resets delay and counts it
	/// to 1. By the fourth call delay is 4, and the fifth call dispatches Closed, as does each
	/// later call while WheelOpen stays true.
	/// </summary>
	private void idleNoSelectOnStay()
	{
		if(WheelGameMachine.WheelOpen)
		{
			if(wheelOpenLastFrame != WheelGameMachine.WheelOpen)
			{
				delay = 0;
			}
			if(delay < maxDelay)
			{
				delay++;
			}
			else
			{
				isClosing = false;
				TheInteractionWheelSignals.SetState.Dispatch(InteractionWheelState.Closed);
			}
		}
		wheelOpenLastFrame = WheelGameMachine.WheelOpen;
	}

	private void QuickExamine()
	{
		if (NowItemMono != null)
		{
			NowItemMono.OnLook();
		}
	}
		
	/// <summary>
	/// Removes only the bindings made through TheSignalHandler; the delegates that OnConstruct
	/// assigns directly to TheInteractionWheelSignals stay in place.
	/// </summary>
	public void RemoveSignals()
	{
		if (TheSignalHandler != null)
		{
			TheSignalHandler.RemoveAll();
		}
	}

	private void OnInputChanged(InputManager.Model.InputType newType)
	{
		// Switching to keyboard and mouse drops both the candidate and the current item, unless an
		// item is locked.
		if(newType == InputManager.Model.InputType.KeyboardAndMouse)
		{
			if (LockedInItem == null)
			{
				SetNextInteractiveItem(null);
				SetNextItemToCurrent();
			}
		}
	}

	public void OnConstruct()
	{
		// The icon objects are found and initialised before the ActiveItemChanged binding can use
		// them; a null item restores the default sprites.
		UseIconManager = new InteractiveWheelUseIconManager();
		UseIconManager.Init();
		TheSignalHandler.Add<GrabbableItem>(
			x =>  {
				if(x != null)
				{
					UseIconManager.SetIcons(x.Icon);
				}
				else
				{
					UseIconManager.SetToDefault();
				}
			}
		).ToSignal(
			TheInventorySignals.ActiveItemChanged
		);
		
		TheSignalHandler.AddActionToSignal(
			() =>
			{
				// Open does nothing without a current item; the element is reset to Neutral and
				// the item is locked before the animator opens.
				if (HasItem())
				{
					TheAnimatorDriver.SetActiveElementNeutral();
					LockNowItem();
					TheInteractionWheelSignals.SetState.Dispatch(InteractionWheelState.WaitingForAnimator);
					TheAnimatorDriver.ToOpen();
				}
			},
			TheInteractionWheelSignals.Open
		);

		TheSignalHandler.AddActionToSignal<InputManager.Model.InputType>(
			OnInputChanged, TheInputType.OnInputTypeChanged);
			
		TheSignalHandler.AddActionToSignal<Vector3>(worldPosition =>
			{
				// A mouse open also needs an interruptible player. It places the wheel at the
				// given world point and stops movement and jobs before opening.
				if (HasItem() && Player.CanBeInterrupted)
				{
					LockNowItem();
					TheInteractionWheelSignals.SetState.Dispatch(InteractionWheelState.WaitingForAnimator);
					PositionerUnityI.SetWheelPositionToWorldPoint(worldPosition);
					thePlayerSignals.ReturnToRestingState.Dispatch();
					thePlayerSignals.StopMovingAndResetPath.Dispatch();
					TheJobManager.ClearJob();
					TheJobManager.StopJob();
					TheAnimatorDriver.ToOpen();
				} 
			},
			TheInteractionWheelSignals.OpenMouse
		);

		TheSignalHandler.AddActionToSignals(
			() =>
			{
				TheInteractionWheelSignals.SetState.Dispatch(InteractionWheelState.WaitingforAnimatorClosing);
				OnUpToButtonActive();
			},
			TheInteractionWheelSignals.ToButtonActive
		);

		TheSignalHandler.AddActionToSignal(
			() =>
			{
				TheAnimatorDriver.TheInteractionWheelsAnimatorParams.Grab = IsGrabWheel();
				HandleWheelType();
			},
			TheInteractionWheelSignals.UpdateGrabWheel
		);

		TheSignalHandler.AddActionToSignals(
			() =>
			{

				// Entering either idle-select state is what marks the wheel Open; the open
				// handlers only move it to WaitingForAnimator.
				TheInteractionWheelSignals.SetState.Dispatch(InteractionWheelState.Open);

			},
			TheInteractionWheelsAnimatorSignals.IWheelIdle_IdleSelect.OnEnter,
			TheInteractionWheelsAnimatorSignals.IWheelIdle_IdleSelectInteract.OnEnter
		);
		
		TheSignalHandler.AddActionToSignals(
			idleNoSelectOnStay,
			TheInteractionWheelsAnimatorSignals.BaseLayer_IdleNoselect.OnStay
		);
			
		TheSignalHandler.AddActionToSignals(
			() =>
			{
				TheInteractionWheelSignals.SetState.Dispatch(InteractionWheelState.ButtonActive);
			},
			TheInteractionWheelsAnimatorSignals.BaseLayer_ButtonIn.OnEnter
		);

		TheSignalHandler.AddActionToSignals(
			QuickExamine,
			TheInteractionWheelSignals.QuickExamine
		);

		TheSignalHandler.AddActionToSignal<InputManager.ITwoAxisControl>(
			axis =>
			{
				NavigationOnStay(axis.Value);
			},
			TheInteractionWheelSignals.Navigator
		);

		TheSignalHandler.AddActionToSignal<Vector2>(
			NavigationPointerOnStay, 
			TheInteractionWheelSignals.PointerNavigator
		);

		TheSignalHandler.AddActionToSignal<IBeldetraItem>(
			item =>
			{
				// SetNowItem promotes the candidate at once, which SetNextItem does only when
				// nothing is current.
				TryToSetNextInteractiveItem(item);
				SetNextItemToCurrent();
			},
			TheInteractionWheelSignals.SetNowItem
		);

		TheSignalHandler.AddActionToSignal<IBeldetraItem>(
			TryToSetNextInteractiveItem,
			TheInteractionWheelSignals.SetNextItem
		);

		TheSignalHandler.AddActionToSignal(
			() =>
			{
				TheInteractionWheelSignals.SetNowItem.Dispatch(null);
			},
			TheInteractionWheelSignals.RemoveAllItems
		);

		TheSignalHandler.AddActionToSignal(
			() =>
			{
				TheInteractionWheelSignals.WheelHasItem.Dispatch(false);
			},
			TheInteractionWheelSignals.ForceWheelToHaveNoItem
		);

		TheSignalHandler.AddActionToSignal(
			() =>
			{
				TheInteractionWheelSignals.SetNextItem.Dispatch(null);
			},
			TheInteractionWheelSignals.RemoveNextItem
		);

		TheInteractionWheelSignals.IsGrabWheel = IsGrabWheel;

		TheSignalHandler.AddActionToSignal<bool>(
			x =>
			{
				HeadLookAtEnabled = x;
			},
			TheInteractionWheelSignals.SetHeadLookAtEnabled
		);

		// Bound to the driver instance present at this point; replacing TheAnimatorDriver later
		// leaves these two signals on the old one.
		TheSignalHandler.AddActionToSignal(
			TheAnimatorDriver.ToClose,
			TheInteractionWheelSignals.AnimatorToClose
		);

		TheSignalHandler.AddActionToSignal(
			TheAnimatorDriver.ToButtonActive,
			TheInteractionWheelSignals.AnimatorToButtonActive
		);

		TheSignalHandler.AddActionToSignal<InteractionWheelState>(
			state =>
			{
				if (state == InteractionWheelState.Closed) 
				{
					// Option returns to 0 on Closed, so the next OnUpToButtonActive skips
					// ElementExit until a new element is selected.
					TheAnimatorDriver.TheInteractionWheelsAnimatorParams.Option = 0;
				}
			},
			TheInteractionWheelSignals.SetState
		);

		TheSignalHandler.AddActionToSignal(
			suspendHighlighting,
			TheInteractionWheelSignals.SuspendHighlighting
		);

		TheSignalHandler.AddActionToSignal(
			continueHighlighting,
			TheInteractionWheelSignals.ContinueHighlighting
		);

		TheSignalHandler.AddActionToSignal(
			() => { TheInteractionWheelSignals.RemoveAllItems.Dispatch(); }, 
			ThePlayerStateSignals.Resting.OnEnter
		);

		TheSignalHandler.AddActionToSignal(
			updateDisplayText,
			TheInteractionWheelSignals.UpdateDisplayText
		);

		TheSignalHandler.AddActionToSignal(
			UnlockItem,
			TheInteractionWheelsAnimatorSignals.BaseLayer_IdleNoselect.OnEnter
		);

		TheInteractionWheelSignals.GetNowItem = () => { return NowItemMono; };
		TheInteractionWheelSignals.IsHeadLookEnabled = () => { return HeadLookAtEnabled; };
	}

	private void LockNowItem()
	{
		// The next destination is set and then made current, so the positioner targets the locked
		// item by the time this returns.
		LockedInItem = NowItemMono;
		if (LockedInItem != null)
		{
			LockedInItem.Highlight();
			PositionerUnityI.SetNextDestination(new WheelDesitination(LockedInItem.GetItemTransform()));
			PositionerUnityI.SetCurrentDestinationToNextDestination();
		}
	}

	public void UnlockItem()
	{
		if (LockedInItem != null)
		{
			LockedInItem.Unhighlight(false);
		}
		LockedInItem = null;
	}

	private void suspendHighlighting()
	{
		_isSuspendedHighlighting = true;
		// Unhighlights at once only when the player can't be interrupted or a controller is in
		// use, matching the exception in highlightCurrentItem.
		if(!Player.CanBeInterrupted || TheInputType.InputType == InputManager.Model.InputType.Controller)
		{
			unhighlightCurrentItem();
		}
	}

	private void continueHighlighting()
	{
		_isSuspendedHighlighting = false;
		highlightCurrentItem();
	}


	public void InitAnimatorMachine(Animator theAnimator)
	{
		TheSignalAnimatorMachine = new AnimatorMachine(
			theAnimator,
			TheInteractionWheelsAnimatorSignals.GetStateList()
		);
	}

	public bool IsItem(IBeldetraItem item)
	{
		return NowItemMono == item;
	}

	public bool IsStandardWheel()
	{
		if(LockedInItem != null)
		{
			return LockedInItem.ItemType == ItemTypes.Standard;
		}
		return NowItemMono != null && NowItemMono.ItemType == ItemTypes.Standard;
	}

	/// <summary>
	/// A grabbable item is neither standard nor POV, so both pairs are hidden; a standard item
	/// shows the interact pair, a POV item the look pair.
	/// </summary>
	public void HandleWheelType()
	{
		Finder.FindMe<IWInteractActivatedId>().gameObject.SetActive(IsStandardWheel());
		Finder.FindMe<IWInteractDeactivatedId>().gameObject.SetActive(IsStandardWheel());
		Finder.FindMe<IWInteractLookActivatedId>().gameObject.SetActive(IsPOVWheel());
		Finder.FindMe<IWInteractLookDeactivatedId>().gameObject.SetActive(IsPOVWheel());
	}
}
