/*
 * Registers a joystick as a non-usable item. Its interaction, highlight and transform members are
 * empty or return defaults, so its behaviour comes from load steps and save restoration.
 * JoyStickFactory.Make resolves the pivot area and an optional default pivot from the item's Id,
 * and MakePostLoad initializes the injected animation-event handler. When restoring a Removed
 * state, the Id is reparented under the holding object and the aled animator may switch to its
 * spillage idle. The generic NotUseableItemId builds the item and factory through an injected
 * initializer and forwards per-frame updates.
 */
using Beldetra.Story;
using Beldetra.Story.Model;
using System.Xml.Schema;
using Calratec.Common;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

[ItemFactoryLinkUp(typeof(JoyStickItem), typeof(JoyStickFactory), false)]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(JoyStickItem), typeof(JoyStickFactory), false)]
public class JoyStickItemId : NotUseableItemId<JoyStickItem>
{
}
public class JoyStickFactory : IItemFactory
{
	private readonly JoyStickItem _item;

	public JoyStickFactory(JoyStickItem item)
	{
		this._item = item;
	}

	public IBeldetraItem Item
	{
		get
		{
			return this._item;
		}
	}

	public void Make()
	{
		// The pivot-area lookup is dereferenced directly, unlike the default pivot below, so the
		// Id must carry an ItemPivotAreaId component.
		this._item.PivotArea = this._item.TheId.FindItemComponentId<ItemPivotAreaId>().TheItemPivotArea;
		ItemDefaultPivotRefId itemDefaultPivotRefId = this._item.TheId.FindId<ItemDefaultPivotRefId>();
		// The default pivot ref is optional; without it ItemDefaultPivot keeps its previous value.
		if (itemDefaultPivotRefId != null)
		{
			this._item.ItemDefaultPivot = itemDefaultPivotRefId.transform;
		}
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
		// The injected handler's Init waits until the post-load pass instead of running in Make.
		this._item.TheAledAndJoystickAE.Init();
	}
}
public class JoyStickItem : IBeldetraItem, IIdTracker
{
	[Inject]
	public AledAndJoystickAE TheAledAndJoystickAE { get; set; }

	public ItemPivotArea PivotArea { get; set; }

	public Transform ItemDefaultPivot { get; set; }

	public ItemTypes ItemType { get; set; }

	public Animator GetAnimator()
	{
		return null;
	}

	public HighlighterDriver TheHighlighterDriver { get; set; }

	public string name { get; set; }

	public bool IsMetal { get; set; }

	public StandardItem.ItemState TheState { get; set; }

	public int SpecialState { get; set; }

	public ItemGroup TheItemGroup { get; set; }

	[Inject]
	public IStoryManager StoryManager { get; set; }

	public int CollectionPriority { get; set; }

	/// <summary>
	/// Destination always resolves through GetItemTransform, which here returns null, and assigned
	/// values are discarded.
	/// </summary>
	public Transform Destination
	{
		get
		{
			return GetItemTransform();
		}
		set
		{

		}
	}

	public void OnInteract()
	{
	}

	public void OnTalk()
	{
	}

	public void OnUse()
	{
	}

	public void OnLook()
	{
	}

	public Transform GetItemTransform()
	{
		return null;
	}

	public Transform GetLookAtTransform()
	{
		return null;
	}

	public void Highlight()
	{
	}

	public void Unhighlight(bool instant = true)
	{
	}

	public bool getIsHighlighted()
	{
		return false;
	}

	public void SetHighlightColor(Color color)
	{
	}

	public bool GetIsGrabbable()
	{
		return false;
	}

	public void OnUpdate()
	{
	}

	public void OnLateUpdate()
	{
	}

	public void DufferHighlight()
	{
	}

	public void SetFromSave(ItemSave itemSave)
	{
		// Any state is copied into TheState, but only Removed goes on to the restoration steps
		// below.
		this.TheState = itemSave.State;
		StandardItem.ItemState state = itemSave.State;
		if (state != StandardItem.ItemState.Removed)
		{
			return;
		}
		this.ReturnIdToItemToHolding();

		// The aled item is looked up globally to reach its animator.
		AledItem aled = Finder.FindId<AledItemId>().GenericItem;

		Animator animator = aled.GetAnimator();
		AledAnimatorSignals aledAnimatorSignals = new AledAnimatorSignals();
		AnimatorReader animatorReader = new AnimatorReader(animator);
		// This runs only before the HandController story state is complete, and only while the
		// aled base layer sits in CockpitSeat_SittingIdle. In that case the animator jumps to the
		// start of the spillage variant of that idle.
		if (!this.StoryManager.isStateComplete(StoryStates.HandController))
		{
			if (animatorReader.GetNowStateName(0, aledAnimatorSignals.GetStateList()) == aledAnimatorSignals.CockpitSeat_SittingIdle.GetName())
			{
				animator.Play(aledAnimatorSignals.CockpitSeat_SittingIdleSpillage.GetName(), 0, 0);
			}
		}
	}

	public Id TheId { get; set; }

	public void SetFromSpecialSave(int specialState)
	{

	}

	public void DisplayItemText()
	{
	}

	public void FireFullAnimatorTriggerAction(string playerTriggerName, string itemTriggerName)
	{
	}

	public void SetActivated(bool shouldActivate)
	{
		Debug.LogError("This Item's Set Activated Has Not Been Set Up");
	}

	public void UpdateDestination()
	{
	}

	public void ReturnIdToItemToHolding()
	{
		this.TheId.transform.parent = Finder.FindMe<ItemHoldingId>().transform;
	}

	public void SetActivePivot(Transform nextPivotToUse, Transform newParent)
	{
		// A null pivot leaves the active pivot untouched. Otherwise the active pivot moves under
		// newParent and copies the given pivot's local position and rotation, not its world pose.
		if (nextPivotToUse != null)
		{
			this.PivotArea.TheActivePivot.transform.parent = newParent;
			this.PivotArea.TheActivePivot.transform.localPosition = nextPivotToUse.localPosition;
			this.PivotArea.TheActivePivot.transform.localRotation = nextPivotToUse.localRotation;
		}
	}
}
public class NotUseableItemId : ItemId
{

}

/// <summary>
/// Item and factory creation is delegated to the injected initializer, whose results are mirrored
/// into Item, GenericItem and GenericFactory.
/// </summary>
public class NotUseableItemId<TItem> : NotUseableItemId, IGenericItemId<TItem>
	where TItem : IBeldetraItem
{
	[Inject]
	public GenericItemIdInitializer<TItem> _initializer { get; set; }

	public TItem GenericItem { get; set; }

	public IItemFactory GenericFactory { get; set; }

	[Inject]
	public IItemFinder ItemFinder { get; set; }

	/// <summary>
	/// This creates only the item, not the factory, so GenericFactory takes whatever the
	/// initializer already holds; the item finder is not told here.
	/// </summary>
	public void CreateGenericItem()
	{
		this._initializer.theId = this;
		this._initializer.CreateGenericItem();

		Item = this._initializer.GenericItem;
		this.GenericItem = this._initializer.GenericItem;
		this.GenericFactory = this._initializer.GenericFactory;
	}

	/// <summary>
	/// Post-construct order 1 runs before 2, so the item is created, its factory built, initialized
	/// and registered with the item finder before InitPostItems runs.
	/// </summary>
	[PostConstructAttribute(1)]
	public override void InitItem()
	{
		this._initializer.theId = this;
		this._initializer.CreateGenericItem();
		this._initializer.CreateGenericFactory();

		Item = this._initializer.GenericItem;
		this.GenericItem = this._initializer.GenericItem;
		this.GenericFactory = this._initializer.GenericFactory;

		this._initializer.InitItem();

		this.ItemFinder.AddItem(this, this.GenericItem);
	}

	[PostConstructAttribute(2)]
	public override void InitPostItems()
	{
		this._initializer.InitPostItems();
	}

	public override void InitPostLoad()
	{
		this._initializer.InitPostLoad();
	}

	/// <summary>
	/// Per-frame calls are skipped until InitItem or CreateGenericItem has set GenericItem.
	/// </summary>
	public override void OnUpdate()
	{
		if (GenericItem != null)
		{
			this.GenericItem.OnUpdate();
		}
	}

	public override void OnLateUpdate()
	{
		if (GenericItem != null)
		{
			this.GenericItem.OnLateUpdate();
		}
	}
}
