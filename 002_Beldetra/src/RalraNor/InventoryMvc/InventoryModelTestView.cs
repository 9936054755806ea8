/*
 * Keyboard test harness for the inventory model. Three item models are named in OnStart. Each
 * frame, keys 1 to 3 dispatch one scene item view together with its model, and Space dispatches a
 * use request. These go out through signals that the test mediator forwards. OnGUI draws the
 * model's text dump every GUI pass.
 */
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
	public class InventoryModelTestView : View
	{
		public InventoryItemView ItemA;
		public InventoryItemView ItemB;
		public InventoryItemView ItemC;

		/// <summary>
		/// The names given in OnStart matter: InventoryView matches models to item transforms by
		/// comparing Name with the object name.
		/// </summary>
		private readonly InventoryItemModel _item1 = new InventoryItemModel();
		private readonly InventoryItemModel _item2 = new InventoryItemModel();
		private readonly InventoryItemModel _item3 = new InventoryItemModel();

		[Inject]
		public InventoryModel Model { get; set; }

		public AddItemAndMakeActiveSignal TheAddItemAndMakeActiveSignal = new AddItemAndMakeActiveSignal();
		public Signal TheUseActiveItemSignal = new Signal();
		public Signal MoveSelectionDown = new Signal();
		public Signal MoveSelectionUp = new Signal();
		public Signal DebugInventory = new Signal();
		public Signal NotGateActive = new Signal();
		public Signal AddItem = new Signal();
		public Signal RemoveItem = new Signal();

		#region startup

		protected override void OnStart()
		{
			base.OnStart();

			_item1.Name = "Item A";
			_item2.Name = "Item B";
			_item3.Name = "Item C";
		}

		#endregion

		/// <summary>
		/// Only these three input groups are polled each frame.
		/// </summary>
		private void Update()
		{
			addItemAndMakeActiveInputs();
			addItemToAvailableSlotInputs();
			UseItemInputs();
		}

		private void setSelectionToActiveInputs()
		{
			if (Input.GetKeyDown(KeyCode.Space))
				Model.SetSelectionToActive();
		}

		private void UseItemInputs()
		{
			if (Input.GetKeyDown(KeyCode.Space))
				TheUseActiveItemSignal.Dispatch();
		}

		private void debugInputs()
		{
			if (Input.GetKeyDown(KeyCode.Escape))
				Debug.LogError(Model);
		}

		private void moveSelectionInputs()
		{
			if (Input.GetKeyDown(KeyCode.UpArrow))
				Model.MoveSelectionUp();

			if (Input.GetKeyDown(KeyCode.DownArrow))
				Model.MoveSelectionDown();
		}

		private void addItemAndMakeActiveInputs()
		{
			// Each key sends a scene view and its model as one pair, so each view must be paired
			// with the matching model.
			if (Input.GetKeyDown(KeyCode.Alpha1))
				TheAddItemAndMakeActiveSignal.Dispatch(ItemA, _item1);
			if (Input.GetKeyDown(KeyCode.Alpha2))
				TheAddItemAndMakeActiveSignal.Dispatch(ItemB, _item2);
			if (Input.GetKeyDown(KeyCode.Alpha3))
				TheAddItemAndMakeActiveSignal.Dispatch(ItemC, _item3);
		}

		/// <summary>
		/// Keys 4 to 6 are read but take no action.
		/// </summary>
		private void addItemToAvailableSlotInputs()
		{
			if (Input.GetKeyDown(KeyCode.Alpha4))
			{
			}

			if (Input.GetKeyDown(KeyCode.Alpha5))
			{
			}

			if (Input.GetKeyDown(KeyCode.Alpha6))
			{
			}
		}

		private void OnGUI()
		{
			// Concatenating with a string calls the model's ToString, so the label shows its slot
			// dump.
			GUILayout.Label(string.Empty+ Model);
		}
	}
}
