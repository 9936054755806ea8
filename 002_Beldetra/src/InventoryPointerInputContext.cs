/*
 * Routes pointer input for the inventory through a state machine keyed by InventoryState values,
 * switched by the inventory SetState signal. In the Closed state, a click on an inventory element
 * dispatches Open. The Open state opens the combine menu on an item click and closes the inventory
 * on any other click. The combine and examine states close their menus on a background click (the
 * examine state only on a right click), and the two animator-waiting states register little or
 * nothing. MenuSelect receives Move and InventorySelect two-axis input while the inventory or
 * combine menu is open.
 */
using Calratec;
using Assets.Beldetra.IoC;
using UnityEngine;
using Calratec.InputManager;
using Calratec.InputTest;
using Calratec.Menu;
using Beldetra.ItemNameDisplay;

public class InventoryPointerInputContext : StateDrivenPointerInputContext<PointerEventArgs>
{
	[Inject]
	public InventorySignals TheInventorySignals { get; set; }
	[Inject]
	public MenuSignals menuSignals {get;set;}	
	[Inject]
	public ItemNameDisplaySignals TheItemNameDisplaySignals {get;set;}

	#region Pointer state machine

	[PostConstruct]
	public void OnRegister()
	{
	}

	/// <summary>
	/// Returns true for Open, CombineMenuOpen and ExamineOpen. It returns false for Closed and both
	/// animator-waiting states.
	/// </summary>
	public bool IsInExamineState(){
		return ActiveState.State==(int)InventoryState.Open || ActiveState.State==(int)InventoryState.CombineMenuOpen ||ActiveState.State==(int)InventoryState.ExamineOpen;
	}

	protected override void ConstructMap ()
	{
		DefaultPriority=7;

		TheInventorySignals.SetState.AddListener((state)=>{ SetState((int)state); });

		InOpenState();
		InClosedState();
		InWaitingForAnimatorOpening();
		InWaitingForAnimatorCloseing();
		InCombineMenuState();
		InExamineMenuState();

		// Entered last, after all six states are added.
		SetState((int)InventoryState.Closed);
	}
	#endregion

	private void InExamineMenuState()
	{
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InventoryState.ExamineOpen,3);

		// While InspectItem input stays active, its value is forwarded each time as
		// MoveExamineItem.
		state.AddTwoAxisAction((int)InventoryAction.InspectItem,new TwoAxisAction(0f)
		{
			OnStay = (x) =>
			{
				TheInventorySignals.MoveExamineItem.Dispatch(x);
			}
		});

		// Item events are marked handled with no other effect, so items cannot be opened or
		// combined while examining.
		state.AddPointerAction(new PointerAction<InventoryItemPointerEventArgs>
		{
			OnClick = (args) => args.handled=true,
			OnEnter = (args) => args.handled=true,
			OnLeave = (args) => args.handled=true,
			OnDown = (args) => args.handled=true,
			OnUp = (args) => args.handled=true
		});
		state.AddPointerAction(new PointerAction<ExitButtonEventArgs>
			{
				OnClick = (args) =>
				{
					TheInventorySignals.CloseExamineMenu.Dispatch();
					args.handled = true;
				}
			});
		state.SetDefaultAction(new PointerAction<PointerEventArgs>
		{
				OnClick = (args) =>
				{
					// Only a right click closes the examine menu, but every click is marked
					// handled.
					if (args.GetMouseButton(MouseButton.Right))
					TheInventorySignals.CloseExamineMenu.Dispatch();
					args.handled=true;
				},
				OnMove = (args) => { TheInventorySignals.PointerMoveExamineItem.Dispatch(args.Movement); args.handled=true; }
		});
		AddState(state);
	}

	private void InWaitingForAnimatorOpening()
	{
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InventoryState.WaitingForAnimatorToOpen);
		// Registers InspectItem with a TwoAxisAction that has no handlers, so that input triggers
		// nothing while the opening animation runs.
		state.AddTwoAxisAction((int)InventoryAction.InspectItem, new TwoAxisAction());
		AddState(state);
	}

	private void InWaitingForAnimatorCloseing()
	{
		// The state is added with no actions of its own.
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InventoryState.WaitingForAnimatorToClose);
		AddState(state);
	}

	private void InClosedState()
	{
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InventoryState.Closed);
		state.AddPointerAction(new PointerAction<InventoryPointerEventArgs>{
			OnClick = (args) => {TheInventorySignals.Open.Dispatch(); args.handled=true;},
			OnOver = (args) => TheInventorySignals.MouseOver.Dispatch()
			});
		AddState(state);
	}

	private void InCombineMenuState()
	{
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InventoryState.CombineMenuOpen,3);

		// The same MenuSelect signal receives both Move and InventorySelect input.
		state.AddAction(menuSignals.MenuSelect,TwoAxisGameInputs.Move);
		state.AddAction(menuSignals.MenuSelect,TwoAxisGameInputs.InventorySelect);

		state.AddPointerAction(new PointerAction<InventoryItemPointerEventArgs>
		{
			OnClick = (args) => 
				{
					// A right click on an item ends combining and then closes the menu, in that
					// order. Other buttons are swallowed.
					if(args.MouseButton==MouseButton.Right){
						TheInventorySignals.EndCombine.Dispatch();
						TheInventorySignals.CloseCombineMenu.Dispatch();
					}
					args.handled=true;
				},
			OnEnter = (args) =>{ TheInventorySignals.UpdateItemDisplayText.Dispatch();args.handled=true;},
			OnLeave = (args) => args.handled=true,
			OnDown = (args) => args.handled=true,
			OnUp = (args) => args.handled=true,
			OnOver = (args) => { TheInventorySignals.UpdateItemDisplayText.Dispatch();args.handled=true;}
		});
		state.SetDefaultAction(new PointerAction<PointerEventArgs>
		{
				OnClick = (args) => 
				{
					// A click outside any item always ends combining and closes the menu,
					// regardless of which button was pressed.
					TheInventorySignals.EndCombine.Dispatch();
					TheInventorySignals.CloseCombineMenu.Dispatch();
					args.handled=true;
				},
				OnEnter = (args) => args.handled=true,
				OnLeave = (args) => args.handled=true,
				OnDown = (args) => args.handled=true,
				OnUp = (args) => args.handled=true,
				OnOver = (args) => args.handled=true

		});
		AddState(state);
	}

	private void InOpenState()
	{
		var state = new PointerInputHandlingState<PointerEventArgs>((int)InventoryState.Open,3);
		state.AddAction(menuSignals.MenuSelect,TwoAxisGameInputs.Move);
		state.AddAction(menuSignals.MenuSelect,TwoAxisGameInputs.InventorySelect);

		state.AddPointerAction(new PointerAction<InventoryItemPointerEventArgs>
		{
			OnClick = (args) => {TheInventorySignals.OpenCombineMenu.Dispatch();args.handled=true;},
			OnEnter = (args) =>{ TheInventorySignals.UpdateItemDisplayText.Dispatch();args.handled=true;},
			OnLeave = (args) => args.handled=true,
			OnDown = (args) => args.handled=true,
			OnUp = (args) => args.handled=true,
			OnOver = (args) => { TheInventorySignals.UpdateItemDisplayText.Dispatch();args.handled=true;}
		});
		state.SetDefaultAction(new PointerAction<PointerEventArgs>
		{
				OnClick = (args) => { TheInventorySignals.Close.Dispatch(); args.handled=true;},
				OnOver = (args) => { TheItemNameDisplaySignals.SetDisplayText.Dispatch(null); args.handled=true; }
		});
		AddState(state);
	}

    /// <summary>
    /// Adds nothing beyond the base Update.
    /// </summary>
    public override void Update()
    {
		base.Update();
    }
}
