/*
 * Mediator for the inventory shell view. It forwards the view's four keyboard signals to the
 * injected application signals. It also routes the shared reorder and rescale notifications back
 * into the view. For a reorder, it reads the model's current slots and active item at dispatch
 * time and hands them to the view to reparent item transforms.
 */
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;

namespace RalraNor.InventoryMvc
{
	public class InventoryMediator : Mediator
	{
		[Inject]
		public InventoryView TheView { get; set; }

		[Inject]
		public InventoryModel TheModel { get; set; }

		[Inject]
		public NegationActiveSignal TheNegationActiveSignal { get; set; }

		[Inject]
		public CloseAndEquipSignal TheCloseAndEquipSignal { get; set; }

		[Inject]
		public MoveSelectionUpSignal TheMoveSelectionUpSignal { get; set; }

		[Inject]
		public MoveSelectionDownSignal TheMoveSelectionDownSignal { get; set; }

		[Inject]
		public ReorderInventoryNotify TheReorderInventoryNotify { get; set; }
		[Inject]
		public RescaleIconsNotify TheRescaleIconsNotify { get; set; }

		/// <summary>
		/// The reorder listener goes through a local handler because the view needs model data that
		/// the signal does not carry.
		/// </summary>
		public override void OnRegister()
		{
			TheReorderInventoryNotify.AddListener(onReorderInventoryNotify);
			TheView.TheNegationActiveSignal.AddListener(TheNegationActiveSignal.Dispatch);
			TheView.TheCloseAndEquipSignal.AddListener(TheCloseAndEquipSignal.Dispatch);
			TheView.TheMoveSelectionUpSignal.AddListener(TheMoveSelectionUpSignal.Dispatch);
			TheView.TheMoveSelectionDownSignal.AddListener(TheMoveSelectionDownSignal.Dispatch);
			TheRescaleIconsNotify.AddListener(TheView.RescaleIcons);
		}

		/// <summary>
		/// All six listeners are removed, though in a different order from OnRegister.
		/// </summary>
		public override void OnRemove()
		{
			TheReorderInventoryNotify.RemoveListener(onReorderInventoryNotify);
			TheRescaleIconsNotify.RemoveListener(TheView.RescaleIcons);
			TheView.TheNegationActiveSignal.RemoveListener(TheNegationActiveSignal.Dispatch);
			TheView.TheCloseAndEquipSignal.RemoveListener(TheCloseAndEquipSignal.Dispatch);
			TheView.TheMoveSelectionUpSignal.RemoveListener(TheMoveSelectionUpSignal.Dispatch);
			TheView.TheMoveSelectionDownSignal.RemoveListener(TheMoveSelectionDownSignal.Dispatch);
		}

		/// <summary>
		/// Reads Slots and ActiveItem at the moment of the notify, so the view mirrors whatever the
		/// model holds right then.
		/// </summary>
		private void onReorderInventoryNotify()
		{
			TheView.ReorderInventory(TheModel.Slots, TheModel.ActiveItem);
		}
	}
}
