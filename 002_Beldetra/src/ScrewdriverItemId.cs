/*
 * Registers the screwdriver with the item factory and defines how it is used. Make builds it first
 * as a standard item and then as a grabbable one, ties pickup to the FindGermanScrewdriver story
 * state, and adds two use targets. A cupboard is handled here by walking the player over and
 * running the unscrew animation and dialogue. Aled is passed on to ScrewDriverTaskGenerator.
 */
using UnityEngine;
using System;
using Beldetra.Loader;
using Beldetra.InteractiveItem;
using strange.extensions.injector.api;
using Beldetra.Common;
using Beldetra.Story;

/// <summary>
/// Two link-ups bind the same item and factory types, one tied to InsideImperialise and one with no
/// level.
/// </summary>
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(ScrewDriverItem), typeof(ScrewdriverFactory), false)]
[ItemFactoryLinkUp(typeof(ScrewDriverItem), typeof(ScrewdriverFactory), false)]
public class ScrewdriverItemId : GenericGrabItemId<ScrewDriverItem>
{
	// cupboard
	public Calratec.DialogueTrees.DTOwner UseOnCupboardDialogue;
}

public class ScrewdriverFactory : IItemFactory
{	
	private ScrewDriverItem _item;
	public ScrewdriverFactory(ScrewDriverItem item)
	{
		_item = item;
	}
	
	public IBeldetraItem Item{ get{ return _item; } }
	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem ();
		new GrabbableItemFactory(_item.TheId).MakeItem(_item);
		_item.TriggerName = "Grab";
		_item.DisplayName = "MOTORIZED SCREWDRIVER".ToUpper();
		_item.StoryStateToProgressWhenPickedUp = StoryStates.FindGermanScrewdriver;
		_item.UsedOn.AddItem<CupboardItem>((x) => _item.UseOnCupboard (x));
		// Both lambdas capture _item, so each handler calls back into this same screwdriver
		// instance.
		_item.UsedOn.AddItem<AledItem>((x) => _item.TheScrewDriverTaskGenerator.UseOnAled(_item, x));
	}
	public void MakePostItems()
	{
	
	}
	public void MakePostLoad()
	{

	}
}
public class ScrewDriverItem : GrabbableItem
{
	[Inject] public GameSessionController TheGameSession { get; set; }
	[Inject] public CupboardUnscrewAE TheCupboardUnscrewAE { get; set; }
	[Inject] public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }
	[Inject] public ScrewDriverTaskGenerator TheScrewDriverTaskGenerator { get; set; }
	[Inject] public StartRoverTask TheStartRoverTask { get; set; }
	public void UseOnCupboard (IBeldetraItem usedOn)
	{
		// The cast relies on UsedOn routing only CupboardItem here, as registered in Make; any
		// other type would throw InvalidCastException.
		CupboardItem cupboard = (CupboardItem)usedOn;
		TheJobManager.ClearJob ();
		TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition (cupboard.ItemDestination);
		TheJobManager.AddToJob (delegate () 
		{
			TheCupboardUnscrewAE.Init ();
			((ScrewdriverItemId)TheId).UseOnCupboardDialogue.Play ();
		});
		TheJobManager.StartJob ();
	}

	public void PlayUseOnAledDialogue()
	{
		TheId.FindMe<ScrewdriverOnAledDialogue> ().Play ();
	}
}
