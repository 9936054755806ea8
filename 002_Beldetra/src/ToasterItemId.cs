/*
 * Defines the toaster. Make fills in the standard item, uses the OnExit of the BaseLayer_Toaster
 * state as the switch-off signal, and calls Init, which arms the animation events and builds the
 * animator machine that OnUpdate and OnLateUpdate drive. Interacting fires the toaster trigger
 * with its dialogue. On switch-off the toaster is marked ToastLaid, its colliders and the
 * interaction lists are cleared, and focus passes on.
 */
using UnityEngine;
using strange.extensions.injector.api;
using System.Collections.Generic;
using Beldetra;
using Beldetra.Common;
using Beldetra.Story;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

[ItemFactoryLinkUp(typeof(ToasterItem), typeof(ToasterFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(ToasterItem), typeof(ToasterFactory), false)]
public class ToasterItemId : GenericItemId<ToasterItem> 
{
	/// <summary>
	/// Kept as an int in SpecialState and in saves: Normal is 0 and ToastLaid is 1.
	/// </summary>
	public enum SpecialStates
	{
		Normal,
		ToastLaid,
	}
	public ToasterSubtitles SubtitleCanvas;
}

public class ToasterFactory : IItemFactory
{	
	private readonly ToasterItem _item;
	public ToasterFactory(ToasterItem item)
	{
		_item = item;
	}
	
	public IBeldetraItem Item{ get{ return _item; } }
	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem ();
		_item.TriggerName = "Toaster";
		_item.DisplayName = "Toaster".ToUpper();
		
		_item.ItemCollider = _item.TheId.FindItemComponentId<ItemColliderId> ().GetComponent<Collider> ();
		_item.SwtichOffSignal = _item.TheAnimatorSignals.BaseLayer_Toaster.OnExit;
		_item.IsMetal = true;

		_item.Init ();
	}
	public void MakePostItems()
	{
	
	}
	public void MakePostLoad()
	{
	}
}

public class ToasterItem : SwitchOffItem
{
	/// <summary>
	/// Restore actions keyed by saved state. Loading ToastLaid releases the slices and returns the
	/// toaster to holding; Normal has no entry here.
	/// </summary>
	private readonly Dictionary<int, System.Action> _dictionary = new Dictionary<int, System.Action>
	{
		{
			(int) ToasterItemId.SpecialStates.ToastLaid,
			delegate() 
			{
				var ae = new ToasterInteractionAE();
				ae.UnparentToastSlices ();
				ae.ReturnToasterToHolding ();
			}			
		},
	};
	[Inject] public Beldetra.ItemCollector.PlayerItemCollectorSignals ItemCollectorSignals { get; set; }
	[Inject] public Calratec.InteractionWheelSignals TheInteractionWheelSignals { get; set; }
	public Beldetra.Common.AnimatorMachine TheAnimatorMachine;
	public PopACAnimatorSignals TheAnimatorSignals = new PopACAnimatorSignals();
	/// <summary>
	/// Read through the id, so TheId must be a ToasterItemId.
	/// </summary>
	public ToasterSubtitles SubtitleCanvas{ get { return ((ToasterItemId)TheId).SubtitleCanvas; } }

	public ToasterItem()
	{
		OnInteraction = delegate()
		{
			ItemTasks jc = new ItemTasks ( this );

			jc.ClearJob ()
				.InteractTaskWithDialogue (delegate ()
					{
						FireFullAnimatorTriggerAction (TriggerName, TriggerName);
					}, Dialogue, true)
				.SignalCallback (SwtichOffSignal, delegate () 
					{
						// shutoff
						SpecialState = (int) ToasterItemId.SpecialStates.ToastLaid;
						// Disabling both colliders means the spent toaster no longer takes
						// collider hits.
						ItemCollider.enabled = false;
						MouseCollider.enabled = false;
						TheInteractionWheelSignals.RemoveAllItems.Dispatch ();
						ItemCollectorSignals.ClearItemList.Dispatch ();
						// With a next item set, only that item's collider is enabled and it
						// becomes the wheel's current item; without one, the item list is
						// collected again.
						if (ItemToSwitchOn != null)
						{
							ItemToSwitchOn.ItemCollider.enabled = true;
							TheInteractionWheelSignals.SetNowItem.Dispatch (ItemToSwitchOn);
						}
						else
						{
							ItemCollectorSignals.ClearAndRecollectItems.Dispatch ();
						}

						if (EndDialogue != null)
						{
							EndDialogue.Play ();
						}
					})
				.StartJob ();
		};
	}
	public override void SetFromSpecialSave(int saveItemState)
	{
		this.ResolveSpecialState<ToasterItemId.SpecialStates> (saveItemState, _dictionary);
	}
	public override void OnUpdate ()
	{
		if (TheAnimatorMachine != null)
			TheAnimatorMachine.Update();
	}
	public override void OnLateUpdate ()
	{
		if (TheAnimatorMachine != null)
			TheAnimatorMachine.LateUpdate();
	}
	public void Init ()
	{
		var x = new ToasterInteractionAE ();
		x.Init ();
		// Built after the events are armed; ResetAnimatorMachine rebuilds the machine the same way
		// but does not re-arm the events.
		TheAnimatorMachine = new Beldetra.Common.AnimatorMachine (GetAnimator (), TheAnimatorSignals.GetStateList ());
	}
	public void ResetAnimatorMachine()
	{
		TheAnimatorMachine = new Beldetra.Common.AnimatorMachine (GetAnimator (), TheAnimatorSignals.GetStateList ());
	}
}
