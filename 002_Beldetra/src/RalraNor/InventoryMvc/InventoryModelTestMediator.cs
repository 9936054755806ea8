/*
 * Mediator for the keyboard test view. It forwards the view's add-and-make-active and use-item
 * signals to the injected application signals, and removes both listeners on OnRemove. This lets
 * test keys drive the same commands the game uses.
 */
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;

namespace RalraNor.InventoryMvc
{
	public class InventoryModelTestMediator : Mediator
	{
		[Inject]
		public InventoryModelTestView TheView { get; set; }

		[Inject]
		public AddItemAndMakeActiveSignal TheAddItemAndMakeActiveSignal { get; set; }

		[Inject]
		public UseActiveItemSignal TheUseActiveItemSignal { get; set; }

		public override void OnRegister()
		{
			TheView.TheAddItemAndMakeActiveSignal.AddListener(TheAddItemAndMakeActiveSignal.Dispatch);
			TheView.TheUseActiveItemSignal.AddListener(TheUseActiveItemSignal.Dispatch);
		}

		public override void OnRemove()
		{
			TheView.TheAddItemAndMakeActiveSignal.RemoveListener(TheAddItemAndMakeActiveSignal.Dispatch);
			TheView.TheUseActiveItemSignal.RemoveListener(TheUseActiveItemSignal.Dispatch);
		}
	}
}
