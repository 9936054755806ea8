/*
 * Drives the interaction wheel's pointer input as a state machine whose states are keyed by
 * InteractionWheelState values. Other code changes the state through the SetState signal and reads
 * it back through the GetState delegate. Each state routes wheel, item, inventory and background
 * pointer events to wheel, player or inventory signals. Clicks in the Open state go out as
 * WheelAboutToClose followed by ToButtonActive.
 */
using UnityEngine;

using Assets.Beldetra.IoC;
using Calratec;
using Calratec.InputManager;
using Calratec.InputTest;
using UnityEngine.UI;
using Beldetra.Refactored;


public class InteractionWheelPointerInputContext : StateDrivenPointerInputContext<PointerEventArgs> {
	

	[Inject]
	public InteractionWheelSignals WheelSignals {get;set;}

	[Inject]
	public PlayerSignals ThePlayerSignals {get;set;}

	[Inject]
	public InventorySignals InventorySignals {get;set;}

	[Inject]
	public IItemCollectorGroupManager TheItemCollectorGroupManager {get;set;}


	#region Pointer state machine setup and state transition mechanism

	[PostConstruct]
	public void OnRegister()
	{
	}

	/// <summary>
	/// The state ids come from InteractionWheelState casts, so GetState can cast ActiveState.State
	/// straight back to that enum.
	/// </summary>
	protected override void ConstructMap ()
	{
		DefaultPriority=8;

		WheelSignals.SetState.AddListener((state)=>{ SetState((int)state); });
		WheelSignals.GetState = ()=>{ return (InteractionWheelState)ActiveState.State; };

		// This must be assigned before InCloseState runs, because that method registers this
		// field. It is created with no handlers set here.
		ItemPointerAction = new PointerAction<ItemPointerEventArgs>();

		InOpenState();
		InButtonActive();
		InCloseState();
		InWaitingForAnimatorHighPri();
		InWaitingForAnimatorCloseing();

		// Runs after every state has been added, so the Closed state is already registered when it
		// is entered.
		SetState((int)InteractionWheelState.Closed);

	}
	#endregion

	private void InCloseState()
	{
		var closedState = new PointerInputHandlingState<PointerEventArgs>((int)InteractionWheelState.Closed);
		closedState.SetDefaultAction(new PointerAction<PointerEventArgs>{
			OnOver = (args)=>WheelSignals.UpdateDisplayText.Dispatch(),
			OnLeave = (args)=>WheelSignals.UpdateDisplayText.Dispatch()
		});
		closedState.AddPointerAction(ItemPointerAction);
		AddState(closedState);
	}

	/// <summary>
	/// Shared action registered in the Closed state. InOpenState builds its own separate item
	/// action instead of reusing this one.
	/// </summary>
	PointerAction<ItemPointerEventArgs> ItemPointerAction;


	/// <summary>
	/// Unlike the other builders, this one is public. A touch-item click opens the mouse at the
	/// world position of the wheel's current item, which is read through the GetNowItem delegate.
	/// </summary>
	public void InButtonActive()
	{
		var buttonState = new PointerInputHandlingState<PointerEventArgs>((int)InteractionWheelState.ButtonActive);
		var clickButton = new PointerAction<TouchItemPointerEventArgs>{
			OnClick = (args) => {
				WheelSignals.OpenMouse.Dispatch(WheelSignals.GetNowItem().GetItemTransform().position);
				args.handled=true;
			}
		};
		buttonState.AddPointerAction(clickButton);
		buttonState.SetDefaultAction(new PointerAction<PointerEventArgs>{
			OnOver = (args)=>WheelSignals.UpdateDisplayText.Dispatch(),
			OnLeave = (args)=>WheelSignals.UpdateDisplayText.Dispatch()
		});

		AddState(buttonState);
	}

	private void InWaitingForAnimatorHighPri()
	{
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InteractionWheelState.WaitingForAnimator,6);

		state.AddPointerAction(
			new PointerAction<InventoryPointerEventArgs>{
				OnClick = (args) => {
					InventorySignals.TryToOpen.Dispatch();
					args.handled=true;
				}
		});
		state.AddPointerAction(
			new PointerAction<InteractionWheelEventArgs>{
				OnClick = (args) => {
					// The click is logged, and ToButtonActive is dispatched, but args.handled is
					// not set here, unlike the matching handler in the Open state.
					Debug.Log("InWaitingForAnimatorHighPri: "+args.ClickNumber);
					WheelSignals.WheelAboutToClose.Dispatch();
					WheelSignals.ToButtonActive.Dispatch();
				},
				OnEnter = (args) => {
					WheelSignals.PointerNavigator.Dispatch(args.axis);
				},
				OnLeave = (args) => WheelSignals.PointerNavigator.Dispatch(Vector2.zero),
				OnOver = (args) => WheelSignals.PointerNavigator.Dispatch(args.axis)
			});
		AddState(state);
	}

	private void InWaitingForAnimatorCloseing()
	{
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InteractionWheelState.WaitingforAnimatorClosing,6);

		state.AddPointerAction(
			new PointerAction<InventoryPointerEventArgs>{
				OnClick = (args) => {
					InventorySignals.TryToOpen.Dispatch();
					args.handled=true;
				}
		});

		state.AddPointerAction(
			new PointerAction<InteractionWheelEventArgs>{
				OnClick = (args) => {
					// Only clicks with ClickNumber of two or more dispatch RunIncrease and are
					// marked handled. A single click (ClickNumber 1) is left unhandled.
					if(args.ClickNumber>1){
						ThePlayerSignals.RunIncrease.Dispatch();
						args.handled=true;
					}
				}
		});
		AddState(state);
	}

	private void InOpenState()
	{
		var openState = new PointerInputHandlingState<PointerEventArgs>((int)InteractionWheelState.Open,6);
		openState.AddPointerAction(
			new PointerAction<InteractionWheelEventArgs>{
				OnClick = (args) => {
					WheelSignals.WheelAboutToClose.Dispatch();
					WheelSignals.ToButtonActive.Dispatch();
					args.handled=true;
				},
				OnEnter = (args) => {
					WheelSignals.PointerNavigator.Dispatch(args.axis);
				},
				OnLeave = (args) => WheelSignals.PointerNavigator.Dispatch(Vector2.zero),
				OnOver = (args) => WheelSignals.PointerNavigator.Dispatch(args.axis)
			});


		openState.AddPointerAction(
			new PointerAction<ItemPointerEventArgs>{
				OnClick = (args) => {
					// The clicked item is stored before the close signals, so anything reacting to
					// WheelAboutToClose already sees the new item.
					WheelSignals.SetNowItem.Dispatch(args.item);
					WheelSignals.WheelAboutToClose.Dispatch();
					WheelSignals.ToButtonActive.Dispatch();
					args.handled=true;
				},
				OnEnter = (args) => args.handled=true,
				OnLeave = (args) => args.handled=true,
				OnOver = (args) => args.handled=true
			});
		// A click that matches no wheel or item action closes the wheel and also dispatches
		// RemoveAllItems.
		openState.SetDefaultAction(new PointerAction<PointerEventArgs>{
			OnClick = (args)=>{
				WheelSignals.WheelAboutToClose.Dispatch();
				WheelSignals.ToButtonActive.Dispatch();
				WheelSignals.RemoveAllItems.Dispatch();
				args.handled=true;
			}
		});
		AddState(openState);
	}
}
