/*
 * Mediator that links the inventory animator view to the model and the application signals. The
 * view's four animation-event signals are forwarded to the injected signals, and the model's eight
 * notify signals call the view methods that set animator parameters. So model changes reach the
 * animator, and animator state changes flow back out as signals.
 */
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;

namespace RalraNor.InventoryMvc
{
	public class InventoryAnimatorMediator : Mediator
	{
		[Inject]
		public InventoryModel TheModel { get; set; }

		[Inject]
		public InventoryAnimatorView TheView { get; set; }

		[Inject]
		public HasOpenedSignal TheHasOpenedSignal { get; set; }

		[Inject]
		public CloseNormalNotify TheCloseNormalNotify { get; set; }

		[Inject]
		public HasClosedSignal TheHasClosedSignal { get; set; }

		[Inject]
		public RescaleIconsNotify TheRescaleIconsNotify { get; set; }

		[Inject]
		public ReorderInventoryNotify TheReorderInventoryNotify { get; set; }

		public override void OnRegister()
		{
			// Registering Dispatch as the listener makes each view signal fire its injected
			// counterpart with no handler in between.
			TheView.TheRescaleIconsNotify.AddListener(TheRescaleIconsNotify.Dispatch);
			TheView.TheReorderInventoryNotify.AddListener(TheReorderInventoryNotify.Dispatch);
			TheView.TheHasOpenedSignal.AddListener(TheHasOpenedSignal.Dispatch);
			TheView.TheHasClosedSignal.AddListener(TheHasClosedSignal.Dispatch);


			// From here on, model notifications drive the animator through the view's driver
			// calls.
			TheModel.OpenMothNotify.AddListener(TheView.OpenMoth);
			TheModel.OpenNothingNotify.AddListener(TheView.OpenNothing);
			TheModel.OpenNormalNotify.AddListener(TheView.OpenNormal);
			TheModel.CloseNormalNotify.AddListener(TheView.CloseNormal);
			TheModel.SelectionUpdateNotify.AddListener(TheView.SetSelection);
			TheModel.SelectionToActiveNotify.AddListener(TheView.CloseAndEquip);
			TheModel.UseActiveItemNotify.AddListener(TheView.UseActiveItem);
			TheModel.PopActiveItemNotify.AddListener(TheView.PopActiveItem);
		}

		/// <summary>
		/// Each listener added in OnRegister is removed here; a missing removal would leave the
		/// model's signals calling into a removed view.
		/// </summary>
		public override void OnRemove()
		{
			TheView.TheRescaleIconsNotify.RemoveListener(TheRescaleIconsNotify.Dispatch);
			TheView.TheReorderInventoryNotify.RemoveListener(TheReorderInventoryNotify.Dispatch);
			TheView.TheHasOpenedSignal.RemoveListener(TheHasOpenedSignal.Dispatch);
			TheView.TheHasClosedSignal.RemoveListener(TheHasClosedSignal.Dispatch);

			TheModel.OpenMothNotify.RemoveListener(TheView.OpenMoth);
			TheModel.OpenNothingNotify.RemoveListener(TheView.OpenNothing);
			TheModel.OpenNormalNotify.RemoveListener(TheView.OpenNormal);
			TheModel.CloseNormalNotify.RemoveListener(TheView.CloseNormal);
			TheModel.SelectionUpdateNotify.RemoveListener(TheView.SetSelection);
			TheModel.SelectionToActiveNotify.RemoveListener(TheView.CloseAndEquip);
			TheModel.UseActiveItemNotify.RemoveListener(TheView.UseActiveItem);
			TheModel.PopActiveItemNotify.RemoveListener(TheView.PopActiveItem);
		}
	}
}
